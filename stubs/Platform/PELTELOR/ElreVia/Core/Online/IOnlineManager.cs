// Stand-in for the IDE platform: the online manager: the applications of the projects as the
// controllers run them, and the online devices of the device objects.
using System;

namespace PELTELOR.ElreVia.Core.Online
{
    public interface IOnlineManager
    {
        /// <summary>The online application of the application object; null when it was never logged in.</summary>
        IOnlineApplication GetApplication(Guid applicationGuid);

        /// <summary>The online device of the device object; null when no device object has this guid.</summary>
        IOnlineDevice GetOnlineDevice(Guid deviceObjectGuid);

        /// <summary>A watch of the variable on the controller of its application.</summary>
        IOnlineVarRef CreateWatch(LanguageModel.IVarRef varRef);

        /// <summary>The drivers through which gateways are reached.</summary>
        IGatewayDriver[] GetGatewayDrivers();

        /// <summary>The gateways that the online layer knows.</summary>
        IGateway[] GetGateways();

        /// <summary>Adds a gateway of that name, reached through the driver with those parameters.</summary>
        IGateway AddGateway(string stName, Guid driverGuid, IGatewayParams parameters);

        /// <summary>Raised after an application has been logged out (GuidObject: the application).</summary>
        event AfterApplicationLogoutEventHandler AfterApplicationLogout;
    }
}
