using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IDriverInfo3 : IDriverInfo2
    {
        /// <summary>Whether the device's driver can scan its bus for devices.</summary>
        bool DeviceScanSupported { get; }
    }
}
