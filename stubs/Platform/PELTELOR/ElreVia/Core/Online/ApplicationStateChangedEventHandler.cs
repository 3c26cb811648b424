// Stand-in for the IDE platform: the handler of the online manager's event that an application's state changed.
namespace PELTELOR.ElreVia.Core.Online
{
    public delegate void ApplicationStateChangedEventHandler(object sender, OnlineEventArgs e);
}
