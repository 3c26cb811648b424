// Stand-in for the IDE platform: the online manager with its login and operating-state events.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineManager5 : IOnlineManager
    {
        event OnlineEventHandler AfterApplicationLogin;
        event OnlineCancelEventHandler BeforeApplicationLogout;
        event OnlineEventHandler OperatingStateChanged;
        event ApplicationStateChangedEventHandler ApplicationStateChanged;
        event OnlineEventHandler AfterDeviceLogout;
    }
}
