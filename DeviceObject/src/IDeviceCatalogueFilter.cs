using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Device catalogue filter.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceCatalogueFilter
    {
        /// <summary>
        /// Returns true if the device passed matches the filter.
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>True if it matches.</returns>
        bool Match(IDeviceDescription device);
    }

    /// <summary>
    /// Device catalogue filter.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceCatalogueFilter2 : IDeviceCatalogueFilter
    {
        /// <summary>
        /// Returns true if the device passed matches the filter.
        /// </summary>
        /// <param name="device">Device</param>
        /// <param name="bUseDefaultFilter">Whether to use the default filter or not</param>
        /// <returns>True if it matches.</returns>
        bool Match(IDeviceDescription device, out bool bUseDefaultFilter);
    }
}
