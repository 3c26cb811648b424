using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    [ReleasedInterface]
    public interface IDeviceObject6 : IDeviceObject5
    {
        /// <summary>The texts of the device's description.</summary>
        IStringTable StringTable { get; }
    }
}
