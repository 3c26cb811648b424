using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.ProfinetIO.Util
{
    /// <summary>The installed descriptions of PROFINET IO devices (device type 81): a description's id
    /// is "0xVVVV_0xDDDD" (vendor and device id, as DevicePNIOScanFactory.CreateDeviceID writes it),
    /// followed by "_" and more where one device has several descriptions (device access points).</summary>
    internal static class DevdescUtil
    {
        internal const int DeviceType = 81;

        internal static IDeviceRepository Repository => (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);

        /// <summary>The descriptions of IO devices of that vendor and device id.</summary>
        internal static List<IDeviceDescription> GetMatchingDevdescs(int iVendorID, int iProductID)
        {
            string stId = Scan.DevicePNIOScanFactory.CreateDeviceID(iVendorID, iProductID);
            return Repository.GetAllDevices().Where(d => d.DeviceIdentification.Type == DeviceType
                && (d.DeviceIdentification.Id == stId || d.DeviceIdentification.Id.StartsWith(stId + "_", StringComparison.Ordinal))).ToList();
        }

        /// <summary>The module ident number of the description's device access point (its attribute
        /// "ident-number", hexadecimal with "0x"); 0 where it names none.</summary>
        internal static uint GetIdentNr(IDeviceDescription devdesc)
        {
            string stIdent = devdesc?.Attributes["ident-number"];
            uint identNr;
            return stIdent != null && stIdent.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                && uint.TryParse(stIdent.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out identNr) ? identNr : 0;
        }
    }
}
