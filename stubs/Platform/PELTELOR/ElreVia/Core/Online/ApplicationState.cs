// Stand-in for the IDE platform: whether an online application runs.
namespace PELTELOR.ElreVia.Core.Online
{
    public enum ApplicationState
    {
        None,
        none = None,
        Run,
        Stop,
        Running = Run,
        Stopped = Stop,
        Stopping,
        Logout,
    }
}
