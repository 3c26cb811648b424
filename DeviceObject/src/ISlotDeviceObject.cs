using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>A slot of a device that holds a plugged device, or none.</summary>
    [ReleasedInterface]
    public interface ISlotDeviceObject : IDeviceObject
    {
        IDeviceObject GetDeviceObject();
    }
}
