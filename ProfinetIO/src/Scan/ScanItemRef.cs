/*
 * Identifies one scanned submodule by station name, slot and subslot, and converts it to and from
 * a '|'-separated ID. For example, station "dev1", slot 1 and subslot 2 give "dev1|1|2".
 * GetFromScannerDevice recovers such an ID from a scanned device's additional parameters.
 */
using System;
using PELTELOR.ElreVia.DeviceScan;

namespace PELTELOR.ElreVia.ProfinetIO.Scan
{
    class ScanItemRef
    {
        internal string stationName;
        internal UInt16 slot;
        internal UInt16 subslot;

        internal string CreateID()
        {
            return CreateID(stationName, slot, subslot);
        }
        internal static string CreateID(string stationName, UInt16 slot, int subslot)
        {
            return stationName + "|" + slot + "|" + subslot;
        }
        /// <summary>
        /// Parsing is lenient. Missing parts leave slot or subslot at 0, and so does a non-numeric
        /// or out-of-range number, since TryParse writes 0 on failure.
        /// </summary>
        internal static ScanItemRef CreateFromID(string itemID)
        {
            string[] region = itemID.Split('|');
            ScanItemRef newThis = new ScanItemRef();
            if (region.Length > 0)
            {
                newThis.stationName = region[0];
            }
            if (region.Length > 1)
            {
                UInt16.TryParse(region[1], out newThis.slot);
            }
            if (region.Length > 2)
            {
                UInt16.TryParse(region[2], out newThis.subslot);
            }
            return newThis;

        }

        /// <summary>
        /// Uses the first additional parameter whose ID is 16. Returns null if no parameter has
        /// that ID.
        /// </summary>
        internal static ScanItemRef GetFromScannerDevice(ScannerDeviceItem item)
        {
            foreach (DeviceScanAdditionalParameters dap in item.AdditionalParams)
            {
                if (dap.lParameterID == 16)
                {
                    return CreateFromID(dap.stValue);
                }
            }
            return null;

        }
    }
}
