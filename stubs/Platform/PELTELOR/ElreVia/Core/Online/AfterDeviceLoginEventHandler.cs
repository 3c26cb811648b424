// Stand-in for the IDE platform: the handler of an online device's login.
namespace PELTELOR.ElreVia.Core.Online
{
    public delegate void AfterDeviceLoginEventHandler(object sender, OnlineEventArgs e);
}
