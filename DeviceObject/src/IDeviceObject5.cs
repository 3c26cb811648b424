using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A later version of the device object, as the motion plug-ins ask for it.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceObject5 : IDeviceObject4
    {
        /// <summary>The identification of the real device, also while the device is simulated.</summary>
        IDeviceIdentification DeviceIdentificationNoSimulation { get; }
    }
}
