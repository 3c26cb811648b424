using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The device object with the I/O driver settings of the device.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceObject2 : IDeviceObject
    {
        IDriverInfo DriverInfo { get; }
    }
}
