// Stand-in for the platform's online manager (system interface Core.Online.IOnlineManager): the
// applications as the online session logs in to them on the controller stand-in. A login makes the
// application the primary project's active one; a request sent to the controller (online send
// START|STOP ...) may change the operating state of the logged-in applications. Each device object of
// the open projects has one online device (SharedOnlineDevice), all reaching the one controller.
// A compile of an application object sets the application's project code (from its checksums); a
// download of it makes the compiled code the reference of the language model manager.
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.OnlineManager;

namespace ElreVia.OnlineStandIn
{
    [TypeGuid("{8D3F5A21-6B4C-4E97-A1D2-0C5E7F9B3A48}")]
    [SystemInterface("PELTELOR.ElreVia.Core.Online.IOnlineManager")]
    public class ApplicationOnlineManager : IOnlineManager5, IOnlineManager3
    {
        public ApplicationOnlineManager()
        {
            LanguageModelManager lmm = SystemInstances.LanguageModelMgr as LanguageModelManager;
            if (lmm != null)
                lmm.AfterCompile += (s, e) =>
                {
                    int nProject = SystemInstances.Engine.Projects.PrimaryProject.Handle;
                    string stApp = SystemInstances.ObjectMgr.GetMetaObjectStub(nProject, e.ApplicationGuid).Name;
                    OnlineSession.SetProjectCode(stApp, ((CompileContext)lmm.GetCompileContext(e.ApplicationGuid)).CodeId);
                };
            OnlineSession.Downloaded += (s, app) =>
            {
                lmm?.Downloaded(app);
                AfterApplicationDownload?.Invoke(this, new OnlineEventArgs(app));
            };
            OnlineSession.LoggedIn += (s, app) =>
            {
                IProject project = SystemInstances.Engine?.Projects?.PrimaryProject;
                if (project != null)
                    project.ActiveApplication = app;
                AfterApplicationLogin?.Invoke(this, new OnlineEventArgs(app));
            };
            OnlineSession.LoggingOut += (s, app) => BeforeApplicationLogout?.Invoke(this, new OnlineCancelEventArgs(app));
            OnlineSession.LoggedOut += (s, app) =>
            {
                AfterDeviceLogout?.Invoke(this, new OnlineEventArgs(app));
                AfterApplicationLogout?.Invoke(this, new OnlineEventArgs(app));
                ApplicationStateChanged?.Invoke(this, new OnlineEventArgs(app));
            };
            OnlineSession.RequestSent += (s, e) =>
            {
                foreach (Guid app in OnlineSession.LoggedInApplications)
                {
                    OperatingStateChanged?.Invoke(this, new OnlineEventArgs(app));
                    ApplicationStateChanged?.Invoke(this, new OnlineEventArgs(app));
                }
            };
        }

        public event OnlineEventHandler AfterApplicationLogin;
        public event OnlineCancelEventHandler BeforeApplicationLogout;
        public event OnlineEventHandler OperatingStateChanged;
        public event ApplicationStateChangedEventHandler ApplicationStateChanged;
        public event OnlineEventHandler AfterDeviceLogout;
        public event AfterApplicationLogoutEventHandler AfterApplicationLogout;
        public event AfterApplicationDownloadEventHandler AfterApplicationDownload;
        /// <summary>Never told: the stand-in downloads only while it logs in, before the application is online.</summary>
        public event BeforeApplicationDownloadEventHandler BeforeApplicationDownload { add { } remove { } }

        /// <summary>The application as the controller runs it; null when it is not logged in.</summary>
        public IOnlineApplication GetApplication(Guid applicationGuid)
        {
            return OnlineSession.IsLoggedIn(applicationGuid) ? new Application(OnlineSession.ApplicationName(applicationGuid)) : null;
        }

        /// <summary>A watch of the variable on the controller, read while its application is logged in.</summary>
        public IOnlineVarRef CreateWatch(IVarRef varRef) => new ControllerWatch(varRef);

        private readonly Dictionary<Guid, SharedOnlineDevice> _devices = new Dictionary<Guid, SharedOnlineDevice>();

        public IOnlineDevice GetOnlineDevice(Guid deviceObjectGuid)
        {
            SharedOnlineDevice device;
            if (_devices.TryGetValue(deviceObjectGuid, out device))
                return device;
            foreach (IProject project in SystemInstances.Engine.Projects.Projects)
            {
                if (SystemInstances.ObjectMgr.ExistsObject(project.Handle, deviceObjectGuid))
                {
                    device = new SharedOnlineDevice(deviceObjectGuid);
                    _devices[deviceObjectGuid] = device;
                    return device;
                }
            }
            return null;
        }

        public IGatewayDriver[] GetGatewayDrivers() => new IGatewayDriver[] { new TcpIpDriver() };

        /// <summary>The one gateway of the project options (localhost:11740 until one is set).</summary>
        public IGateway[] GetGateways() => new IGateway[] { new Gateway(OnlineSession.Gateway.Name) };

        /// <summary>Sets the gateway of the project options; only the TCP/IP driver is known.</summary>
        public IGateway AddGateway(string stName, Guid driverGuid, IGatewayParams parameters)
        {
            if (driverGuid != OnlineSession.TcpIpDriver)
                throw new ArgumentException("No gateway driver has the GUID " + driverGuid.ToString("B") + ".");
            OnlineSession.SetGateway(stName, (string)parameters[OnlineSession.PARAM_ADDRESS], (int)Convert.ToInt64(parameters[OnlineSession.PARAM_PORT]));
            return new Gateway(stName);
        }

        private class TcpIpDriver : IGatewayDriver
        {
            public Guid DriverGuid => OnlineSession.TcpIpDriver;

            public IGatewayParams CreateParams()
            {
                GatewayParams parameters = new GatewayParams();
                parameters[OnlineSession.PARAM_ADDRESS] = "localhost";
                parameters[OnlineSession.PARAM_PORT] = 11740L;
                return parameters;
            }
        }

        private class Gateway : IGateway
        {
            internal Gateway(string stName)
            {
                Name = stName;
            }

            public string Name { get; }

            public string DriverName => "TCP/IP";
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

            public ApplicationState ApplicationState => OperatingState == OperatingState.RUNNING ? ApplicationState.Running : ApplicationState.Stopped;

            public void WriteVariables(IOnlineVarRef[] watches) => ControllerWatch.Write(watches);
        }
    }
}
