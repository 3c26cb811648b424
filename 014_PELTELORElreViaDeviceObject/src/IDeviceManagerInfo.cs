using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// What the device manager knows of one device.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceManagerInfo
    {
    }
}
