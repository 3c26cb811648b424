using System;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The connection of an HMI client to its own device.</summary>
    public interface ICommunicationSettings
    {
        string DeviceName { get; set; }

        IDeviceAddress DeviceAddress { get; set; }

        string GatewayName { get; set; }

        Guid GatewayGuid { get; set; }
    }
}
