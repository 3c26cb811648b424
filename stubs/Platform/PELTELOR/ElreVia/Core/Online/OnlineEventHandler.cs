// Stand-in for the IDE platform: the handler of the online manager's events.
namespace PELTELOR.ElreVia.Core.Online
{
    public delegate void OnlineEventHandler(object sender, OnlineEventArgs e);
}
