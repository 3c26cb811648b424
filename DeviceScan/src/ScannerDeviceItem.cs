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

        /// <summary>The slot of a module found, counted from 1.</summary>
        public int iSlotnumber;

        public List<DeviceScanAdditionalParameters> AdditionalParams = new List<DeviceScanAdditionalParameters>();
    }
}
