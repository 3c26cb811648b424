using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// The generic scan's hooks of a bus plug-in. A device names its scanner factory by the type GUID in
    /// its attribute "scan-factory-guid"; the scan asks it whether it scans a device of the type.
    /// </summary>
    public interface IDeviceScannerFactory
    {
        bool GetMatch(int iDeviceType);

        /// <summary>The id of the device description of a device found.</summary>
        string GetDeviceType(int iDeviceType, int iVendorID, int iProductID, int iRevision, List<DeviceScanAdditionalParameters> paramlist);

        /// <summary>False: the device found is not listed.</summary>
        bool FilterData(List<DeviceScanAdditionalParameters> paramlist);

        /// <summary>Writes what was found of a device into the device taken into the project.</summary>
        bool SaveData(List<DeviceScanAdditionalParameters> paramslist, IDeviceObject device, IDeviceObject rootdevice);
    }
}
