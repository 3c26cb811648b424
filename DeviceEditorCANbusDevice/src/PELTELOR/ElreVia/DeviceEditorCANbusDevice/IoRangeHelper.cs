/*
 * Turns a list of IO ranges into object dictionary content in two steps that must run in order.
 * CreatePDOMappings takes every IORange-owned PDO out of the PDO lists read from the dictionary.
 * It then packs the ranges' entries into PDOs, reusing taken-out PDOs before creating new ones;
 * input ranges go to Tx PDOs and output ranges to Rx PDOs. SaveToOD then deletes the taken-out
 * PDOs that were not reused, writes the packed PDOs and rebuilds one array object per range. The
 * pending lists are created only by CreatePDOMappings, so calling SaveToOD first hits null lists.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    public class IoRangeHelper
    {
        CANObjectDictionary _OD;
        List<IORange> _lNewIoRange;
        PDOInfo _pdoinfo;
        /// <summary>
        /// IORange-owned PDOs taken out of the Rx/Tx lists. AutoMapRanges pulls reusable ones back
        /// out of these lists, so whatever remains here at SaveToOD is deleted from the dictionary.
        /// </summary>
        List<PDOObject> _lRxPDOsToRemove;
        List<PDOObject> _lTxPDOsToRemove;
        /// <summary>
        /// Every PDO that carries range mappings after packing, whether reused or new; SaveToOD
        /// writes each of them.
        /// </summary>
        List<PDOObject> _lNewIoRangePDOs;

        public IoRangeHelper(CANObjectDictionary OD, List<IORange> lNewIoRange)
        {
            _OD = OD;
            _lNewIoRange = lNewIoRange;
        }

        public void CreatePDOMappings()
        {
            _pdoinfo = new PDOInfo(_OD);

            _lTxPDOsToRemove = new List<PDOObject>();
            _lRxPDOsToRemove = new List<PDOObject>();
            _lNewIoRangePDOs = new List<PDOObject>();

            //remove tx pdos
            PDOObject pdo;
            // Matches are collected first and removed in a second loop, because a SortedList
            // cannot be changed while it is being enumerated.
            foreach (KeyValuePair<uint, PDOObject> kv in _pdoinfo.lTxPDOList)
            {
                pdo = kv.Value;

                if (pdo.eOwner == ObjectOwner.IORange)
                {
                    _lTxPDOsToRemove.Add(pdo);
                }
            }
            foreach (PDOObject rpdo in _lTxPDOsToRemove)
            {
                _pdoinfo.lTxPDOList.Remove(rpdo.uiIndex);
            }

            //remove rx pdos
            foreach (KeyValuePair<uint, PDOObject> kv in _pdoinfo.lRxPDOList)
            {
                pdo = kv.Value;

                if (pdo.eOwner == ObjectOwner.IORange)
                {
                    _lRxPDOsToRemove.Add(pdo);
                }
            }
            foreach (PDOObject rpdo in _lRxPDOsToRemove)
            {
                _pdoinfo.lRxPDOList.Remove(rpdo.uiIndex);
            }

            //automap the io ranges
            AutoMapRanges(IORangeEnum.Input, _lNewIoRange);
            // Output ranges are packed after input ranges. Each call works only on its own
            // direction's lists, so the order affects only the order of _lNewIoRangePDOs and thus
            // the order of saving.
            AutoMapRanges(IORangeEnum.Output, _lNewIoRange);
        }

        public void SaveToOD()
        {
            // Rx and Tx PDOs that were not reused lose both their communication object and their
            // mapping objects. Reused PDOs were already taken out of these lists and are written
            // below instead. Clearing the lists means a repeated call writes no PDOs until
            // CreatePDOMappings runs again.
            foreach (PDOObject pdo in _lRxPDOsToRemove)
            {
                pdo.DeleteCOMObject(_OD);
                pdo.DeleteMappingObjects(_OD);
            }
            _lRxPDOsToRemove.Clear();
            foreach (PDOObject pdo in _lTxPDOsToRemove)
            {
                pdo.DeleteCOMObject(_OD);
                pdo.DeleteMappingObjects(_OD);
            }
            _lTxPDOsToRemove.Clear();
            foreach (PDOObject pdo in _lNewIoRangePDOs)
            {
                pdo.SaveToOD(_OD);
            }
            _lNewIoRangePDOs.Clear();

            SaveObjects();
        }

        /// <summary>
        /// Packs every entry of the ranges of one direction into PDOs of at most 8 bytes, following
        /// the list order of ranges and entries.
        /// </summary>
        void AutoMapRanges(IORangeEnum IoType, List<IORange> lNewIoRange)
        {
            //depending on selected type, get its pdo list and alle mappings
            List<PDOObject> lPDOsToRemove;
            SortedList<uint, PDOObject> lPDOsToAdd;

            // Output ranges use the Rx lists and input ranges use the Tx lists.
            if (IoType == IORangeEnum.Output)
            {
                lPDOsToRemove = _lRxPDOsToRemove;
                lPDOsToAdd = _pdoinfo.lRxPDOList;
            }
            else
            {
                lPDOsToRemove = _lTxPDOsToRemove;
                lPDOsToAdd = _pdoinfo.lTxPDOList;
            }

            // Old mappings are dropped from every pending PDO, so a reused PDO starts empty.
            foreach (PDOObject pdo in lPDOsToRemove)
            {
                //delete all mappings
                pdo.lMappings.Clear();
            }

            // currentPDO carries over from one range to the next range of the same direction, so
            // small ranges share a PDO unless bForceNewPdo is set.
            PDOObject currentPDO = null;
            foreach (IORange ioRange in lNewIoRange)
            {
                if (ioRange.IOType == IoType)
                {
                    if (ioRange.bForceNewPdo)
                        currentPDO = null;

                    uint size = ConfigHelper.GetSizeOfDataType(ioRange.stDatatype);
                    for (int i = 0; i < ioRange.nCount; i++)
                    {

                        // Starts a fresh PDO when the one in use lacks room for the entry.
                        // Example: with uiByteSize 6 and a 4-byte entry, 8 - 6 = 2, which is less
                        // than 4, so a new PDO is chosen.
                        if (null != currentPDO && 8 - currentPDO.uiByteSize < size)
                            currentPDO = null;

                        if (null == currentPDO)
                        {
                            // The first pending PDO is reused under its old index and moved into
                            // the active list, so it is saved instead of deleted.
                            if (lPDOsToRemove.Count > 0)
                            {
                                //use pdo that will be removed
                                currentPDO = lPDOsToRemove[0];
                                _lNewIoRangePDOs.Add(currentPDO);
                                lPDOsToRemove.Remove(currentPDO);
                                lPDOsToAdd.Add(currentPDO.uiIndex, currentPDO);
                            }
                            else
                            {
                                //create new ppo dynamically
                                uint uiNewIdx;
                                // A new PDO takes the next free index of its direction and is
                                // marked as owned by IORange, so a later run takes it out and
                                // reuses it like the others.
                                if (IoType == IORangeEnum.Output)
                                {
                                    uiNewIdx = _pdoinfo.GetNextFreeRxPDOIdx();
                                }
                                else
                                {
                                    uiNewIdx = _pdoinfo.GetNextFreeTxPDOIdx();
                                }
                                currentPDO = new PDOObject();
                                currentPDO.eOwner = ObjectOwner.IORange;
                                currentPDO.uiIndex = uiNewIdx;
                                currentPDO.SetDefaultSettings();
                                _lNewIoRangePDOs.Add(currentPDO);
                                lPDOsToAdd.Add(currentPDO.uiIndex, currentPDO);
                            }
                        }

                        //create mapping
                        PDOMappingEntry mapping = new PDOMappingEntry();
                        // Each entry maps subindex i + 1 of the range object, matching the
                        // subindices SaveObjects creates. The bit size is the byte size times 8,
                        // so 2 bytes give 16. Convert.ToByte throws OverflowException for a
                        // subindex above 255.
                        mapping.eOwner = ObjectOwner.IORange;
                        mapping.uiMappedIndex = ioRange.uiIndex;
                        mapping.byMappedSubIdx = Convert.ToByte(i + 1);
                        mapping.byBitSize = Convert.ToByte(size * 8);
                        currentPDO.lMappings.Add(mapping);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces every IORange-owned object at index 0x2000 or above with a fresh ARRAY object
        /// per range. Subindex 0 of each holds the entry count, and subindices 1 to nCount hold the
        /// entries.
        /// </summary>
        private void SaveObjects()
        {
            //remove existing io ranges:
            List<IODObject> lObjectsToDelete = new List<IODObject>();
            foreach (IODObject obj in _OD)
            {
                if (obj.Owner == ObjectOwner.IORange && obj.Index >= 0x2000)
                {
                    lObjectsToDelete.Add(obj);
                }
            }
            //delete in extra step: be carefull ! removing entries from dictionary while enumerating results in an error
            foreach (IODObject obj in lObjectsToDelete)
            {
                _OD.RemoveObject(obj.Index);
            }

            foreach (IORange ioRange in _lNewIoRange)
            {
                IODStructuredObject obj = _OD.AddStructuredObject(ioRange.stRangeName, ioRange.uiIndex, ObjectTypes.ARRAY, ObjectOwner.IORange);

                IODSimpleObject sub1 = obj.SubObjectList.AddSubObject(0x00, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_CONST);
                sub1.DefaultValue = EDSHelper.ConvertStringAsHex((UInt32)ioRange.nCount, 2);

                DataTypes supportedDataType;
                ulong min;
                ulong max;
                ConfigHelper.GetDataType(ioRange.stDatatype, out supportedDataType, out min, out max);

                // One section is shared by every entry of the range. Example: an input range at
                // 0x2100 named Temp gets the name "Tx IoRange 16#2100: Temp" and the description
                // "16#2100".
                IoChannelSection section = new IoChannelSection();
                if (ioRange.IOType == IORangeEnum.Input)
                {
                    section.Name = "Tx ";
                }
                else
                {
                    section.Name = "Rx ";
                }
                section.Name += "IoRange 16#" + ioRange.uiIndex.ToString("X") + ": " + ioRange.stRangeName;
                section.Description = "16#" + ioRange.uiIndex.ToString("X");

                // Inputs are read-only; outputs get ACCESS_RWW.
                AccessTypes accessType;
                if (ioRange.IOType == IORangeEnum.Input)
                {
                    accessType = AccessTypes.ACCESS_RO;
                }
                else
                {
                    accessType = AccessTypes.ACCESS_RWW;
                }

                for (int i = 0; i < ioRange.nCount; i++)
                {
                    IODSimpleObject objEntry = obj.SubObjectList.AddSubObject(Convert.ToUInt32(i + 1),
                                                        ioRange.stRangeName + "_" + Convert.ToString(i + 1),
                                                        ObjectTypes.VAR,
                                                        supportedDataType,
                                                        accessType
                                                        );

                    // Every range entry is marked PDO mappable, matching the mappings built by
                    // AutoMapRanges.
                    objEntry.PDOMapping = true;

                    if (ioRange.IOType == IORangeEnum.Input)
                    {
                        objEntry.IoChannelDescription.IOChannelType = PELTELOR.ElreVia.DeviceObject.ChannelType.CHANNEL_INPUT;
                    }
                    else
                    {
                        objEntry.IoChannelDescription.IOChannelType = PELTELOR.ElreVia.DeviceObject.ChannelType.CHANNEL_OUTPUT;
                    }

                    objEntry.IoChannelDescription.stDataType = "std:" + ioRange.stDatatype;
                    objEntry.IoChannelDescription.Section = section;
                    // The subindex is shown in upper-case hex: entry i = 9 of range 0x2100 gives
                    // "16#2100:16#A".
                    objEntry.IoChannelDescription.stDescription = "16#" + ioRange.uiIndex.ToString("X") + ":16#" + Convert.ToString(i + 1, 16).ToUpper();

                    objEntry.IoChannelDescription.stName = objEntry.ParameterName;
                }
            }
        }
    }
}
