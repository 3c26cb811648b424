using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The device repository, version 7.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceRepository7 : IDeviceRepository3
    {
        /// <summary>Keeps the descriptions installed in this session for the next start.</summary>
        void SaveDeviceCache();
    }
}
