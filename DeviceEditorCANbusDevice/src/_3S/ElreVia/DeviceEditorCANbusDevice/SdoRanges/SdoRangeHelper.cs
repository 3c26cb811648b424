/*
 * Keeps the SDO parameter ranges of a CAN slave, each with a name, data type, count, object
 * dictionary index and access. Readable ranges live in the connector's host parameters from the
 * read start id upward, writeable ranges from the write start id upward. ReadConfig rebuilds the
 * list from both blocks. SaveConfig writes the same list twice: first into the object dictionary
 * as ARRAY objects whose sub-objects are I/O channels, then back into the two host parameter
 * blocks. CheckObjectExisting matches list entries by index only.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.SdoRanges
{
    using System;
    using System.Collections.Generic;
    using PELTELOR.ElreVia.Core.LanguageModel;
    using PELTELOR.ElreVia.DeviceObject;
    using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

    public partial class SdoRangeHelper
    {
        /// <summary>
        /// These are the slave parameters whose object dictionary SaveToOD rebuilds.
        /// </summary>
        private CANSlaveParameter _slaveParams;

        public SdoRangeHelper(CANSlaveParameter slaveParams)
        {
            _slaveParams = slaveParams;
            // The list starts empty, so CheckObjectExisting and SaveConfig work before any
            // ReadConfig.
            SDORanges = new List<SDOParameter>();
        }

        public bool CheckObjectExisting(uint uiIndex)
        {
            // Matches on uiIndex only, and returns false if SDORanges has been set to null.
            return SDORanges?.Exists(item => item.uiIndex == uiIndex) ?? false;
        }

        public List<SDOParameter> SDORanges { get; set; }

        public void ReadConfig(IConnector con)
        {
            // Clearing first keeps a repeated ReadConfig from adding the same ranges twice.
            SDORanges.Clear();
            // Pass 0 reads the readable block and pass 1 reads the writeable block.
            for (uint iCount = 0; iCount < 2; iCount++)
            {
                IParameter param = null;
                long iStart;
                bool bRead;
                if (iCount == 0)
                {
                    iStart = CANConstants.CAN_DEVICE_READPARAMRANGESTARTID;
                    bRead = true;
                }
                else
                {
                    iStart = CANConstants.CAN_DEVICE_WRITEPARAMRANGESTARTID;
                    bRead = false;
                }

                // Ids are read one after another and the scan stops at the first missing id, with
                // at most 32768 ranges per block. For example, parameters at start, start+1 and
                // start+3 give only two ranges.
                for (long iRangeCount = iStart; iRangeCount < iStart + 32768L; iRangeCount++)
                {
                    param = con.HostParameterSet.GetParameter(iRangeCount);
                    if (param == null)
                    {
                        break;
                    }
                    var sdoParam = new SDOParameter();
                    // A missing sub-element leaves that member of SDOParameter at its default.
                    if (param.SubElements.Contains("RangeName"))
                    {
                        sdoParam.stRangeName = CANSlaveParameter.conFromIEC.GetSingleByteString(param.SubElements["RangeName"].Value);
                    }
                    if (param.SubElements.Contains("DataType"))
                    {
                        sdoParam.stDatatype = CANSlaveParameter.conFromIEC.GetSingleByteString(param.SubElements["DataType"].Value);
                    }
                    object oValue;
                    TypeClass type;
                    if (param.SubElements.Contains("Count"))
                    {
                        // GetInteger returns the value boxed. Convert.ToInt32 throws
                        // OverflowException if the value does not fit an int.
                        CANSlaveParameter.conFromIEC.GetInteger(param.SubElements["Count"].Value, out oValue, out type);
                        sdoParam.nCount = Convert.ToInt32(oValue);
                    }
                    if (param.SubElements.Contains("ODIndex"))
                    {
                        CANSlaveParameter.conFromIEC.GetInteger(param.SubElements["ODIndex"].Value, out oValue, out type);
                        sdoParam.uiIndex = Convert.ToUInt32(oValue);
                    }
                    // Access is decided by the block the parameter came from, not by any stored
                    // member.
                    if (bRead == true)
                    {
                        sdoParam.accessType = SDOAccessType.Readable;
                    }
                    else
                    {
                        sdoParam.accessType = SDOAccessType.Writeable;
                    }
                    SDORanges.Add(sdoParam);
                }
            }
        }

        public void SaveConfig(IConnector conToModify)
        {
            // Both steps read the same SDORanges list, first into the object dictionary and then
            // into the connector.
            SaveToOD();
            SaveToConnector(conToModify);
        }

        /// <summary>
        /// Replaces every SDO-range object at index 0x2000 or above with one ARRAY object per
        /// range. Sub-index 0 holds the count, and sub-indexes 1..Count are I/O channels.
        /// </summary>
        /// <summary>
        /// Writes the ranges into the connector's host parameters as ReadConfig reads them: the
        /// readable ranges one a parameter from the read start id, the writeable ones from the
        /// write start id; the parameters of ranges no longer there are removed.
        /// </summary>
        private void SaveToConnector(IConnector conToModify)
        {
            // Pass 0 writes readable ranges from the read start id, and pass 1 writes writeable
            // ranges from the write start id.
            for (int nType = 0; nType < 2; nType++)
            {
                long lId = nType == 0 ? CANConstants.CAN_DEVICE_READPARAMRANGESTARTID : CANConstants.CAN_DEVICE_WRITEPARAMRANGESTARTID;
                SDOAccessType eAccess = nType == 0 ? SDOAccessType.Readable : SDOAccessType.Writeable;
                // Removes the existing parameters one after another from the start id until the
                // first missing one. This is the same stretch ReadConfig would read.
                for (long i = lId; i < lId + 32768L && conToModify.HostParameterSet.Contains(i); i++)
                    conToModify.HostParameterSet.RemoveParameter(i);
                foreach (SDOParameter sdoParam in SDORanges)
                {
                    if (sdoParam.accessType != eAccess)
                        continue;
                    // lId++ gives the ranges of one access type consecutive ids in list order.
                    // Three readable ranges get start, start+1 and start+2, even if a writeable
                    // range sits between them in the list.
                    IParameter param = conToModify.HostParameterSet.AddParameter(lId++, sdoParam.stRangeName, AccessRight.Read, AccessRight.ReadWrite, ChannelType.None, CANConfigTypes.PARAMRANGE_TYPE);
                    // A null name or data type is stored as an empty string.
                    ParameterHelper.SetMember(param, CANConfigTypes.STRUCT_PARAMETERRANGE_RANGENAME, CANSlaveParameter.convToIEC.GetSingleByteString(sdoParam.stRangeName ?? string.Empty));
                    ParameterHelper.SetMember(param, CANConfigTypes.STRUCT_PARAMETERRANGE_DATATYPE, CANSlaveParameter.convToIEC.GetSingleByteString(sdoParam.stDatatype ?? string.Empty));
                    // The count is stored as an INT and the object dictionary index as a UINT.
                    ParameterHelper.SetMember(param, CANConfigTypes.STRUCT_PARAMETERRANGE_COUNT, CANSlaveParameter.convToIEC.GetInteger(sdoParam.nCount, TypeClass.INT));
                    ParameterHelper.SetMember(param, CANConfigTypes.STRUCT_PARAMETERRANGE_ODINDEX, CANSlaveParameter.convToIEC.GetInteger(sdoParam.uiIndex, TypeClass.UINT));
                }
            }
        }

        private void SaveToOD()
        {
            CANObjectDictionary od = _slaveParams.OD;

            // remove ODObjects with Owner = ObjectOwner.SDORange and Index from 0x2000 upward
            List<IODObject> odObjToRemove = new List<IODObject>();
            // Matching objects are collected first and removed afterwards, so od is not changed
            // while it is being enumerated.
            foreach (IODObject od_item in od)
            {
                // Objects owned by anything else, and SDO-range objects below 0x2000, are kept.
                if (od_item.Owner == ObjectOwner.SDORange && od_item.Index >= 0x2000)
                {
                    odObjToRemove.Add(od_item);
                }
            }

            foreach (IODObject removeItem in odObjToRemove)
            {
                od.RemoveObject(removeItem.Index);
            }

            // add new SDO objects
            foreach (SDOParameter sdoParam in SDORanges)
            {
                DataTypes enumDt;
                ulong ulSize;
                ulong ulOffset;

                IStructuredObject sdoRangeObject = od.AddStructuredObject(sdoParam.stRangeName, sdoParam.uiIndex, ObjectTypes.ARRAY, ObjectOwner.SDORange);

                // Sub-index 0 is a constant UNSIGNED8 whose default value is the range's count in
                // hex.
                ISimpleObject subObject = sdoRangeObject.SubObjectList.AddSubObject(0, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_CONST);
                subObject.DefaultValue = EDSHelper.ConvertStringAsHex((uint)sdoParam.nCount, 2);

                // Maps the range's type name to the object dictionary data type used for every
                // channel below.
                ConfigHelper.GetDataType(sdoParam.stDatatype, out enumDt, out ulSize, out ulOffset);

                // All channels of a range share this section. A readable range named Temp at
                // 0x2100 gets the name "RO SDORange 16#2100: Temp" and the description "16#2100".
                var section = new IoChannelSection
                {
                    Name = (sdoParam.accessType == SDOAccessType.Readable ? "RO " : "R/W ") + "SDORange 16#" + sdoParam.uiIndex.ToString("X") + ": " + sdoParam.stRangeName,
                    Description = "16#" + sdoParam.uiIndex.ToString("X")
                };

                AccessTypes access = sdoParam.accessType == SDOAccessType.Readable ? AccessTypes.ACCESS_RO : AccessTypes.ACCESS_RW;

                // Channels take sub-indexes 1 to nCount. A count of 0 or less adds only sub-index
                // 0.
                for (int i = 0; i < sdoParam.nCount; i++)
                {
                    // Sub-objects are named after the range plus the sub-index, so the first
                    // channel of Temp is "Temp_1".
                    subObject = sdoRangeObject.SubObjectList.AddSubObject((uint)(i + 1), sdoParam.stRangeName + "_" + (i + 1), ObjectTypes.VAR, enumDt, access);
                    subObject.PDOMapping = false;
                    // Readable ranges become input channels and writeable ranges become output
                    // channels.
                    if (sdoParam.accessType == SDOAccessType.Readable)
                    {
                        subObject.IoChannelDescription.IOChannelType = ChannelType.Input;
                    }
                    else
                    {
                        subObject.IoChannelDescription.IOChannelType = ChannelType.Output;
                    }
                    // The channel type takes the std prefix, so INT becomes "std:INT".
                    subObject.IoChannelDescription.stDataType = "std:" + sdoParam.stDatatype;
                    subObject.IoChannelDescription.Section = section;
                    // Gives index and sub-index in hex, so the tenth channel at 0x2100 reads
                    // "16#2100:16#A".
                    subObject.IoChannelDescription.stDescription = "16#" + sdoParam.uiIndex.ToString("X") + ":16#" + (i + 1).ToString("X");
                    subObject.IoChannelDescription.stName = subObject.ParameterName;
                }
            }
        }
    }
}
