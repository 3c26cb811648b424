using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The device repository, version 3: the one whose description events the plug-ins listen to.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceRepository3 : IDeviceRepository
    {
    }
}
