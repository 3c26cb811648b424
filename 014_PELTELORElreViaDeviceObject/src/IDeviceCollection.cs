using System.Collections;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Device descriptions of the repository (IDeviceDescription each).
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceCollection : IEnumerable
    {
        int Count { get; }
    }
}
