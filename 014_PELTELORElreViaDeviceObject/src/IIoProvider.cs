using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A device or connector that provides I/O for address assignment.
    /// </summary>
    [ReleasedInterface]
    public interface IIoProvider
    {
    }
}
