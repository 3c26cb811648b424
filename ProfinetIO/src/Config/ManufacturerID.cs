using System.Collections.Generic;
using System.Globalization;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ProfinetIO.Util;

namespace PELTELOR.ElreVia.ProfinetIO.Config
{
    /// <summary>The vendors of the installed IO device descriptions by their vendor id.</summary>
    internal class ManufacturerID
    {
        internal readonly Dictionary<int, string> Names = new Dictionary<int, string>();

        /// <summary>Reads the vendors anew from the installed descriptions (a scan starts with it).</summary>
        internal void Init()
        {
            Names.Clear();
            foreach (IDeviceDescription devdesc in DevdescUtil.Repository.GetAllDevices())
            {
                int nVendorId;
                string stId = devdesc.DeviceIdentification.Id;
                if (devdesc.DeviceIdentification.Type == DevdescUtil.DeviceType && stId.StartsWith("0x") && stId.Length >= 6
                    && int.TryParse(stId.Substring(2, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out nVendorId))
                    Names[nVendorId] = devdesc.DeviceInfo.Vendor;
            }
        }
    }
}
