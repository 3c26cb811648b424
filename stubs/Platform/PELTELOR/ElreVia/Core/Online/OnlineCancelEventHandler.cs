// Stand-in for the IDE platform: the handler of the online manager's events that may be refused.
namespace PELTELOR.ElreVia.Core.Online
{
    public delegate void OnlineCancelEventHandler(object sender, OnlineCancelEventArgs e);
}
