// Stand-in for the platform's online UI services: log in to an application (through the login
// service) with the AfterLogin/AfterLogout events, and the online state (application and instance
// path) that an editor monitors: the preselected one, else the application logged in last. At a
// login or logout the open editors that have an online mode get their online state anew.
using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.OnlineCommands;
using PELTELOR.ElreVia.OnlineUI;

namespace ElreVia.OnlineStandIn
{
    [TypeGuid("{E2C7A594-1F3D-4B68-9E0A-5D4B8C6F2A17}")]
    [SystemInterface("PELTELOR.ElreVia.OnlineUI.IOnlineUIServices")]
    public class OnlineUIServices : IOnlineUIServices5
    {
        private OnlineState? _preselected;
        private int _nAllowModification;

        public OnlineUIServices()
        {
            OnlineSession.LoggedIn += (s, app) => { AdaptOnlineEditors(); AfterLogin?.Invoke(this, new OnlineUIServicesEventArgs(app)); };
            OnlineSession.LoggedOut += (s, app) => { AdaptOnlineEditors(); AfterLogout?.Invoke(this, new OnlineUIServicesEventArgs(app)); };
        }

        /// <summary>Each open editor with an online mode monitors the state that it selects; none: it goes offline.</summary>
        private void AdaptOnlineEditors()
        {
            foreach (IHasOnlineMode editor in SystemInstances.Engine.EditorManager.GetEditors().OfType<IHasOnlineMode>())
                editor.OnlineState = editor.SelectOnlineState(this, out OnlineState state) ? state : default(OnlineState);
        }

        public event AfterLoginEventHandler AfterLogin;
        public event AfterLogoutEventHandler AfterLogout;

        public bool OnlineModificationAllowed => _nAllowModification > 0;

        public void BeginPreselectOnlineState(OnlineState onlineState) => _preselected = onlineState;

        public void EndPreselectOnlineState() => _preselected = null;

        public bool SelectOnlineState(int nProjectHandle, Guid objectGuid, out OnlineState onlineState)
        {
            return SelectOnlineStateFormatted(nProjectHandle, objectGuid, null, out onlineState);
        }

        public bool SelectOnlineStateFormatted(int nProjectHandle, Guid objectGuid, IInstanceFormatter formatter, out OnlineState onlineState)
        {
            onlineState = default(OnlineState);
            if (_preselected.HasValue)
            {
                onlineState = _preselected.Value;
            }
            else
            {
                Guid app = OnlineSession.LoggedInApplications.LastOrDefault();
                if (app == Guid.Empty)
                    return false;
                onlineState.OnlineApplication = app;
                onlineState.InstancePath = OnlineSession.ApplicationName(app);
            }
            if (formatter != null)
                onlineState.InstancePath = formatter.FormatInstance(onlineState.OnlineApplication, onlineState.InstancePath);
            return true;
        }

        public void Login(Guid appGuid)
        {
            ILoginService service = (ILoginService)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ILoginService).FullName);
            service.ConfigureLogin(this, new System.Collections.Generic.List<Guid> { appGuid }, LoginServiceFlags.Regular, null, null);
            try
            {
                service.BeginLogin(this);
            }
            finally
            {
                service.EndLogin(this);
            }
        }

        public bool IsUsedOnline(IMetaObjectStub mos) => OnlineSession.LoggedInApplications.Any();

        public void BeginAllowOnlineModification() => _nAllowModification++;

        public void EndAllowOnlineModification() => _nAllowModification = Math.Max(0, _nAllowModification - 1);
    }
}
