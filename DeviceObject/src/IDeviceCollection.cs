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

        /// <summary>The descriptions of the collection whose device info names this vendor.</summary>
        IDeviceCollection GetDevicesOfVendor(string stVendor);
    }
}
