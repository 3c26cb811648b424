// Stand-in for the IDE platform: the handler of the online manager's application logout.
namespace PELTELOR.ElreVia.Core.Online
{
    public delegate void AfterApplicationLogoutEventHandler(object sender, OnlineEventArgs e);
}
