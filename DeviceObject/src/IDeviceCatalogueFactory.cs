using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Device;


namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Factory used by the device catalogue to control the objects to be shown in the catalogue views.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceCatalogueFactory
    {
        /// <summary>
        /// Determine if a stub object is to be shown in the device catalogue.
        /// </summary>
        /// <param name="mos">Stub to match.</param>
        /// <param name="devdesc">Device description, if applicable.</param>
        /// <param name="source">Source of the stub catalogue</param>
        /// <param name="bDoNotShowDevice">true- do not show device description in catalogue</param>
        /// <returns>True when as stub is to be shown in the catalogue.</returns>
        bool Match(IMetaObjectStub mos, IDeviceDescription devdesc, IRepositorySource source, out bool bDoNotShowDevice);
    }
}
