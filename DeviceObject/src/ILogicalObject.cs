using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A logical device: an object that stands below a physical device (a safety terminal's logical
    /// devices) and is no device of the bus itself.
    /// </summary>
    public interface ILogicalObject : IObject
    {
    }
}
