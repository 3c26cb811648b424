/*
 * Moves a simple CAN slave's settings between the connector's host parameter set and a
 * CANSlaveParameter object, in both directions. ReadConfig parses the node number, the names, the
 * identity numbers and the I/O and SDO range lists from numbered parameters, builds the object
 * dictionary from them and only then calls ReadVariableMapping, which looks entries up in that
 * dictionary. SaveConfig writes the same values back and rebuilds the range parameters. It then
 * packs the I/O range entries into input and output PDOs through CreatePDOMapping, hands those to
 * IoRangeParamHelper, and creates one channel parameter per SDO range entry. Per-entry channel
 * parameters in both directions use the id 0x10000000 + index*4096 + subindex*16 + 1.
 */
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety;
using PELTELOR.ElreVia.DeviceObject;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.OldImplementation
{
    /// <summary>
    /// Every member is static and no field is kept, so each call works only on the connector and
    /// parameter object passed in.
    /// </summary>
    public class ConfigHelperSimpleSlave
    {
        public static void ReadConfig(IConnector con, CANSlaveParameter SlaveParameter)
        {
            // This converter is used only to turn the all-PDOs-enabled value into a boolean near
            // the end.
            IConverterFromIEC converter = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
            IParameter parameter;
            SlaveInfo info;
            if (con.HostParameterSet.Contains(CANConstantsOld.CAN_DEVICE_NODEID))
            {
                parameter = con.HostParameterSet.GetParameter(CANConstantsOld.CAN_DEVICE_NODEID);
                uint numOut;
                // When the value does not parse as an unsigned number, uiNodeID keeps whatever it
                // held before. The access right below is still read, even for an empty value.
                if (!String.IsNullOrEmpty(parameter.Value) &&
                   uint.TryParse(parameter.Value, out numOut))
                {
                    SlaveParameter.uiNodeID = numOut;
                }
                SlaveParameter.nodeIdAccess = parameter.GetAccessRight(false);
            }
            if (con.HostParameterSet.Contains(CANConstantsOld.CAN_DEVICE_VENDORDNAME))
            {
                parameter = con.HostParameterSet.GetParameter(CANConstantsOld.CAN_DEVICE_VENDORDNAME);
                if (!String.IsNullOrEmpty(parameter.Value))
                {
                    // Single quotes are stripped, so a stored literal such as 'abc' becomes abc.
                    // SaveConfig writes names back through GetSingleByteString.
                    SlaveParameter.stVendorName = parameter.Value.Replace("'", "");
                }
                SlaveParameter.vendorNameAccess = parameter.GetAccessRight(false);
            }
            if (con.HostParameterSet.Contains(CANConstantsOld.CAN_DEVICE_PRODUCTNAME))
            {
                parameter = con.HostParameterSet.GetParameter(CANConstantsOld.CAN_DEVICE_PRODUCTNAME);
                if (!String.IsNullOrEmpty(parameter.Value))
                {
                    SlaveParameter.stProductName = parameter.Value.Replace("'", "");
                }
                SlaveParameter.ProductNameAccess = parameter.GetAccessRight(false);
            }
            // Vendor, product and revision numbers go into this local SlaveInfo, not into
            // SlaveParameter. They reach the result only through CreateObjectDictionary below.
            info = new SlaveInfo();
            if (con.HostParameterSet.Contains(CANConstantsOld.CAN_DEVICE_VENDORDID))
            {
                parameter = con.HostParameterSet.GetParameter(CANConstantsOld.CAN_DEVICE_VENDORDID);
                if (!String.IsNullOrEmpty(parameter.Value))
                {
                    // uint.TryParse sets the field to 0 when the text is not a valid unsigned
                    // number, so a malformed value reads as 0 rather than failing.
                    uint.TryParse(parameter.Value, out info.uiVendorNumber);
                }
                SlaveParameter.VendorNumberAccess = parameter.GetAccessRight(false);
            }
            if (con.HostParameterSet.Contains(CANConstantsOld.CAN_DEVICE_PRODUCTNUMBER))
            {
                parameter = con.HostParameterSet.GetParameter(CANConstantsOld.CAN_DEVICE_PRODUCTNUMBER);
                if (!String.IsNullOrEmpty(parameter.Value))
                {
                    uint.TryParse(parameter.Value, out info.uiProductNumber);
                }
                SlaveParameter.ProductNumberAccess = parameter.GetAccessRight(false);
            }
            if (con.HostParameterSet.Contains(CANConstantsOld.CAN_DEVICE_REVISIONNUMBER))
            {
                parameter = con.HostParameterSet.GetParameter(CANConstantsOld.CAN_DEVICE_REVISIONNUMBER);
                if (!String.IsNullOrEmpty(parameter.Value))
                {
                    uint.TryParse(parameter.Value, out info.uiRevisionNumber);
                }
                SlaveParameter.RevisionNumberAccess = parameter.GetAccessRight(false);
            }
            // The list is cleared first so repeated reads do not pile up ranges. If the count
            // parameter is missing or empty, the list stays empty.
            SlaveParameter.IoRangeMgr.IoRanges.Clear();
            if (con.HostParameterSet.Contains(CANConstantsOld.CAN_DEVICE_NUMBER_IO_RANGES))
            {
                parameter = con.HostParameterSet.GetParameter(CANConstantsOld.CAN_DEVICE_NUMBER_IO_RANGES);
                if (!String.IsNullOrEmpty(parameter.Value))
                {
                    uint iRanges;
                    // An unparsable count leaves iRanges at 0, and the loop below is skipped.
                    uint.TryParse(parameter.Value, out iRanges);
                    for (uint i = 0; i < iRanges; i++)
                    {
                        IParameter p0 = null;
                        // Range i lives at start id + i, so a count of 3 reads start, start+1 and
                        // start+2. An absent id is skipped, which leaves the list shorter than the
                        // count and shifts later ranges down.
                        long lID = CANConstantsOld.CAN_DEVICE_IORANGESTARTID + i;
                        if (con.HostParameterSet.Contains(lID))
                        {
                            p0 = con.HostParameterSet.GetParameter(lID);
                        }
                        if (p0 != null)
                        {
                            PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges.IoRange ioRange = new PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges.IoRange();
                            // Each struct member is optional. A missing member leaves that field
                            // of the new IoRange at its default.
                            if (p0.SubElements.Contains(CANConstantsOld.STRUCT_IORANGE_RANGENAME))
                            {
                                ioRange.stRangeName = p0.SubElements[CANConstantsOld.STRUCT_IORANGE_RANGENAME].Value.Replace("'", "");
                            }
                            if (p0.SubElements.Contains(CANConstantsOld.STRUCT_IORANGE_DATATYPE))
                            {
                                ioRange.stDatatype = p0.SubElements[CANConstantsOld.STRUCT_IORANGE_DATATYPE].Value.Replace("'", "");
                            }
                            if (p0.SubElements.Contains(CANConstantsOld.STRUCT_IORANGE_COUNT))
                            {
                                int.TryParse(p0.SubElements[CANConstantsOld.STRUCT_IORANGE_COUNT].Value, out ioRange.nCount);
                            }
                            if (p0.SubElements.Contains(CANConstantsOld.STRUCT_IORANGE_IOTYPE))
                            {
                                int iType;
                                // A value that does not parse gives 0, and that 0 is cast to the
                                // enum as it is.
                                int.TryParse(p0.SubElements[CANConstantsOld.STRUCT_IORANGE_IOTYPE].Value, out iType);
                                ioRange.IOType = (PELTELOR.ElreVia.DeviceEditorCANbusDevice.IORangeEnum)iType;
                            }
                            if (p0.SubElements.Contains(CANConstantsOld.STRUCT_IORANGE_FORCENEWPDO))
                            {
                                // Boolean.TryParse accepts "True" or "False" in any case, which is
                                // what SaveConfig writes. Anything else gives false.
                                Boolean.TryParse(p0.SubElements[CANConstantsOld.STRUCT_IORANGE_FORCENEWPDO].Value, out ioRange.bForceNewTelegram);
                            }

                            SlaveParameter.IoRangeMgr.IoRanges.Add(ioRange);
                        }
                    }
                }
            }
            
            // SDO ranges follow the same pattern as the I/O ranges: clear, read the count, then
            // take consecutive ids from their own start id, skipping absent ones.
            SlaveParameter.SdoRangeMgr.SDORanges.Clear();
            if (con.HostParameterSet.Contains(CANConstantsOld.CAN_DEVICE_NUMBER_PARAMRANGES))
            {
                parameter = con.HostParameterSet.GetParameter(CANConstantsOld.CAN_DEVICE_NUMBER_PARAMRANGES);
                if (!String.IsNullOrEmpty(parameter.Value))
                {
                    uint uiParamRanges;
                    uint.TryParse(parameter.Value, out uiParamRanges);
                    for (uint i = 0; i < uiParamRanges; i++)
                    {
                        IParameter p0 = null;
                        long lID = CANConstantsOld.CAN_DEVICE_PARAMRANGESTARTID + i;
                        if (con.HostParameterSet.Contains(lID))
                        {
                            p0 = con.HostParameterSet.GetParameter(lID);
                        }
                        if (p0 != null)
                        {
                            SDOParameter sdoParam = new SDOParameter();
                            if (p0.SubElements.Contains(CANConstantsOld.STRUCT_PARAMETERRANGE_RANGENAME))
                            {
                                sdoParam.stRangeName = p0.SubElements[CANConstantsOld.STRUCT_PARAMETERRANGE_RANGENAME].Value.Replace("'", "");

                            }
                            if (p0.SubElements.Contains(CANConstantsOld.STRUCT_PARAMETERRANGE_DATATYPE))
                            {
                                sdoParam.stDatatype = p0.SubElements[CANConstantsOld.STRUCT_PARAMETERRANGE_DATATYPE].Value.Replace("'", "");
                            }
                            if (p0.SubElements.Contains(CANConstantsOld.STRUCT_PARAMETERRANGE_COUNT))
                            {
                                int.TryParse(p0.SubElements[CANConstantsOld.STRUCT_PARAMETERRANGE_COUNT].Value, out sdoParam.nCount);
                            }
                            if (p0.SubElements.Contains(CANConstantsOld.STRUCT_PARAMETERRANGE_ACCESSTYPE))
                            {
                                int iAccess;
                                int.TryParse(p0.SubElements[CANConstantsOld.STRUCT_PARAMETERRANGE_ACCESSTYPE].Value, out iAccess);
                                // As with the I/O type, an unparsable access value becomes 0
                                // before the cast.
                                sdoParam.accessType = (SDOAccessType)iAccess;
                            }
                            SlaveParameter.SdoRangeMgr.SDORanges.Add(sdoParam);
                        }
                    }
                }
            }
            // A missing parameter means all PDOs are enabled. A present but blank value leaves the
            // flag as SlaveInfo set it.
            if (con.HostParameterSet.Contains(CANConstantsOld.CAN_DEVICE_ALLPDOSENABLED))
            {
                parameter = con.HostParameterSet.GetParameter(CANConstantsOld.CAN_DEVICE_ALLPDOSENABLED);
                if (!String.IsNullOrWhiteSpace(parameter.Value))
                {
                    info.bAllPDOsEnabled = converter.GetBoolean(parameter.Value);
                }
            }
            else
            {
                info.bAllPDOsEnabled = true;
            }
            // The dictionary has to exist before ReadVariableMapping runs, because that method
            // walks its PDOs and SDO objects to attach channel descriptions.
            SlaveParameter.OD = SimpleSlaveODCreator.CreateObjectDictionary(info, SlaveParameter);
            ReadVariableMapping(con, ref SlaveParameter);
        }

        /// <summary>
        /// Writes the first configuration back as ReadConfig reads it: the node number and names,
        /// the I/O and SDO ranges one a parameter from their start ids with their numbers; then the
        /// PDOs of the I/O ranges with their channel parameters and the SDO ranges' channel
        /// parameters.
        /// </summary>
        public static void SaveConfig(IConnector con, CANSlaveParameter SlaveParameter)
        {
            // Builds the converter that turns names into IEC string literals; integers are written
            // with plain ToString.
            IConverterToIEC converter = APEnvironment.LanguageModelMgr.GetConverterToIEC(false, false, DisplayMode.Decimal);
            SetValue(con, CANConstantsOld.CAN_DEVICE_NODEID, SlaveParameter.uiNodeID.ToString());
            // A null name is written as an empty literal, never omitted. SetValue skips the write
            // when the parameter is absent.
            SetValue(con, CANConstantsOld.CAN_DEVICE_VENDORDNAME, converter.GetSingleByteString(SlaveParameter.stVendorName ?? string.Empty));
            SetValue(con, CANConstantsOld.CAN_DEVICE_PRODUCTNAME, converter.GetSingleByteString(SlaveParameter.stProductName ?? string.Empty));

            List<IoRange> liIoRange = SlaveParameter.IoRangeMgr.IoRanges;
            // The callback gets the position i, which matches the parameter id start + i.
            // ReadConfig therefore reads the ranges back in list order.
            ReplaceRanges(con, CANConstantsOld.CAN_DEVICE_NUMBER_IO_RANGES, CANConstantsOld.CAN_DEVICE_IORANGESTARTID, liIoRange.Count, CANConfigTypes.IORANGE_TYPE, (i, param) =>
            {
                ParameterHelper.SetMember(param, CANConstantsOld.STRUCT_IORANGE_RANGENAME, converter.GetSingleByteString(liIoRange[i].stRangeName ?? string.Empty));
                ParameterHelper.SetMember(param, CANConstantsOld.STRUCT_IORANGE_DATATYPE, converter.GetSingleByteString(liIoRange[i].stDatatype ?? string.Empty));
                ParameterHelper.SetMember(param, CANConstantsOld.STRUCT_IORANGE_COUNT, liIoRange[i].nCount.ToString());
                ParameterHelper.SetMember(param, CANConstantsOld.STRUCT_IORANGE_IOTYPE, ((int)liIoRange[i].IOType).ToString());
                // bool.ToString gives "True" or "False", which the Boolean.TryParse in ReadConfig
                // accepts.
                ParameterHelper.SetMember(param, CANConstantsOld.STRUCT_IORANGE_FORCENEWPDO, liIoRange[i].bForceNewTelegram.ToString());
            });
            List<SDOParameter> liSdoRange = SlaveParameter.SdoRangeMgr.SDORanges;
            ReplaceRanges(con, CANConstantsOld.CAN_DEVICE_NUMBER_PARAMRANGES, CANConstantsOld.CAN_DEVICE_PARAMRANGESTARTID, liSdoRange.Count, CANConfigTypes.PARAMRANGE_TYPE, (i, param) =>
            {
                ParameterHelper.SetMember(param, CANConstantsOld.STRUCT_PARAMETERRANGE_RANGENAME, converter.GetSingleByteString(liSdoRange[i].stRangeName ?? string.Empty));
                ParameterHelper.SetMember(param, CANConstantsOld.STRUCT_PARAMETERRANGE_DATATYPE, converter.GetSingleByteString(liSdoRange[i].stDatatype ?? string.Empty));
                ParameterHelper.SetMember(param, CANConstantsOld.STRUCT_PARAMETERRANGE_COUNT, liSdoRange[i].nCount.ToString());
                ParameterHelper.SetMember(param, CANConstantsOld.STRUCT_PARAMETERRANGE_ACCESSTYPE, ((int)liSdoRange[i].accessType).ToString());
            });

            // Mirrors ReadConfig: a missing parameter or a blank value counts as enabled, and
            // otherwise the stored text is converted.
            IParameter allPDOs = con.HostParameterSet.GetParameter(CANConstantsOld.CAN_DEVICE_ALLPDOSENABLED);
            bool bAllPDOsEnabled = allPDOs == null || string.IsNullOrWhiteSpace(allPDOs.Value) || APEnvironment.LanguageModelMgr.GetConverterFromIEC().GetBoolean(allPDOs.Value);
            ArrayList arPDOInputs, arPDOOutputs;
            // Besides building the PDO lists, CreatePDOMapping assigns uiIndex to every I/O range,
            // which the PDO entries depend on.
            CreatePDOMapping(bAllPDOsEnabled, SlaveParameter, out arPDOInputs, out arPDOOutputs);
            // Inputs are passed with true and outputs with false. Each group is saved to the
            // configuration before its I/O mapping is created.
            foreach (IoRangeParamHelper pdos in new[] { new IoRangeParamHelper(true, arPDOInputs), new IoRangeParamHelper(false, arPDOOutputs) })
            {
                pdos.SaveToConfig(con);
                pdos.CreateIOMapping(con);
            }
            // Each SDO range gets its channel parameters created or refreshed, and stale ones
            // beyond its count are removed.
            foreach (SDOParameter sdoParam in liSdoRange)
                CreateSdoMappingParameter(con, sdoParam);
        }

        /// <summary>
        /// Writes only to an existing parameter. A missing id is silently ignored and no parameter
        /// is created.
        /// </summary>
        private static void SetValue(IConnector con, long lId, string stValue)
        {
            IParameter parameter = con.HostParameterSet.GetParameter(lId);
            if (parameter != null)
                parameter.Value = stValue;
        }

        /// <summary>The ranges' parameters from lStartId anew, nCount of them, each filled by fill; their number at lCountId.</summary>
        private static void ReplaceRanges(IConnector con, long lCountId, long lStartId, int nCount, string stType, Action<int, IDataElement> fill)
        {
            // Removal stops at the first gap. With ids start..start+4 present, start+5 absent and
            // start+6 present, five are removed and start+6 stays.
            for (long lId = lStartId; con.HostParameterSet.Contains(lId); lId++)
                con.HostParameterSet.RemoveParameter(lId);
            // New parameters get contiguous ids from lStartId, so the next ReadConfig finds all of
            // them. The type string is used both as type and as name.
            for (int i = 0; i < nCount; i++)
                fill(i, con.HostParameterSet.AddParameter(lStartId + i, stType, AccessRight.Read, AccessRight.ReadWrite, ChannelType.None, stType));
            // The count is written last. An empty list writes "0" and leaves no range parameters.
            SetValue(con, lCountId, nCount.ToString());
        }

        /// <summary>
        /// Looks up stored channel descriptions for PDO-mapped objects and SDO range sub-objects of
        /// the current object dictionary. A description is assigned only when one is found, so
        /// existing ones otherwise stay.
        /// </summary>
        public static void ReadVariableMapping(IConnector con, ref CANSlaveParameter SlaveParameter)
        {
            PDOInfo pdoInfo = new PDOInfo(SlaveParameter.OD);
            // Pass 0 walks the receive PDO list and pass 1 the transmit list; both are handled the
            // same way.
            for (int i = 0; i < 2; i++)
            {
                SortedList<uint, PDOObject> lPDOList;
                if (i == 0)
                {
                    lPDOList = pdoInfo.lRxPDOList;
                }
                else
                {
                    lPDOList = pdoInfo.lTxPDOList;
                }
                foreach (KeyValuePair<uint, PDOObject> kvp in lPDOList)
                {
                    foreach (PDOMappingEntry pdomEntry in kvp.Value.lMappings)
                    {
                        // Example: a mapped object at index 0x3000, subindex 2 gives 0x10000000 +
                        // 0x3000000 + 0x20 + 1 = 0x13000021.
                        long uiParamId = ((long)(pdomEntry.PDOMappingObj.Index) << 12) + (pdomEntry.PDOMappingObj.SubIndex << 4) + 0x10000000L + 1;
                        IIoChannelDescription ioChannelDesc = ParameterHelper.ReadChannelDescription(con.HostParameterSet.GetParameter(uiParamId) as IParameter8);
                        if (ioChannelDesc != null)
                        {
                            pdomEntry.MappedObj.IoChannelDescription = ioChannelDesc;
                        }
                    }
                }
            }
            foreach (SDOParameter sdoParameter in SlaveParameter.SdoRangeMgr.SDORanges)
            {
                IODObject obj = SlaveParameter.OD.GetObject(sdoParameter.uiIndex);
                // Only structured objects are searched. A missing or simple object for the range
                // index is skipped.
                if (obj != null && obj is IStructuredObject)
                {
                    foreach (ISimpleObject subObjectItem in (obj as IStructuredObject).SubObjectList)
                    {
                        // Subindex 0 is passed over. Entry parameters start at subindex 1, as
                        // CreateSdoMappingParameter writes them at index + 1.
                        if (subObjectItem.SubIndex != 0)
                        {
                            // This is the same id as the shifted form above, since 4096 is a shift
                            // by 12 and 16 a shift by 4.
                            long uiParamId = 0x10000000u + (subObjectItem.Index * 4096) + (subObjectItem.SubIndex * 16) + 1;
                            IIoChannelDescription ioChannelDesc = ParameterHelper.ReadChannelDescription(con.HostParameterSet.GetParameter(uiParamId) as IParameter8);
                            if (ioChannelDesc != null)
                            {
                                subObjectItem.IoChannelDescription = ioChannelDesc;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Walks the I/O ranges in list order and gives each one the next index of its direction.
        /// It packs the range's entries into PDO entries of at most 64 bits, opening a new one when
        /// forced, when none is open, or when the next entry would not fit. It always returns true.
        /// </summary>
        public static bool CreatePDOMapping(bool bEnableAllPDOs, CANSlaveParameter SlaveParameter, out ArrayList arPDOInputs, out ArrayList arPDOOutputs)
        {
            arPDOInputs = new ArrayList();
            arPDOOutputs = new ArrayList();

            // Each range takes one index from its direction's counter, so two input ranges get
            // 0x3800 and 0x3801, and the first output range gets 0x3000.
            uint uiInputRangeIndex = 0x3800;
            uint uiOutputRangeIndex = 0x3000;
            // uiTxPdoIndex numbers PDOs built from Output ranges and uiRxPdoIndex those built from
            // Input ranges.
            uint uiTxPdoIndex = 0x1400;
            uint uiRxPdoIndex = 0x1800;

            uint uiNumberOfTxPDOs = 0;
            uint uiNumberOfRxPDOs = 0;

            // Each variable holds the open PDO of one direction. They stay open across ranges, so
            // consecutive ranges of one direction share a PDO unless a new one is forced.
            PDOEntry prevRXEntry = null;
            PDOEntry prevTXEntry = null;

            foreach (PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges.IoRange ioRange in SlaveParameter.IoRangeMgr.IoRanges)
            {
                // The range's flag applies only to its first entry, because the flag is reset once
                // a new PDO has been opened.
                bool bForceNewTelegram = ioRange.bForceNewTelegram;
                if (ioRange.IOType == PELTELOR.ElreVia.DeviceEditorCANbusDevice.IORangeEnum.Input)
                {
                    // Any IOType other than Input takes an output index here.
                    ioRange.uiIndex = uiInputRangeIndex++;
                }
                else
                {
                    ioRange.uiIndex = uiOutputRangeIndex++;
                }
                for (int j = 0; j < ioRange.nCount; j++)
                {
                    PDOMapping pdoMapEntry = new PDOMapping();
                    // Example: range "Temp" at index 0x3800 gives entries Temp_1, Temp_2, … with
                    // descriptions 16#3800sub001, 16#3800sub002 and mappings $(DeviceName)_Temp_1
                    // and so on.
                    pdoMapEntry.stName = ioRange.stRangeName + "_" + (j + 1).ToString();
                    pdoMapEntry.stIOMapping = "$(DeviceName)_" + pdoMapEntry.stName;
                    pdoMapEntry.stDescription = "16#" + ioRange.uiIndex.ToString("X") + "sub" + (j + 1).ToString().PadLeft(3, '0');
                    pdoMapEntry.stDataType = ioRange.stDatatype;
                    pdoMapEntry.uiIndex = ioRange.uiIndex;
                    pdoMapEntry.usSubIndex = (UInt16)(j + 1);
                    // The data type's size is multiplied by 8, so a 4-byte type gives a length of
                    // 32.
                    pdoMapEntry.uiLength = CompilerHelper.GetSizeOfDataType(ioRange.stDatatype) * 8;

                    uint uiMappingSize = 0;
                    if (ioRange.IOType == PELTELOR.ElreVia.DeviceEditorCANbusDevice.IORangeEnum.Output)
                    {
                        if (prevRXEntry != null)
                        {
                            uiMappingSize = prevRXEntry.GetMappingSize;
                        }
                    }
                    else if (ioRange.IOType == PELTELOR.ElreVia.DeviceEditorCANbusDevice.IORangeEnum.Input)
                    {
                        if (prevTXEntry != null)
                        {
                            uiMappingSize = prevTXEntry.GetMappingSize;
                        }
                    }
                    // The limit is 64. When the open PDO reports a mapping size of 48, a 32-bit
                    // entry gives 80, so a new PDO is forced; 32 + 32 = 64 still fits.
                    if (uiMappingSize + pdoMapEntry.uiLength > 8 * 8)
                    {
                        bForceNewTelegram = true;
                    }
                    // With no open PDO for this direction, one has to be opened before the entry
                    // can be added.
                    if (ioRange.IOType == PELTELOR.ElreVia.DeviceEditorCANbusDevice.IORangeEnum.Output && prevRXEntry == null)
                    {
                        bForceNewTelegram = true;
                    }
                    else if (ioRange.IOType == PELTELOR.ElreVia.DeviceEditorCANbusDevice.IORangeEnum.Input && prevTXEntry == null)
                    {
                        bForceNewTelegram = true;
                    }

                    if (bForceNewTelegram)
                    {
                        // Only the current range's direction is closed: its mapping count is
                        // recorded and it is appended to its result list. The other direction's
                        // open PDO stays open.
                        if (prevRXEntry != null && ioRange.IOType == PELTELOR.ElreVia.DeviceEditorCANbusDevice.IORangeEnum.Output)
                        {
                            prevRXEntry.uiNumberOfPdoMapping = (uint)prevRXEntry.pdomapping.Count;
                            arPDOOutputs.Add(prevRXEntry);
                            prevRXEntry = null;
                        }
                        if (prevTXEntry != null && ioRange.IOType == PELTELOR.ElreVia.DeviceEditorCANbusDevice.IORangeEnum.Input)
                        {
                            prevTXEntry.uiNumberOfPdoMapping = (uint)prevTXEntry.pdomapping.Count;
                            arPDOInputs.Add(prevTXEntry);
                            prevTXEntry = null;
                        }
                        bForceNewTelegram = false;


                        uint uiPDOObject = 0;
                        string stGenericCobID = String.Empty;
                        PDOEntry pdoEntry = new PDOEntry();
                        pdoEntry.pdodata = new PDOData();
                        if (ioRange.IOType == PELTELOR.ElreVia.DeviceEditorCANbusDevice.IORangeEnum.Output)
                        {
                            uiNumberOfTxPDOs++;
                            // The counter is read after incrementing. The first four PDOs use
                            // fixed bases plus the node id; with node 5, the second gives 0x305
                            // and "$NODEID+16#300".
                            switch (uiNumberOfTxPDOs)
                            {
                                case 1:
                                    uiPDOObject = 0x200 + SlaveParameter.uiNodeID;
                                    stGenericCobID = "$NODEID+16#200";
                                    break;
                                case 2:
                                    uiPDOObject = 0x300 + SlaveParameter.uiNodeID;
                                    stGenericCobID = "$NODEID+16#300";
                                    break;
                                case 3:
                                    uiPDOObject = 0x400 + SlaveParameter.uiNodeID;
                                    stGenericCobID = "$NODEID+16#400";
                                    break;
                                case 4:
                                    uiPDOObject = 0x500 + SlaveParameter.uiNodeID;
                                    stGenericCobID = "$NODEID+16#500";
                                    break;
                                default:
                                    // From the fifth PDO on, the base is raised by (Tx count − 4)
                                    // and by (Rx count − 4) wherever those exceed 4. For example,
                                    // the sixth output PDO with two input PDOs gives 0x680 + 2 =
                                    // 0x682, written as "16#682".
                                    if (bEnableAllPDOs)
                                    {
                                        uiPDOObject = 0x680;
                                    }
                                    else
                                    {
                                        uiPDOObject = 0x80000680; //Not used
                                    }
                                    if (uiNumberOfTxPDOs > 4)
                                    {
                                        uiPDOObject += uiNumberOfTxPDOs - 4;
                                    }
                                    if (uiNumberOfRxPDOs > 4)
                                    {
                                        uiPDOObject += uiNumberOfRxPDOs - 4;
                                    }
                                    stGenericCobID = "16#" + uiPDOObject.ToString("X");
                                    break;
                            }
                            pdoEntry.uiPDOIndex = uiTxPdoIndex++;
                        }
                        else
                        {
                            uiNumberOfRxPDOs++;
                            // Input ranges take the bases 0x180 through 0x480 plus the node id for
                            // their first four PDOs. The default case below adds both counters in
                            // the same way as above.
                            switch (uiNumberOfRxPDOs)
                            {
                                case 1:
                                    uiPDOObject = 0x180 + SlaveParameter.uiNodeID;
                                    stGenericCobID = "$NODEID+16#180";
                                    break;
                                case 2:
                                    uiPDOObject = 0x280 + SlaveParameter.uiNodeID;
                                    stGenericCobID = "$NODEID+16#280";
                                    break;
                                case 3:
                                    uiPDOObject = 0x380 + SlaveParameter.uiNodeID;
                                    stGenericCobID = "$NODEID+16#380";
                                    break;
                                case 4:
                                    uiPDOObject = 0x480 + SlaveParameter.uiNodeID;
                                    stGenericCobID = "$NODEID+16#480";
                                    break;
                                default:
                                    if (bEnableAllPDOs)
                                    {
                                        uiPDOObject = 0x680;
                                    }
                                    else
                                    {
                                        uiPDOObject = 0x80000680; //Not used
                                    }
                                    if (uiNumberOfTxPDOs > 4)
                                    {
                                        uiPDOObject += uiNumberOfTxPDOs - 4;
                                    }
                                    if (uiNumberOfRxPDOs > 4)
                                    {
                                        uiPDOObject += uiNumberOfRxPDOs - 4;
                                    }
                                    stGenericCobID = "16#" + uiPDOObject.ToString("X");
                                    break;
                            }
                            pdoEntry.uiPDOIndex = uiRxPdoIndex++;
                        }
                        // The generic COB-ID is wrapped in single quotes, so the first output PDO
                        // stores '$NODEID+16#200'.
                        pdoEntry.stDeviceName = SlaveParameter.stProductName;
                        pdoEntry.pdodata.usTransmissionType = 0xFE;
                        pdoEntry.pdodata.uiCobID = uiPDOObject;
                        pdoEntry.stGenericCobID = "'" + stGenericCobID + "'";

                        if (ioRange.IOType == PELTELOR.ElreVia.DeviceEditorCANbusDevice.IORangeEnum.Output)
                        {
                            prevRXEntry = pdoEntry;
                        }
                        else
                        {
                            prevTXEntry = pdoEntry;
                        }
                    }
                    // By this point a PDO is open for the range's direction, either kept from
                    // before or just created, so the entry always has a target.
                    if (ioRange.IOType == PELTELOR.ElreVia.DeviceEditorCANbusDevice.IORangeEnum.Output)
                    {
                        prevRXEntry.pdomapping.Add(pdoMapEntry);
                    }
                    else
                    {
                        prevTXEntry.pdomapping.Add(pdoMapEntry);
                    }
                }
            }
            // PDOs still open after the last range are closed here. A direction with no ranges
            // adds nothing to its list.
            if (prevRXEntry != null)
            {
                prevRXEntry.uiNumberOfPdoMapping = (uint)prevRXEntry.pdomapping.Count;
                arPDOOutputs.Add(prevRXEntry);
            }
            if (prevTXEntry != null)
            {
                prevTXEntry.uiNumberOfPdoMapping = (uint)prevTXEntry.pdomapping.Count;
                arPDOInputs.Add(prevTXEntry);
            }
            return true;
        }

        /// <summary>
        /// Creates or refreshes one channel parameter per entry of an SDO range, in a section named
        /// after its access and index, and removes any entry parameters of that index beyond its
        /// count. It returns at once when there is no connector.
        /// </summary>
        private static void CreateSdoMappingParameter(IConnector con, SDOParameter sdoParam)
        {
            if (con == null)
            {
                return;
            }
            IParameterSet2 parameterSet = null;
            IStringTable stringTable = null;
            IParameter parameter = null;
            // A failed cast is swallowed, which leaves parameterSet and stringTable null.
            try
            {
                parameterSet = (IParameterSet2)(con.HostParameterSet);
                stringTable = parameterSet.StringTable;
            }
            catch { }
            String stSection = String.Empty;
            if (sdoParam.accessType == SDOAccessType.Readable)
            {
                stSection = "SDORead ";
            }
            else
            {
                stSection = "SDOWrite ";
            }
            // Example: a readable range at index 0x2000 uses the section "SDORead 16#2000", and
            // any other access uses "SDOWrite 16#2000".
            stSection = stSection + "16#" + sdoParam.uiIndex.ToString("X");
            IParameterSection section = IoRangeParamHelper.GetOrCreateSection(parameterSet, null, stSection);
            ChannelType ct;
            // Readable ranges get Output channels and all others get Input channels.
            if (sdoParam.accessType == SDOAccessType.Readable)
            {
                ct = ChannelType.Output;
            }
            else
            {
                ct = ChannelType.Input;
            }
            String dataType = "std:" + sdoParam.stDatatype;
            int index = 0;
            for (; index < sdoParam.nCount; index++)
            {
                // The parameter sits at lID + 1, the same id ReadVariableMapping reads. Index
                // 0x2000 with entry 0 gives 0x12000010, and so uses 0x12000011.
                long lID = 0x10000000u + (sdoParam.uiIndex * 4096) + ((index + 1) * 16);
                parameter = null;
                if (con.HostParameterSet.Contains(lID + 1))
                {
                    parameter = con.HostParameterSet.GetParameter(lID + 1);
                    String baseType = String.Empty;
                    // If BaseType throws, baseType stays empty and only the visible name is
                    // compared below.
                    try
                    {
                        baseType = parameter.BaseType;
                        baseType = "std:" + baseType;
                    }
                    catch { }
                    // An existing parameter is kept only when its visible name equals the range
                    // name and its prefixed type matches. Otherwise it is removed and created
                    // again.
                    if (parameter.VisibleName != sdoParam.stRangeName
                        || (baseType != String.Empty && baseType != dataType)
                        )
                    {
                        con.HostParameterSet.RemoveParameter(lID + 1);
                        parameter = null;
                    }
                }
                if (parameter == null)
                {
                    try
                    {
                        // For range "P" at 0x2000, entry 0 gets the long description P_1, the
                        // subject 16#2000sub001 and the variable $(DeviceName)_P_1.
                        var element = sdoParam.stRangeName + "_" + (index + 1).ToString();
                        var elem = "$(DeviceName)_" + element;
                        var item = (index + 1).ToString();
                        String value = "16#" + sdoParam.uiIndex.ToString("X") + "sub" + item.PadLeft(3, '0');
                        IStringRef subject = stringTable.CreateStringRef(String.Empty, String.Empty, value);
                        IStringRef longDesc = stringTable.CreateStringRef(String.Empty, String.Empty, element);
                        parameter = parameterSet.AddParameter(lID + 1, longDesc, subject, AccessRight.Read, AccessRight.ReadWrite, ct, dataType, section);
                        if (parameter != null)
                        {
                            parameter.IoMapping.VariableMappings.AddMapping(elem, true);
                        }
                    }
                    catch { }
                }
            }
            // The remaining positions up to 255 cover subindices nCount+1 through 256. A count of
            // 3 removes any parameters for subindices 4 to 256 of this index.
            for (; index <= 255; index++)
            {
                long lID = 0x10000000u + (sdoParam.uiIndex * 4096) + ((index + 1) * 16) + 1;
                if (parameterSet.Contains(lID))
                {
                    parameterSet.RemoveParameter(lID);
                }
            }
        }
    }
}
