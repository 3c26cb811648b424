using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Keeps track of the devices of the open projects.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceManager
    {
    }
}
