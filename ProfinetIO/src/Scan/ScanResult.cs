using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceScan;
using PELTELOR.ElreVia.ProfinetIO.GsdmlDB;
using PELTELOR.ElreVia.ProfinetIO.Online;
using PELTELOR.ElreVia.ProfinetIO.Util;

namespace PELTELOR.ElreVia.ProfinetIO.Scan
{
    /// <summary>
    /// The IO devices that a network scan found, matched against the installed device descriptions
    /// (by vendor and device id): a row each, whose hidden column "ModuleRef" (parameter 20) is its
    /// place in the scan.
    /// </summary>
    internal class ScanResult
    {
        private DevicePNIOScanFactory _factory;
        private readonly List<IPNScanDevice> _devices = new List<IPNScanDevice>();

        internal List<PNScanInfo> ScannedSlaves { get; } = new List<PNScanInfo>();

        /// <summary>Takes the devices of the scan service's reply.</summary>
        internal void Init(DevicePNIOScanFactory factory, List<IScanConnector> connectors)
        {
            _factory = factory;
            ScannedSlaves.Clear();
            ScannedSlaves.AddRange(connectors.Select(PNScanInfo.Read));
        }

        /// <summary>
        /// A row a device found, with the description that matches it: the one that the user picked
        /// for its station before (scannedDevices), else the latest version; all that match where more
        /// than one does.
        /// </summary>
        internal List<ScannerDeviceItem> CreateScannerItems(IList<IScannedDevice> scannedDevices)
        {
            _devices.Clear();
            List<ScannerDeviceItem> items = new List<ScannerDeviceItem>();
            foreach (PNScanInfo scanInfo in ScannedSlaves)
            {
                List<IDeviceDescription> matches = DevdescUtil.GetMatchingDevdescs(scanInfo.iVendorId, scanInfo.iProductID);
                IDeviceDescription picked = scannedDevices?.FirstOrDefault(d => d.DevDesc != null && !string.IsNullOrEmpty(scanInfo.StationName)
                    && DevicePNIOScanFactory.FindAdditionalParam(d.AdditionalParams, ScanParameterID.StationName)?.stValue == scanInfo.StationName)?.DevDesc;
                scanInfo.Devdesc = matches.FirstOrDefault(d => picked != null && d.DeviceIdentification.Id == picked.DeviceIdentification.Id && d.DeviceIdentification.Version == picked.DeviceIdentification.Version)
                    ?? matches.OrderByDescending(d => Version.TryParse(d.DeviceIdentification.Version, out Version version) ? version : new Version()).FirstOrDefault();
                if (matches.Count > 1)
                    scanInfo.DevDescList.AddRange(matches);
                ScannerDeviceItem item = new ScannerDeviceItem
                {
                    iDeviceType = DevdescUtil.DeviceType,
                    iVendorId = scanInfo.iVendorId,
                    iProductID = scanInfo.iProductID,
                    DeviceType = scanInfo.Devdesc?.DeviceIdentification.Id ?? DevicePNIOScanFactory.CreateDeviceID(scanInfo.iVendorId, scanInfo.iProductID),
                    AdditionalParams = _factory.GetAdditionalParameters(DevdescUtil.DeviceType)
                };
                foreach (DeviceScanAdditionalParameters param in item.AdditionalParams)
                {
                    param.factory = _factory;
                    param.stValue = Value(scanInfo, param.lParameterID, _devices.Count);
                }
                _devices.Add(new PNScanSlave { scanInfo = scanInfo });
                items.Add(item);
            }
            return items;
        }

        private static string Value(PNScanInfo scanInfo, long lParameterID, int nItemRef)
        {
            switch (lParameterID)
            {
                case ScanParameterID.StationName: return scanInfo.StationName;
                case ScanParameterID.Mac: return FormatUtil.CreateMac(scanInfo.MAC);
                case ScanParameterID.IP: return FormatUtil.CreateIP(scanInfo.IPAddress);
                case ScanParameterID.SubnetMask: return FormatUtil.CreateIP(scanInfo.SubnetMask);
                case ScanParameterID.ItemRef: return nItemRef.ToString();
                default: return string.Empty;
            }
        }

        /// <summary>The device of the row of that ModuleRef; null where none is.</summary>
        internal IPNScanDevice FindDevice(int iScanItemRef)
        {
            return iScanItemRef >= 0 && iScanItemRef < _devices.Count ? _devices[iScanItemRef] : null;
        }

        internal IPNScanDevice FindDevice(ScannerDeviceItem item)
        {
            int iScanItemRef;
            DeviceScanAdditionalParameters param = DevicePNIOScanFactory.FindAdditionalParam(item.AdditionalParams, ScanParameterID.ItemRef);
            return param != null && int.TryParse(param.stValue, out iScanItemRef) ? FindDevice(iScanItemRef) : null;
        }

        /// <summary>The descriptions that match the device of the row (the ModuleRef parameter given); empty where none does.</summary>
        internal List<IDeviceDescription> FindMatchingDevdescs(DeviceScanAdditionalParameters itemRef)
        {
            int iScanItemRef;
            PNScanInfo scanInfo = itemRef != null && int.TryParse(itemRef.stValue, out iScanItemRef) ? FindDevice(iScanItemRef)?.GetSlave()?.scanInfo : null;
            if (scanInfo == null || scanInfo.Devdesc == null)
                return new List<IDeviceDescription>();
            return scanInfo.DevDescList.Count > 0 ? new List<IDeviceDescription>(scanInfo.DevDescList) : new List<IDeviceDescription> { scanInfo.Devdesc };
        }

        internal List<IDeviceDescription> FindMatchingDevdescs(int scanIndex, ScannerDeviceItem scannerItem)
        {
            return FindMatchingDevdescs(DevicePNIOScanFactory.FindAdditionalParam(scannerItem.AdditionalParams, ScanParameterID.ItemRef));
        }
    }
}
