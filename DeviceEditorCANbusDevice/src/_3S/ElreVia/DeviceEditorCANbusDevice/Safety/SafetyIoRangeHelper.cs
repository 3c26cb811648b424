/*
 * Keeps the safe I/O ranges of one safety CAN slave and moves them between the connector's host
 * parameter, the SRDO mappings and the object dictionary. ReadConfig rebuilds the list from the
 * parameter and links each range to range-owned SRDOs whose mappings point at its plain and
 * inverse indices. SaveSafeConfig writes the list back to the parameter. SaveUnsafeConfig rebuilds
 * SRDO mappings from the list, reusing range-owned SRDOs before allocating new ones, then deletes
 * and saves SRDOs and regenerates the range objects. The private fields carry state from
 * CreateSRDOMappings to SaveToOD, so the two must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.IoRanges;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety
{
    public partial class SafetyIoRangeHelper
    {
        /// <summary>
        /// List order matters: it decides how ranges are packed into SRDOs and the element order in
        /// the host parameter.
        /// </summary>
        public List<SafetyIoRange> IoRanges;

        /// <summary>
        /// Holds only the range-owned SRDOs that GenerateSRDOs did not reuse; SaveToOD deletes them
        /// from the OD.
        /// </summary>
        private List<SRDOObject> _lSRDOsToDelete;
        /// <summary>
        /// Holds both reused and newly created SRDOs, in the order GenerateSRDOs opened them.
        /// </summary>
        private List<SRDOObject> _lSRDOsToSave;
        private SafetyCANSlaveParameter _slaveParams;
        /// <summary>
        /// Set by CreateSRDOMappings and read by SaveToOD.
        /// </summary>
        private SRDOInfo _srdoInfo;

        public SafetyIoRangeHelper(SafetyCANSlaveParameter slaveParams)
        {
            _slaveParams = slaveParams;
            IoRanges = new List<SafetyIoRange>();
        }

        #region public methods

        public bool CheckObjectExisting(uint uiIndex)
        {
            // Returns false when IoRanges is null or empty; otherwise true if any range uses
            // uiIndex as its plain or its inverse index.
            return (IoRanges?.Exists(item => (item.uiIndex == uiIndex) || (item.uiInverseIndex == uiIndex))) == true;
        }

        #endregion

        #region Load and save Config

        public void ReadConfig(IConnector con)
        {
            // SRDOs are looked up in the slave's own dictionary; the connector only supplies the
            // stored range parameter.
            var od = _slaveParams.OD;
            IoRanges.Clear();

            var srdoInfo = new SRDOInfo(od);

            // obj and tc are shared by all integer cases; each GetInteger call fills obj just
            // before it is converted.
            object obj = null;
            TypeClass tc = default(TypeClass);

            var ParamList = con.HostParameterSet.GetParameter((long)CANopenSafetyConstants.SAFEIORANGES_ID);

            // Without the parameter the list stays empty after the Clear above.
            if (ParamList != null)
            {
                foreach (IDataElement backupList in ((IDataElement)ParamList).SubElements)
                {
                    var elementParam = new SafetyIoRange();

                    foreach (IDataElement subElement in backupList.SubElements)
                    {
                        // Unknown identifiers are ignored, and a field missing from an element
                        // keeps the SafetyIoRange default.
                        switch (subElement.Identifier)
                        {
                            case "RangeName":
                                elementParam.stRangeName = CANSlaveParameter.conFromIEC.GetSingleByteString(subElement.Value);
                                break;
                            case "DataType":
                                elementParam.stDatatype = CANSlaveParameter.conFromIEC.GetSingleByteString(subElement.Value);
                                break;
                            case "Count":
                                CANSlaveParameter.conFromIEC.GetInteger(subElement.Value, ref obj, ref tc);
                                elementParam.nCount = Convert.ToInt32(obj);
                                break;
                            case "ForceNewSRDO":
                                elementParam.bForceNewTelegram = CANSlaveParameter.conFromIEC.GetBoolean(subElement.Value);
                                break;
                            case "PlainObjectIndex":
                                CANSlaveParameter.conFromIEC.GetInteger(subElement.Value, ref obj, ref tc);
                                elementParam.uiIndex = Convert.ToUInt32(obj);
                                break;
                            case "InverseObjectIndex":
                                CANSlaveParameter.conFromIEC.GetInteger(subElement.Value, ref obj, ref tc);
                                elementParam.uiInverseIndex = Convert.ToUInt32(obj);
                                break;
                        }
                    }

                    // A range may collect several SRDOs, each at most once because of the break.
                    // Its IOType follows the last match: RX gives Output and TX gives Input. A
                    // range with no match keeps its initial IOType.
                    foreach (var srdo in srdoInfo.lSRDOList.Values)
                    {
                        if ((srdo.eOwner == ObjectOwner.SafeIORange) && (srdo.MappingObject.Owner == ObjectOwner.SafeIORange))
                        {
                            foreach (var mapping in srdo.lMappings)
                            {
                                if ((mapping.MappingPlainObject.uiMappedIndex == elementParam.uiIndex) &&
                                    (mapping.MappingInverseObject.uiMappedIndex == elementParam.uiInverseIndex))
                                {
                                    elementParam.lSrdos.Add(srdo);
                                    var direction = od.GetSRDODirection(srdo.uiIndex);
                                    elementParam.IOType = direction == InformationDirection.RX ? IORangeEnum.Output : IORangeEnum.Input;
                                    break;
                                }
                            }
                        }
                    }

                    IoRanges.Add(elementParam);
                }
            }
        }

        public void SaveSafeConfig(IConnector conToModify)
        {
            SaveToConnector(conToModify);
        }

        /// <summary>
        /// CreateSRDOMappings must run first, because it fills the lists and _srdoInfo that
        /// SaveToOD consumes.
        /// </summary>
        public void SaveUnsafeConfig()
        {
            CreateSRDOMappings();
            SaveToOD();
        }
        #endregion

        /// <summary>
        /// Writes the ranges into the connector's host parameter of the safe I/O ranges as
        /// ReadConfig reads them: an array of the range structure, one element a range; without
        /// ranges the parameter is removed.
        /// </summary>
        private void SaveToConnector(IConnector conToModify)
        {
            long lId = CANopenSafetyConstants.SAFEIORANGES_ID;
            // The parameter is rebuilt from scratch. With no ranges it simply stays removed.
            if (conToModify.HostParameterSet.Contains(lId))
                conToModify.HostParameterSet.RemoveParameter(lId);
            if (IoRanges.Count == 0)
                return;
            // Example: three ranges give ARRAY [0..2], so the three subelements are matched with
            // IoRanges by position.
            string stType = "std:ARRAY [0.." + (IoRanges.Count - 1) + "] OF " + CANopenSafetyConstants.DATATYPE_NAMESPACE + ":" + CANopenSafetyConstants.SAFEIORANGE_TYPE;
            IParameter param = conToModify.HostParameterSet.AddParameter(lId, "SafeIoRanges", AccessRight.Read, AccessRight.ReadWrite, ChannelType.None, stType);
            if (!param.HasSubElements)
                return;
            int i = 0;
            foreach (IDataElement element in param.SubElements)
            {
                SafetyIoRange range = IoRanges[i++];
                // Null names and data types are written as empty strings.
                ParameterHelper.SetMember(element, CANopenSafetyConstants.STRUCT_SAFEIORANGE_RANGENAME, CANSlaveParameter.convToIEC.GetSingleByteString(range.stRangeName ?? string.Empty));
                ParameterHelper.SetMember(element, CANopenSafetyConstants.STRUCT_SAFEIORANGE_DATATYPE, CANSlaveParameter.convToIEC.GetSingleByteString(range.stDatatype ?? string.Empty));
                ParameterHelper.SetMember(element, CANopenSafetyConstants.STRUCT_SAFEIORANGE_COUNT, CANSlaveParameter.convToIEC.GetInteger(range.nCount, TypeClass.INT));
                ParameterHelper.SetMember(element, CANopenSafetyConstants.STRUCT_SAFEIORANGE_FORCENEWSRDO, CANSlaveParameter.convToIEC.GetBoolean(range.bForceNewTelegram));
                ParameterHelper.SetMember(element, CANopenSafetyConstants.STRUCT_SAFEIORANGE_PLAINOBJECTINDEX, CANSlaveParameter.convToIEC.GetInteger(range.uiIndex, TypeClass.UINT));
                ParameterHelper.SetMember(element, CANopenSafetyConstants.STRUCT_SAFEIORANGE_INVERSEOBJECTINDEX, CANSlaveParameter.convToIEC.GetInteger(range.uiInverseIndex, TypeClass.UINT));
            }
        }

        #region Helper Save Unsafe Config

        /// <summary>
        /// Works on a fresh SRDOInfo. Range-owned TX SRDOs form the pool for Input ranges and RX
        /// SRDOs the pool for Output ranges. Their mappings are cleared and they are taken out of
        /// the SRDO list, so GenerateSRDOs can add back the ones it reuses under the same index.
        /// </summary>
        private void CreateSRDOMappings()
        {
            var od = _slaveParams.OD;
            _lSRDOsToSave = new List<SRDOObject>();
            _lSRDOsToDelete = new List<SRDOObject>();

            _srdoInfo = new SRDOInfo(od);

            var conllst = _srdoInfo.lSRDOList.ToList().FindAll(item => item.Value.eOwner == ObjectOwner.SafeIORange);

            var txSRDOs = conllst.FindAll(item => item.Value.AllowedInformationDirection == InformationDirection.TX).Select(item => item.Value).ToList();
            txSRDOs.ForEach(item => _srdoInfo.lSRDOList.Remove(item.uiIndex));
            txSRDOs.ForEach(srdoObj => srdoObj.lMappings.Clear());
            GenerateSRDOs(IORangeEnum.Input, txSRDOs);
            // GenerateSRDOs removes each reused SRDO from txSRDOs, so only the unused ones are
            // marked for deletion here.
            _lSRDOsToDelete.AddRange(txSRDOs);

            var rxSRDOs = conllst.FindAll(item => item.Value.AllowedInformationDirection == InformationDirection.RX).Select(item => item.Value).ToList();
            rxSRDOs.ForEach(item => _srdoInfo.lSRDOList.Remove(item.uiIndex));
            rxSRDOs.ForEach(srdoObj => srdoObj.lMappings.Clear());
            GenerateSRDOs(IORangeEnum.Output, rxSRDOs);
            _lSRDOsToDelete.AddRange(rxSRDOs);
        }

        /// <summary>
        /// Packs the elements of all ranges of one type, in list order, into SRDOs. An SRDO carries
        /// over from one range to the next unless a range forces a new telegram.
        /// </summary>
        private void GenerateSRDOs(IORangeEnum eRangeType, List<SRDOObject> lPreviousSRDOs)
        {
            SRDOObject curSrdo = null;

            foreach (var item in IoRanges)
            {
                if (item.IOType != eRangeType)
                    continue;

                if (item.bForceNewTelegram)
                    curSrdo = null;

                // When the plain and inverse objects share an index, they are the same array and
                // their subindices alternate.
                var bInverseMapping = item.uiIndex == item.uiInverseIndex;
                // The element's size in bytes decides packing; the mapping bit size is eight times
                // this value.
                var uiDataLength = CompilerHelper.GetSizeOfDataType(item.stDatatype);

                // Subindices restart at 1 for each range, matching the arrays that SaveObjects
                // creates for it.
                byte mappingEntryIndex = 1;
                byte inverseMappingEntryIndex = 1;

                for (int i = 0; i < item.nCount; i++)
                {
                    if (curSrdo != null)
                    {
                        // An element opens a new SRDO when fewer than its size in bytes are left
                        // of 8. Example: uiByteSize 7 leaves 1 byte, so a 2-byte element starts a
                        // new SRDO.
                        var srdoLength = 8 - curSrdo.uiByteSize;

                        if (srdoLength < uiDataLength)
                            curSrdo = null;
                    }

                    if (curSrdo == null)
                    {
                        // Pooled SRDOs of the same direction are reused in pool order before any
                        // new index is allocated.
                        if (lPreviousSRDOs.Count > 0)
                        {
                            curSrdo = lPreviousSRDOs[0];
                            lPreviousSRDOs.Remove(curSrdo);
                        }
                        else
                        {
                            var uiNextIdx = _srdoInfo.GetNextFreeSRDOIdx();
                            curSrdo = new SRDOObject { uiIndex = uiNextIdx };
                            curSrdo.SetDefaultSettings(_slaveParams.Database);
                            curSrdo.eOwner = ObjectOwner.SafeIORange;
                            // A new SRDO takes its direction from the range, Input giving TX and
                            // Output giving RX, with SCT refresh time 50 for RX and 25 for TX.
                            curSrdo.InformationDirection = item.IOType == IORangeEnum.Input ? InformationDirection.TX : InformationDirection.RX;
                            curSrdo.AllowedInformationDirection = curSrdo.InformationDirection;
                            curSrdo.RefreshTimeSCT = (ushort)((curSrdo.InformationDirection == InformationDirection.RX) ? 50 : 25);
                        }

                        // Both reused and new SRDOs are registered again in _srdoInfo and queued
                        // for SaveToOD.
                        _srdoInfo.lSRDOList.Add(curSrdo.uiIndex, curSrdo);
                        _lSRDOsToSave.Add(curSrdo);
                    }

                    var srdoMapping = new SRDOMapping(curSrdo);

                    var plainObjectEntry = new PDOMappingEntry
                    {
                        eOwner = ObjectOwner.SafeIORange,
                        uiMappedIndex = item.uiIndex,
                        byMappedSubIdx = mappingEntryIndex++,
                        byBitSize = (byte)(uiDataLength * 8)
                    };

                    // Example with a shared index: the first element maps plain to subindex 1 and
                    // inverse to 2, the second maps 3 and 4. With separate indices, both run 1, 2,
                    // 3 and so on.
                    if (bInverseMapping)
                    {
                        //important mapping entries need to be alternating
                        inverseMappingEntryIndex = mappingEntryIndex;
                        mappingEntryIndex++;
                    }

                    // The inverse entry keeps the owner and bit size of the plain entry and
                    // changes only its index and subindex. If Clone does not yield a
                    // PDOMappingEntry, the inverse mapping stays null.
                    var inversePlainObjectEntry = plainObjectEntry.Clone() as PDOMappingEntry;
                    if (inversePlainObjectEntry != null)
                    {
                        inversePlainObjectEntry.uiMappedIndex = item.uiInverseIndex;
                        inversePlainObjectEntry.byMappedSubIdx = inverseMappingEntryIndex++;
                    }

                    srdoMapping.MappingPlainObject = plainObjectEntry;
                    srdoMapping.MappingInverseObject = inversePlainObjectEntry;

                    curSrdo.lMappings.Add(srdoMapping);
                }
            }
        }

        /// <summary>
        /// Removes every range-owned object at index 0x2000 or above. Then, for each range, it
        /// recreates an ARRAY whose subindex 0 is the entry count, plus a second ARRAY when the
        /// inverse index differs.
        /// </summary>
        private void SaveObjects()
        {
            var od = _slaveParams.OD;

            //Delete all io range objects
            var lDeleteObjs = new List<IODObject>();
            // Objects are collected first and removed afterwards, so the dictionary is not changed
            // while it is being enumerated.
            foreach (var it in od)
            {
                if ((it.Owner == ObjectOwner.SafeIORange) && (it.Index >= 0x2000))
                    lDeleteObjs.Add(it);
            }
            foreach (var od1 in lDeleteObjs)
            {
                od.RemoveObject(od1.Index);
            }

            foreach (var item in IoRanges)
            {
                //Add Object for range
                var structSafeIORangeObj = od.AddStructuredObject(item.stRangeName, item.uiIndex, ObjectTypes.ARRAY, ObjectOwner.SafeIORange);
                var numSafeIORangeObj = structSafeIORangeObj.SubObjectList.AddSubObject(0x00, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_CONST);

                IStructuredObject structSafeIORangeObjInverse = null;
                // Separate arrays each hold nCount entries. A shared array holds both, so nCount 4
                // gives a count of 8.
                if (item.uiIndex != item.uiInverseIndex)
                {
                    structSafeIORangeObjInverse = od.AddStructuredObject("Inverse " + item.stRangeName, item.uiInverseIndex, ObjectTypes.ARRAY, ObjectOwner.SafeIORange);
                    structSafeIORangeObjInverse.SubObjectList.AddSubObject(0x00, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_CONST).
                        DefaultValue = EDSHelper.ConvertStringAsHex((uint)item.nCount, 2);
                    numSafeIORangeObj.DefaultValue = EDSHelper.ConvertStringAsHex((uint)item.nCount, 2);
                }
                else
                {
                    numSafeIORangeObj.DefaultValue = EDSHelper.ConvertStringAsHex((uint)(item.nCount * 2), 2);
                    structSafeIORangeObjInverse = structSafeIORangeObj;
                }

                DataTypes dt;
                ulong defaultValue;
                ulong additionalBits;

                ConfigHelper.GetDataType(item.stDatatype, out dt, out defaultValue, out additionalBits);

                var ioSection = new IoChannelSection();

                //Create IoSection
                var name = new System.Text.StringBuilder("Safe ");
                // Example: an Input range at 0x2100 named Valves gives the section "Safe Tx
                // IoRange 16#2100: Valves".
                if (item.IOType == IORangeEnum.Input)
                    name.Append("Tx ");
                else
                    name.Append("Rx ");
                name.Append($"IoRange 16#{item.uiIndex.ToString("X")}: {item.stRangeName}");
                ioSection.Name = name.ToString();
                ioSection.Description = $"16#{item.uiIndex.ToString("X")}";

                AccessTypes access;

                // The access applies to both plain and inverse entries: read-only for Input
                // ranges, read-write for Output ranges.
                if (item.IOType == IORangeEnum.Input)
                    access = AccessTypes.ACCESS_RO;
                else
                    access = AccessTypes.ACCESS_RW;

                byte indexSafeIORange = 1;
                byte indexSafeIORangeInverse = 1;
                //Create Channels and sub indices
                for (var i = 0; i < item.nCount; i++)
                {
                    //SafeIORange
                    var uiNr = $"{item.stRangeName}_{i + 1}";
                    var safeIORangeObj = structSafeIORangeObj.SubObjectList.AddSubObject(indexSafeIORange, uiNr, ObjectTypes.VAR, dt, access);
                    // Only plain entries get an I/O channel, of the opposite kind to the range, so
                    // an Input range gets an Output channel. All of them share one section.
                    safeIORangeObj.CreateDefaultIoChannel(item.IOType == IORangeEnum.Input ? ChannelType.Output : ChannelType.Input, true);
                    safeIORangeObj.IoChannelDescription.Section = ioSection;
                    indexSafeIORange++;

                    // This is the same alternating subindex layout that GenerateSRDOs uses for
                    // mappings, so the mapped subindices exist in the array.
                    if (item.uiIndex == item.uiInverseIndex)
                    {
                        indexSafeIORangeInverse = indexSafeIORange;
                        indexSafeIORange++;
                    }

                    //SafeIORangeInverse
                    structSafeIORangeObjInverse.SubObjectList.AddSubObject(indexSafeIORangeInverse, "Inverse_" + uiNr, ObjectTypes.VAR, dt, access);
                    indexSafeIORangeInverse++;
                }
            }
        }

        private void SaveToOD()
        {
            // Unused SRDOs are deleted before the rebuilt ones are saved, and both lists are
            // emptied afterwards.
            _lSRDOsToDelete.ForEach(srdo => srdo.DeleteSRDO(_slaveParams.OD));
            _lSRDOsToDelete.Clear();

            _lSRDOsToSave.ForEach(srdo => srdo.SaveToOD(_slaveParams.OD, _slaveParams.Database));
            _lSRDOsToSave.Clear();

            // The valid and CRC objects are refreshed after the SRDOs are saved, and the range
            // objects are rebuilt last.
            _srdoInfo.UpdateConfigValidObject(_slaveParams.Database);
            _srdoInfo.UpdateCRCObject();
            SaveObjects();
        }
        #endregion
    }
}
