/*
 * Keeps a slave device's list of IO ranges and moves it between three places: the connector's host
 * parameters, the object dictionary and the PDO telegrams. ReadConfig fills IoRanges from the host
 * parameters and links each range to the range-owned PDOs that map its index. SaveConfig goes the
 * other way in a fixed order. It repacks all ranges into telegrams, writes telegrams and range
 * objects to the dictionary, and then rewrites the host parameters. The private lists carry state
 * between these steps and are rebuilt on each save.
 */
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.OldImplementation;
using System;
using System.Collections.Generic;
using System.Text;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges
{
    public partial class IoRangeHelper
    {
        /// <summary>
        /// Telegrams that received range mappings in the current save, both reused and new;
        /// SaveToOD writes them to the dictionary and then empties the list.
        /// </summary>
        private List<PDOObject> _lNewIoRangePDOs;
        /// <summary>
        /// Receive telegrams owned by IO ranges, taken out of the PDO info at the start of a save
        /// and reused first when mapping input ranges.
        /// </summary>
        private List<PDOObject> _lRxPDOsToRemove;
        /// <summary>
        /// Counterpart for transmit telegrams, reused by output ranges; telegrams still left after
        /// mapping are deleted from the dictionary.
        /// </summary>
        private List<PDOObject> _lTxPDOsToRemove;
        /// <summary>
        /// Snapshot of the dictionary's telegrams built at the start of a save; range-owned
        /// telegrams are taken out of it and re-added as they are mapped.
        /// </summary>
        private PDOInfo _pdoinfo;
        private CANSlaveParameter _slaveParams;

        public IoRangeHelper(CANSlaveParameter slaveParams)
        {
            _slaveParams = slaveParams;
            IoRanges = new List<IoRange>();
        }


        public List<IoRange> IoRanges { get; set; }

        /// <summary>
        /// True when any range uses the given dictionary index; false when IoRanges is null.
        /// </summary>
        public bool CheckObjectExisting(uint uiIndex)
        {
            return IoRanges?.Exists(item => item.uiIndex == uiIndex) ?? false;
        }


        public void ReadConfig(IConnector con)
        {
            CANObjectDictionary OD = _slaveParams.OD;
            IoRanges.Clear();
            PDOInfo pdoinfo = new PDOInfo(OD);

            // Pass 0 reads input ranges and links them to receive telegrams; pass 1 reads output
            // ranges and links them to transmit telegrams.
            for (uint nType = 0; nType < 2; nType++)
            {
                IParameter par = null;

                long nStart;
                bool bInput;
                SortedList<uint, PDOObject> lPDOs;

                if (nType == 0)
                {
                    nStart = CANConstants.CAN_DEVICE_INPUTIORANGESTARTID;
                    bInput = true;
                    lPDOs = pdoinfo.lRxPDOList;
                }
                else
                {
                    nStart = CANConstants.CAN_DEVICE_OUTPUTIORANGESTARTID;
                    bInput = false;
                    lPDOs = pdoinfo.lTxPDOList;
                }

                // Ranges are stored under consecutive ids, so reading stops at the first missing
                // id, with at most 32768 per direction.
                for (long i = nStart; i < nStart + 32768L; i++)
                {
                    par = con.HostParameterSet.GetParameter(i);
                    if (par == null)
                    {
                        break;
                    }

                    // A missing sub-element keeps the IoRangeBase default: count 0, new telegram
                    // forced, empty strings and index 0.
                    IoRange range = new IoRange();

                    if (par.SubElements.Contains(CANConfigTypes.STRUCT_IORANGE_RANGENAME))
                    {
                        range.stRangeName = CANSlaveParameter.conFromIEC.GetSingleByteString(par.SubElements[CANConfigTypes.STRUCT_IORANGE_RANGENAME].Value);
                    }

                    if (par.SubElements.Contains(CANConfigTypes.STRUCT_IORANGE_DATATYPE))
                    {
                        range.stDatatype = CANSlaveParameter.conFromIEC.GetSingleByteString(par.SubElements[CANConfigTypes.STRUCT_IORANGE_DATATYPE].Value);
                    }

                    if (par.SubElements.Contains(CANConfigTypes.STRUCT_IORANGE_COUNT))
                    {
                        CANSlaveParameter.conFromIEC.GetInteger(par.SubElements[CANConfigTypes.STRUCT_IORANGE_COUNT].Value, out object value, out TypeClass typeclass);
                        range.nCount = Convert.ToInt32(value);
                    }

                    if (par.SubElements.Contains(CANConfigTypes.STRUCT_IORANGE_FORCENEWPDO))
                    {
                        range.bForceNewTelegram = CANSlaveParameter.conFromIEC.GetBoolean(par.SubElements[CANConfigTypes.STRUCT_IORANGE_FORCENEWPDO].Value);
                    }

                    if (par.SubElements.Contains(CANConfigTypes.STRUCT_IORANGE_ODINDEX))
                    {
                        CANSlaveParameter.conFromIEC.GetInteger(par.SubElements[CANConfigTypes.STRUCT_IORANGE_ODINDEX].Value, out object value, out TypeClass typeclass);
                        range.uiIndex = Convert.ToUInt32(value);
                    }

                    if (bInput == true)
                    {
                        range.IOType = IORangeEnum.Input;
                    }
                    else
                    {
                        range.IOType = IORangeEnum.Output;
                    }

                    // Only telegrams whose owner and mapping object are both range-owned are
                    // linked. A telegram can end up in several ranges' lists.
                    foreach (PDOObject pdo in lPDOs.Values)
                    {
                        if (pdo.eOwner == ObjectOwner.IORange && pdo.MappingObject.Owner == ObjectOwner.IORange)
                        {
                            foreach (PDOMappingEntry mapping in pdo.lMappings)
                            {
                                if (mapping.uiMappedIndex == range.uiIndex)
                                {
                                    range.lPDOs.Add(pdo);
                                    // Stops after the first matching entry, so a telegram is added
                                    // once per range even when it maps many of its elements.
                                    break;
                                }
                            }
                        }
                    }

                    IoRanges.Add(range);
                }
            }
        }

        /// <summary>
        /// SaveToOD and SaveToConnector use the lists and snapshot that CreatePDOMappings builds,
        /// so this order is required.
        /// </summary>
        public void SaveConfig(IConnector conToModify)
        {
            CreatePDOMappings();
            SaveToOD();
            SaveToConnector(conToModify);
        }


        /// <summary>
        /// Packs the ranges of one direction into 8-byte telegrams, in list order. Input ranges go
        /// into receive telegrams and output ranges into transmit telegrams.
        /// </summary>
        private void AutoMapRanges(IORangeEnum IoType)
        {
            List<PDOObject> lPDOToMap;
            SortedList<uint, PDOObject> lPdoInfo;

            if (IoType == IORangeEnum.Input)
            {
                lPDOToMap = _lRxPDOsToRemove;
                lPdoInfo = _pdoinfo.lRxPDOList;
            }
            else
            {
                lPDOToMap = _lTxPDOsToRemove;
                lPdoInfo = _pdoinfo.lTxPDOList;
            }

            // Clearing every range-owned telegram means reused ones start empty, and unused
            // leftovers carry no entries when they are deleted.
            foreach (PDOObject pdo in lPDOToMap)
            {
                pdo.lMappings.Clear();
            }

            // Starts as null, so the first range of a direction always opens a telegram; later
            // ranges keep filling it unless they force a new one.
            PDOObject curPdo = null;
            foreach (IoRange range in IoRanges)
            {
                if (range.IOType == IoType)
                {
                    if (range.bForceNewTelegram == true)
                    {
                        curPdo = null;
                    }

                    // Size of one element in bytes; the entry's bit size below is derived from it.
                    uint uiSize = CompilerHelper.GetSizeOfDataType(range.stDatatype);

                    for (int i = 0; i < range.nCount; i++)
                    {

                        if (curPdo != null)
                        {
                            // The telegram is closed when too few of its 8 bytes remain; for
                            // example, a byte size of 7 leaves 1 byte, so a 2-byte element opens a
                            // new telegram.
                            if (8u - curPdo.uiByteSize < uiSize)
                            {
                                curPdo = null;
                            }
                        }

                        if (curPdo == null)
                        {
                            // A removed range telegram is reused before any new index is taken.
                            // Dropping it from the remove list keeps SaveToOD from deleting it.
                            // Re-adding it under its old index cannot clash, because
                            // CreatePDOMappings took that key out of the list.
                            if (lPDOToMap.Count > 0)
                            {
                                curPdo = lPDOToMap[0];
                                _lNewIoRangePDOs.Add(curPdo);

                                lPDOToMap.Remove(curPdo);
                                lPdoInfo.Add(curPdo.uiIndex, curPdo);
                            }
                            else
                            {
                                uint uiNextFreeIdx;
                                if (IoType == IORangeEnum.Input)
                                {
                                    uiNextFreeIdx = _pdoinfo.GetNextFreeRxPDOIdx();
                                }
                                else
                                {
                                    uiNextFreeIdx = _pdoinfo.GetNextFreeTxPDOIdx();
                                }

                                // Only when no removed telegram is left is a new one made, at the
                                // next free index for that direction, with default settings and
                                // range ownership.
                                curPdo = new PDOObject();
                                curPdo.uiIndex = uiNextFreeIdx;
                                curPdo.SetDefaultSettings(_slaveParams.Database);
                                curPdo.eOwner = ObjectOwner.IORange;
                                _lNewIoRangePDOs.Add(curPdo);
                                lPdoInfo.Add(curPdo.uiIndex, curPdo);
                            }
                        }

                        PDOMappingEntry entry = new PDOMappingEntry();
                        entry.eOwner = ObjectOwner.IORange;
                        entry.uiMappedIndex = range.uiIndex;
                        // Sub-indices start at 1 and match the sub-objects SaveObjects creates; a
                        // range of 3 maps sub-indices 1, 2 and 3.
                        entry.byMappedSubIdx = (byte)(i + 1);
                        // For example, a 4-byte element gives 32 bits.
                        entry.byBitSize = (byte)(uiSize * 8);
                        

                        curPdo.lMappings.Add(entry);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the snapshot from the dictionary and moves every range-owned telegram out of
        /// both lists into the remove lists. It then maps the input ranges first and the output
        /// ranges second.
        /// </summary>
        private void CreatePDOMappings()
        {
            CANObjectDictionary OD = _slaveParams.OD;

            _pdoinfo = new PDOInfo(OD);

            _lTxPDOsToRemove = new List<PDOObject>();
            _lRxPDOsToRemove = new List<PDOObject>();
            _lNewIoRangePDOs = new List<PDOObject>();

            // search pdos to remove
            foreach (KeyValuePair<uint, PDOObject> pdo in _pdoinfo.lTxPDOList)
            {
                PDOObject curPDO = pdo.Value;
                if (curPDO.eOwner == ObjectOwner.IORange)
                {
                    _lTxPDOsToRemove.Add(curPDO);
                }
            }

            // Keys are removed after the loop, because a SortedList cannot be changed while it is
            // being enumerated.
            foreach (PDOObject pdo in _lTxPDOsToRemove)
            {
                _pdoinfo.lTxPDOList.Remove(pdo.uiIndex);
            }

            foreach (KeyValuePair<uint, PDOObject> pdo in _pdoinfo.lRxPDOList)
            {
                PDOObject curPDO = pdo.Value;
                if (curPDO.eOwner == ObjectOwner.IORange)
                {
                    _lRxPDOsToRemove.Add(curPDO);
                }
            }

            foreach (PDOObject pdo in _lRxPDOsToRemove)
            {
                _pdoinfo.lRxPDOList.Remove(pdo.uiIndex);
            }

            AutoMapRanges(IORangeEnum.Input);
            AutoMapRanges(IORangeEnum.Output);
        }

        /// <summary>
        /// Deletes all range-owned objects at index 8192 (16#2000) and above, then adds one ARRAY
        /// object for each current range.
        /// </summary>
        private void SaveObjects(CANObjectDictionary OD)
        {
            List<IODObject> lToDelete = new List<IODObject>();
            foreach (IODObject obj in OD)
            {
                if (obj.Owner == ObjectOwner.IORange && obj.Index >= 8192u)
                {
                    lToDelete.Add(obj);
                }
            }

            // Objects are first collected and removed afterwards, so the dictionary is not changed
            // while it is being enumerated.
            foreach (IODObject obj in lToDelete)
            {
                OD.RemoveObject(obj.Index);
            }

            foreach (IoRange range in IoRanges)
            {
                IStructuredObject so = OD.AddStructuredObject(range.stRangeName, range.uiIndex, ObjectTypes.ARRAY, ObjectOwner.IORange);
                // Sub-index 0 is a constant that holds the element count.
                so.SubObjectList.AddSubObject(0, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_CONST).DefaultValue = EDSHelper.ConvertStringAsHex((uint)range.nCount, 2);

                ConfigHelper.GetDataType(range.stDatatype, out DataTypes cmpDataType, out ulong cmpMaxValue, out ulong cmpMinValue);

                // One section object is shared by all sub-objects of the range.
                IoChannelSection section = new IoChannelSection();

                StringBuilder builder = new StringBuilder();
                if (range.IOType == IORangeEnum.Output)
                {
                    builder.Append("Tx ");
                }
                else
                {
                    builder.Append("Rx ");
                }
                // For example, an output range named Temp at index 8192 gives "Tx IoRange 16#2000:
                // Temp".
                builder.Append(string.Format("IoRange 16#{0}: {1}", range.uiIndex.ToString("X"), range.stRangeName));

                section.Name = builder.ToString();
                section.Description = string.Format("16#{0}", range.uiIndex.ToString("X"));

                AccessTypes accessType;
                // Output range elements are read-only, and input range elements are RWW.
                if (range.IOType == IORangeEnum.Output)
                {
                    accessType = AccessTypes.ACCESS_RO;
                }
                else
                {
                    accessType = AccessTypes.ACCESS_RWW;
                }

                for (int i = 0; i < range.nCount; i++)
                {
                    // Sub-object names are the range name plus the element number, for example
                    // Temp_1, Temp_2 and Temp_3.
                    string stIndexNo = string.Format("{0}_{1}", range.stRangeName, i + 1);

                    ISimpleObject so2 = so.SubObjectList.AddSubObject((uint)(i + 1), stIndexNo, ObjectTypes.VAR, cmpDataType, accessType);
                    so2.PDOMapping = true;
                    // Each element becomes an IO channel whose direction follows the range: input
                    // ranges get input channels.
                    so2.CreateDefaultIoChannel(range.IOType == IORangeEnum.Input ? ChannelType.Input : ChannelType.Output, false);
                    so2.IoChannelDescription.Section = section;

                }
            }

        }

        /// <summary>
        /// Writes the ranges into the connector's host parameters as ReadConfig reads them: the
        /// input ranges one a parameter from the input start id, the output ranges from the output
        /// start id; the parameters of ranges no longer there are removed.
        /// </summary>
        private void SaveToConnector(IConnector conToModify)
        {
            for (int nType = 0; nType < 2; nType++)
            {
                long lId = nType == 0 ? CANConstants.CAN_DEVICE_INPUTIORANGESTARTID : CANConstants.CAN_DEVICE_OUTPUTIORANGESTARTID;
                IORangeEnum eType = nType == 0 ? IORangeEnum.Input : IORangeEnum.Output;
                // Removal stops at the first id that is not present, which matches how ReadConfig
                // reads the ranges.
                for (long i = lId; i < lId + 32768L && conToModify.HostParameterSet.Contains(i); i++)
                    conToModify.HostParameterSet.RemoveParameter(i);
                foreach (IoRange range in IoRanges)
                {
                    if (range.IOType != eType)
                        continue;
                    // lId is increased for each range, so the ranges of one direction get
                    // consecutive ids in list order.
                    IParameter par = conToModify.HostParameterSet.AddParameter(lId++, range.stRangeName, AccessRight.Read, AccessRight.ReadWrite, ChannelType.None, CANConfigTypes.IORANGE_TYPE);
                    // A null name or data type is written as an empty string.
                    ParameterHelper.SetMember(par, CANConfigTypes.STRUCT_IORANGE_RANGENAME, CANSlaveParameter.convToIEC.GetSingleByteString(range.stRangeName ?? string.Empty));
                    ParameterHelper.SetMember(par, CANConfigTypes.STRUCT_IORANGE_DATATYPE, CANSlaveParameter.convToIEC.GetSingleByteString(range.stDatatype ?? string.Empty));
                    ParameterHelper.SetMember(par, CANConfigTypes.STRUCT_IORANGE_COUNT, CANSlaveParameter.convToIEC.GetInteger(range.nCount, TypeClass.INT));
                    ParameterHelper.SetMember(par, CANConfigTypes.STRUCT_IORANGE_FORCENEWPDO, CANSlaveParameter.convToIEC.GetBoolean(range.bForceNewTelegram));
                    ParameterHelper.SetMember(par, CANConfigTypes.STRUCT_IORANGE_ODINDEX, CANSlaveParameter.convToIEC.GetInteger(range.uiIndex, TypeClass.UINT));
                }
            }
        }

        /// <summary>
        /// Deletes leftover telegrams first, then writes the telegrams used in this save, and
        /// finally rebuilds the range objects. All three lists are emptied, so running it again
        /// without CreatePDOMappings only redoes SaveObjects.
        /// </summary>
        private void SaveToOD()
        {
            CANObjectDictionary OD = _slaveParams.OD;
            CODB_Database database = _slaveParams.Database;

            //first remove objects
            foreach (PDOObject pdo in _lRxPDOsToRemove)
            {
                // Only telegrams that were not reused are still in this list, because
                // AutoMapRanges took the reused ones out.
                pdo.DeleteCOMObject(OD);
                pdo.DeleteMappingObjects(OD);
            }

            _lRxPDOsToRemove.Clear();

            foreach (PDOObject pdo in _lTxPDOsToRemove)
            {
                pdo.DeleteCOMObject(OD);
                pdo.DeleteMappingObjects(OD);
            }

            _lTxPDOsToRemove.Clear();

            foreach (PDOObject pdo in _lNewIoRangePDOs)
            {
                pdo.SaveToOD(OD, database);
            }

            _lNewIoRangePDOs.Clear();

            // Runs last, so the new range objects replace the old range-owned objects.
            SaveObjects(OD);
        }

    }

    /// <summary>
    /// A io range.
    /// </summary>
    public class IoRange : IoRangeBase
    {
        /// <summary>
        /// A list with pdos which are using this range.
        /// </summary>
        public List<PDOObject> lPDOs;

        /// <summary>
        /// Initializes a new instance of the IoRange class.
        /// </summary>
        public IoRange()
        {
            lPDOs = new List<PDOObject>();
        }
    }

    /// <summary>
    /// Holds the settings of one range. Its equality covers name, data type, count, the
    /// new-telegram flag and direction, but not uiIndex.
    /// </summary>
    public abstract class IoRangeBase : ICloneable
    {
        /// <summary>
        /// True - the range begins with a new PDO.
        /// </summary>
        public bool bForceNewTelegram;

        /// <summary>
        /// Selects the direction: input ranges map into receive telegrams and output ranges into
        /// transmit telegrams.
        /// </summary>
        public IORangeEnum IOType;

        /// <summary>
        /// Number of elements; each element becomes one sub-object and one mapping entry.
        /// </summary>
        public int nCount;

        /// <summary>
        /// <b>Datatype</b> is an optional entry for all IEC61131-3 datatypes and also BOOL (and one-bit movement), 
        /// SINT, USINT, BYTE (as an eight-bit movement), INT, UINT, WORD (as a 16-bit movement), DINT, UDINT, 
        /// DWORD (as a 32-bit movement), LINT, ULINT, LWORD (as a 64-bit movement) Allowed.
        /// </summary>
        public string stDatatype;

        /// <summary>
        /// The name of the IO range. It will be used for the object name.
        /// </summary>
        public string stRangeName;

        /// <summary>
        /// The object dictionary index of the IO range.
        /// </summary>
        public uint uiIndex;


        protected IoRangeBase()
        {
            nCount = 0;
            // By default a range starts its own telegram.
            bForceNewTelegram = true;
            stRangeName = String.Empty;
            stDatatype = String.Empty;
        }

        /// <summary>
        /// Element size times count; for example, 3 elements of 4 bytes give 12.
        /// </summary>
        public uint ByteSize
        {
            get
            {
                uint uiSize = (uint)(CompilerHelper.GetSizeOfDataType(stDatatype) * nCount);
                return uiSize;
            }
        }

        /// <summary>
        /// Create a copy of an IoRange object.
        /// </summary>
        /// <returns>A copy of an IoRange object.</returns>
        public object Clone()
        {
            // The copy is shallow, so an IoRange copy shares its lPDOs list with the original.
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            if (null == (obj as IoRangeBase))
            {
                return false;
            }
            IoRangeBase cmp = obj as IoRangeBase;

            // Two ranges that differ only in uiIndex compare as equal.
            if (stRangeName != cmp.stRangeName ||
                stDatatype != cmp.stDatatype ||
                nCount != cmp.nCount ||
                bForceNewTelegram != cmp.bForceNewTelegram ||
                IOType != cmp.IOType)
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // Uses only name and data type, both of which Equals compares, so equal ranges hash
            // alike.
            return stRangeName.GetHashCode() ^ stDatatype.GetHashCode();
        }
    }
}
