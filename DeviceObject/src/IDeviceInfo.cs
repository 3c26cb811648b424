using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// What a device description tells about the device itself.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceInfo
    {
        string Name { get; }

        string Vendor { get; }

        string OrderNumber { get; }

        string Description { get; }

        /// <summary>The files that the description brings along (EDS files and the like).</summary>
        AdditionalFiles AdditionalFiles { get; }
    }
}
