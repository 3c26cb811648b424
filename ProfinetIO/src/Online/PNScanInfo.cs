using System.Collections.Generic;
using System.IO;
using System.Text;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceScan;
using PELTELOR.ElreVia.ProfinetIO.PNStructures;

namespace PELTELOR.ElreVia.ProfinetIO.Online
{
    /// <summary>
    /// An IO device as the network scan found it (its answer to the identify request): station name
    /// and type, MAC, IP address and subnet mask, vendor and device id, and the descriptions that match it.
    /// </summary>
    internal class PNScanInfo
    {
        /// <summary>The ids of the device's vendor and device id in the scan's reply (the ScanParameterID of the rest).</summary>
        internal const long VendorIdParameter = 1, DeviceIdParameter = 2;

        internal string StationName = string.Empty;
        internal string StationType = string.Empty;
        internal byte[] MAC = new byte[6];
        internal byte[] IPAddress = new byte[4];
        internal byte[] SubnetMask = new byte[4];
        internal int iVendorId;
        internal int iProductID;
        internal RealIdentificationData IdentData;

        /// <summary>The description taken for the device; null when none matches.</summary>
        internal IDeviceDescription Devdesc;

        /// <summary>All descriptions that match, where more than one does.</summary>
        internal List<IDeviceDescription> DevDescList = new List<IDeviceDescription>();

        /// <summary>The device that a device of the scan's reply stands for; what it did not report stays empty.</summary>
        internal static PNScanInfo Read(IScanConnector device)
        {
            PNScanInfo scanInfo = new PNScanInfo();
            scanInfo.StationName = Text(device, ScanParameterID.StationName);
            scanInfo.StationType = Text(device, ScanParameterID.StationType);
            scanInfo.MAC = Bytes(device, ScanParameterID.Mac, 6);
            scanInfo.IPAddress = Bytes(device, ScanParameterID.IP, 4);
            scanInfo.SubnetMask = Bytes(device, ScanParameterID.SubnetMask, 4);
            scanInfo.iVendorId = device.GetParameter(VendorIdParameter)?.Data.ReadUInt16() ?? 0;
            scanInfo.iProductID = device.GetParameter(DeviceIdParameter)?.Data.ReadUInt16() ?? 0;
            return scanInfo;
        }

        private static string Text(IScanConnector device, long lId)
        {
            BinaryReader data = device.GetParameter(lId)?.Data;
            return data == null ? string.Empty : Encoding.UTF8.GetString(data.ReadBytes((int)data.BaseStream.Length));
        }

        private static byte[] Bytes(IScanConnector device, long lId, int nLength)
        {
            byte[] data = device.GetParameter(lId)?.Data.ReadBytes(nLength);
            return data != null && data.Length == nLength ? data : new byte[nLength];
        }
    }
}
