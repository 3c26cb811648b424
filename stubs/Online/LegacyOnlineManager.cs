// Stand-in for the platform's legacy online manager: logs in to the controller as one device (the
// connection through the gateway), with the before/after events keyed by the device's GUID.
// Watches and addresses of legacy runtime systems are not served: the controller stand-in is not one.
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.LegacyOnlineManager;

namespace ElreVia.OnlineStandIn
{
    [TypeGuid("{1E5B9C37-6A20-4D8F-B7C3-0F4A2E8D6B19}")]
    [SystemInterface("PELTELOR.ElreVia.LegacyOnlineManager.ILegacyOnlineManager")]
    public class LegacyOnlineManager : ILegacyOnlineManager2
    {
        public event AfterLoginEventHandler AfterDeviceLogin;
        public event AfterLogoutEventHandler AfterDeviceLogout;
        public event BeforeLoginEventHandler BeforeDeviceLogin;
        public event BeforeLogoutEventHandler BeforeDeviceLogout;

        public bool IsLogedIn { get; private set; }

        /// <summary>The GUID of the controller found: made from its node name.</summary>
        public Guid DeviceGuid => OnlineSession.Device == null ? Guid.Empty : OnlineSession.ApplicationGuid("device:" + OnlineSession.Device.Name);

        public bool IsOnline(Guid deviceObjectGuid) => IsLogedIn && deviceObjectGuid == DeviceGuid;

        public void Login()
        {
            if (IsLogedIn)
                return;
            OnlineSession.Connect();
            Guid device = DeviceGuid;
            BeforeDeviceLogin?.Invoke(this, new LegacyOnlineEventArgs(device));
            IsLogedIn = true;
            AfterDeviceLogin?.Invoke(this, new LegacyOnlineEventArgs(device));
        }

        public void Logout()
        {
            if (!IsLogedIn)
                return;
            Guid device = DeviceGuid;
            BeforeDeviceLogout?.Invoke(this, new LegacyOnlineEventArgs(device));
            OnlineSession.Disconnect();
            IsLogedIn = false;
            AfterDeviceLogout?.Invoke(this, new LegacyOnlineEventArgs(device));
        }

        public IOnlineVarRef CreateWatch(IVarRef varRef, Guid onlineDeviceGuid) => throw new NotSupportedException("The controller is no legacy runtime system.");

        public IVarRef GetVarReference(Guid deviceGuid, string stExpression) => throw new NotSupportedException("The controller is no legacy runtime system.");

        public ICustomizedAdressInformation GetAdressInformation(string stIecAdress) => throw new NotSupportedException("The controller is no legacy runtime system.");
    }
}
