using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// A device that a bus scan found: its device type and identification, vendor and product
    /// number, and the extra columns of the plug-in that found it.
    /// </summary>
    public class ScannerDeviceItem
    {
        public int iDeviceType;

        public string DeviceType;

        public int iVendorId;

        public int iProductID;

        public List<DeviceScanAdditionalParameters> AdditionalParams = new List<DeviceScanAdditionalParameters>();
    }
}
