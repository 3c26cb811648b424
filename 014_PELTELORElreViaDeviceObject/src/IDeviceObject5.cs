using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A later version of the device object, as the motion plug-ins ask for it.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceObject5 : IDeviceObject
    {
    }
}
