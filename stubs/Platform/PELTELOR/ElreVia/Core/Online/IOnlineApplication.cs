// Stand-in for the IDE platform: an application as its controller runs it.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineApplication
    {
        bool IsLoggedIn { get; }
        OperatingState OperatingState { get; }
    }
}
