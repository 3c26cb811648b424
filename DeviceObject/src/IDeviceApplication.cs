using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>An application that stands for a device of its own (below it, a PLC logic may sit).</summary>
    public interface IDeviceApplication : IObject
    {
    }
}
