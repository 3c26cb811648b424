using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Walks the I/O modules reachable through a connector.
    /// </summary>
    [ReleasedInterface]
    public interface IIoModuleIterator
    {
    }
}
