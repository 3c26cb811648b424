using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The device object that can stand for a simulated controller.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceObject4 : IDeviceObject2
    {
        /// <summary>Whether the device is simulated instead of reached online.</summary>
        bool SimulationMode { get; }
    }
}
