/*
 * Collects the PDO communication parameter records of an object dictionary once, at construction,
 * probing 0x1400 to 0x15FF for receive PDOs and 0x1800 to 0x19FF for transmit PDOs. Each record
 * that PDOObject.ReadFromOD accepts is kept in a list sorted by index and counted. Callers read
 * the public fields directly; the IEC converter sizes its PDO context arrays from uiNrOfRxPDOs and
 * uiNrOfTxPDOs. The GetNextFree methods depend on that sort order.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public class PDOInfo
    {
        private CANObjectDictionary _OD;

        public uint uiNrOfTxPDOs;
        /// <summary>
        /// Counts every probed index, not only used ones, so it ends at 512 when any TxPDO was
        /// found and is reset to 0 otherwise; the Rx counterpart works the same way.
        /// </summary>
        public uint uiNrOfTxPDOsWithGaps;
        public SortedList<uint, PDOObject> lTxPDOList;

        public uint uiNrOfRxPDOs;
        public uint uiNrOfRxPDOsWithGaps;
        public SortedList<uint, PDOObject> lRxPDOList;
        /// <summary>
        /// Standard Constructor
        /// </summary>
        /// <param name="OD"></param>
        public PDOInfo(CANObjectDictionary OD)
        {
            _OD = OD;

            // init values
            uiNrOfRxPDOs = 0;
            uiNrOfTxPDOs = 0;
            uiNrOfRxPDOsWithGaps = 0;
            uiNrOfTxPDOsWithGaps = 0;
            lRxPDOList = new SortedList<uint, PDOObject>();

            // look for RxPDOs (0x1400-0x15FF)
            for (uint uiIndex = 0x1400; uiIndex <= 0x15FF; uiIndex++)
            {
                // There is no try block here, so an exception from GetObject or ReadFromOD leaves
                // the constructor, unlike in the Tx scan below.
                if (OD.GetObject(uiIndex) != null)
                {
                    PDOObject pdo = new PDOObject();
                    if (pdo.ReadFromOD(OD, uiIndex))
                    {
                        lRxPDOList.Add(uiIndex, pdo);
                        uiNrOfRxPDOs++;
                    }
                }
                uiNrOfRxPDOsWithGaps++;
            }

            if (uiNrOfRxPDOs == 0)
            {
                uiNrOfRxPDOsWithGaps = 0;
            }

            lTxPDOList = new SortedList<uint, PDOObject>();

            // look for TxPDOs (0x1800-0x19FF)
            for (uint uiIndex = 0x1800; uiIndex <= 0x19FF; uiIndex++)
            {
                // An exception for one index is swallowed: that index is neither listed nor
                // counted in uiNrOfTxPDOsWithGaps, and the scan goes on.
                try
                {
                    if (OD.GetObject(uiIndex) != null)
                    {
                        PDOObject pdo = new PDOObject();
                        if (pdo.ReadFromOD(OD, uiIndex))
                        {
                            lTxPDOList.Add(uiIndex, pdo);
                            uiNrOfTxPDOs++;
                        }
                    }
                    uiNrOfTxPDOsWithGaps++;
                }
                catch
                {
                }
            }

            if (uiNrOfTxPDOs == 0)
            {
                uiNrOfTxPDOsWithGaps = 0;
            }
        }

        public CANObjectDictionary OD
        {
            get
            {
                return _OD;
            }
        }

        public uint GetNextFreeRxPDOIdx()
        {
            // Walks the records in ascending key order while each one's uiIndex matches the next
            // expected slot; for records 0x1400, 0x1401 and 0x1403 it stops at 0x1402, and with an
            // empty list it returns 0x1400.
            uint uiNextRxPDOIdx = 0x1400;
            // Determine next RxPDO communication parameter record index
            foreach(KeyValuePair<uint, PDOObject> item in lRxPDOList)
            {
                if (item.Value.uiIndex != uiNextRxPDOIdx)
                    break;
                uiNextRxPDOIdx++;
            }
            return uiNextRxPDOIdx;
        }

        public uint GetNextFreeTxPDOIdx()
        {
            // Same gap search as for RxPDOs, starting from 0x1800.
            uint uiNextTxPDOIdx = 0x1800;
            // Determine next TxPDO communication parameter record index
            foreach (KeyValuePair<uint, PDOObject> item in lTxPDOList)
            {
                if (item.Value.uiIndex != uiNextTxPDOIdx)
                    break;
                uiNextTxPDOIdx++;
            }
            return uiNextTxPDOIdx;
        }
    }
}
