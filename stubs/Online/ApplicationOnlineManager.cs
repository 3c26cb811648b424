// Stand-in for the platform's online manager (system interface Core.Online.IOnlineManager): the
// applications as the online session logs in to them on the controller stand-in. A login makes the
// application the primary project's active one; a request sent to the controller (online send
// START|STOP ...) may change the operating state of the logged-in applications.
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;

namespace ElreVia.OnlineStandIn
{
    [TypeGuid("{8D3F5A21-6B4C-4E97-A1D2-0C5E7F9B3A48}")]
    [SystemInterface("PELTELOR.ElreVia.Core.Online.IOnlineManager")]
    public class ApplicationOnlineManager : IOnlineManager5
    {
        public ApplicationOnlineManager()
        {
            OnlineSession.LoggedIn += (s, app) =>
            {
                IProject project = SystemInstances.Engine?.Projects?.PrimaryProject;
                if (project != null)
                    project.ActiveApplication = app;
                AfterApplicationLogin?.Invoke(this, new OnlineEventArgs(app));
            };
            OnlineSession.LoggingOut += (s, app) => BeforeApplicationLogout?.Invoke(this, new OnlineCancelEventArgs(app));
            OnlineSession.LoggedOut += (s, app) => AfterDeviceLogout?.Invoke(this, new OnlineEventArgs(app));
            OnlineSession.RequestSent += (s, e) =>
            {
                foreach (Guid app in OnlineSession.LoggedInApplications)
                    OperatingStateChanged?.Invoke(this, new OnlineEventArgs(app));
            };
        }

        public event OnlineEventHandler AfterApplicationLogin;
        public event OnlineCancelEventHandler BeforeApplicationLogout;
        public event OnlineEventHandler OperatingStateChanged;
        public event OnlineEventHandler AfterDeviceLogout;

        /// <summary>The application as the controller runs it; null when it is not logged in.</summary>
        public IOnlineApplication GetApplication(Guid applicationGuid)
        {
            return OnlineSession.IsLoggedIn(applicationGuid) ? new Application(OnlineSession.ApplicationName(applicationGuid)) : null;
        }

        private class Application : IOnlineApplication
        {
            internal Application(string stName)
            {
                bool bRunning;
                OnlineSession.DeviceCode(stName, out bRunning);
                OperatingState = bRunning ? OperatingState.RUNNING : OperatingState.none;
            }

            public bool IsLoggedIn => true;

            public OperatingState OperatingState { get; }
        }
    }
}
