using System;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The communication settings of a device object: the active path to its controller (the gateway
    /// and the device address behind it), which the device communication editor sets and the online
    /// layer connects to.
    /// </summary>
    public class CommunicationSettings : ICommunicationSettings
    {
        public Guid Gateway { get; set; }

        /// <summary>The controller's address behind the gateway; null while no active path is set.</summary>
        public IDeviceAddress Address { get; set; }

        public bool PromptAtLogin { get; set; }

        internal CommunicationSettings Copy() => (CommunicationSettings)MemberwiseClone();
    }
}
