using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Keeps track of the devices of the open projects.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceManager
    {
        /// <summary>Raised after a device of a project was updated to another description and stored.</summary>
        event DeviceEventHandler DeviceUpdated;
    }
}
