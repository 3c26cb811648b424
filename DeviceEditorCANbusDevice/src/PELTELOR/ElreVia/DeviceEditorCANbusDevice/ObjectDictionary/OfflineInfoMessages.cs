/*
 * Caches per-object and per-sub-object metadata of a CAN object dictionary (name, index,
 * sub-index, type, access, range, default, IEC variable, owner and flags) and moves it between the
 * dictionary, in-memory sorted lists and array parameters on a connector. The lists are filled
 * either from a live dictionary with LoadInfoFromOD or from the connector's host parameters with
 * LoadFromConfig, and SaveToConfig writes them back as two arrays of structs. The two lists are
 * the only shared state. Each load method replaces them, and they stay null after the
 * parameterless constructor until one of the loads has run. GetObjectOfflineInfo and
 * GetSubObjectOfflineInfo read them by index and sub-index.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceObject;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    //****************************************************************
    class ObjectOfflineInfo
    {
        public string stParameterName;
        /// <summary>
        /// Serves as the key in ODOfflineInfo.lObjectOfflineInfo.
        /// </summary>
        public UInt32 uiIndex;
        public ObjectTypes eObjectType;
        public ObjectOwner eObjectOwner;
        public ObjectFlags eObjectFlags;
    }

    //****************************************************************
    class SubObjectOfflineInfo
    {
        public string stParameterName;
        public UInt32 uiIndex;
        /// <summary>
        /// Holds 0 for objects whose source sub-index is -1.
        /// </summary>
        public byte bySubIndex;
        public bool bPDOMapping;
        public ObjectTypes eObjectType;
        public string stDefaultValue;
        public string stMinValue;
        public string stMaxValue;
        public string stIECVariable;
        public AccessTypes eAccessType;
        public ObjectOwner eObjectOwner;
        public ObjectFlags eObjectFlags;
    }

    //****************************************************************
    class ODOfflineInfo
    {
        /// <summary>
        /// Keyed by object index; because a SortedList stays ordered by key, saving writes objects
        /// in ascending index order.
        /// </summary>
        public SortedList<UInt32, ObjectOfflineInfo> lObjectOfflineInfo;
        /// <summary>
        /// The outer key is the object index and the inner key is the sub-index; simple objects
        /// without a sub-index sit under sub-index 0.
        /// </summary>
        public SortedList<UInt32, SortedList<byte, SubObjectOfflineInfo>> lSubObjectOfflineInfo;

        /// <summary>
        /// Decodes IEC literal strings held in parameter values back into numbers, booleans and
        /// strings during loading.
        /// </summary>
        private IConverterFromIEC _convFromIEC = ((ILanguageModelManager21)APEnvironment.LanguageModelMgr).GetConverterFromIEC();

        /// <summary>
        /// Encodes values as IEC literals for saving; the converter is requested with hexadecimal
        /// display, which affects how integers are written.
        /// </summary>
        private IConverterToIEC3 _convToIEC = ((ILanguageModelManager21)APEnvironment.LanguageModelMgr).GetConverterToIEC(true, true, DisplayMode.Hexadecimal) as IConverterToIEC3;

        /// <summary>
        /// Leaves both lists null, so LoadInfoFromOD or LoadFromConfig must run before saving or
        /// lookups.
        /// </summary>
        public ODOfflineInfo()
        {
        }

        public ODOfflineInfo(IConnector con)
        {
            LoadFromConfig(con);
        }

        /// <summary>
        /// Rebuilds both lists from the dictionary. A structured object adds one entry to the
        /// object list and one sub-object entry for each of its sub-objects; every other object is
        /// added as a sub-object entry only.
        /// </summary>
        public void LoadInfoFromOD(CANObjectDictionary OD)
        {
            lObjectOfflineInfo = new SortedList<uint, ObjectOfflineInfo>();
            lSubObjectOfflineInfo = new SortedList<uint, SortedList<byte, SubObjectOfflineInfo>>();
            foreach (IODObject obj in OD)
            {
                if (obj is IStructuredObject)
                {
                    IStructuredObject structObj = obj as IStructuredObject;
                    AddStructuredObject(structObj);
                    foreach (ISimpleObject subObj in structObj.SubObjectList)
                    {
                        AddSimpleObject(subObj);
                    }
                }
                else
                {
                    // A non-structured object such as a plain variable is recorded only in the
                    // sub-object list.
                    AddSimpleObject(obj as ISimpleObject);
                }
            }
        }

        private void AddStructuredObject(IStructuredObject obj)
        {
            ObjectOfflineInfo offlineInfo = new ObjectOfflineInfo();
            offlineInfo.uiIndex = obj.Index;
            offlineInfo.stParameterName = obj.ParameterName;
            offlineInfo.eObjectType = obj.ObjectType;
            offlineInfo.eObjectOwner = obj.Owner;
            offlineInfo.eObjectFlags = obj.ObjFlags;

            // SortedList.Add throws ArgumentException if two structured objects share an index.
            lObjectOfflineInfo.Add(obj.Index, offlineInfo);
        }

        private void AddSimpleObject(ISimpleObject obj)
        {
            SortedList<byte, SubObjectOfflineInfo> subObjectList = null;
            SubObjectOfflineInfo offlineInfo = new SubObjectOfflineInfo();
            offlineInfo.uiIndex = obj.Index;
            offlineInfo.stParameterName = obj.ParameterName;
            offlineInfo.eObjectOwner = obj.Owner;
            // An object without a range stores empty strings rather than null, so a later save
            // writes empty limits.
            if (obj.ObjectRange != null)
            {
                offlineInfo.stMinValue = obj.ObjectRange.LowLimit;
                offlineInfo.stMaxValue = obj.ObjectRange.HighLimit;
            }
            else
            {
                offlineInfo.stMinValue = string.Empty;
                offlineInfo.stMaxValue = string.Empty;
            }
            offlineInfo.stIECVariable = obj.IECVariable;
            offlineInfo.stDefaultValue = obj.DefaultValue;
            offlineInfo.eObjectType = obj.ObjectType;
            offlineInfo.eAccessType = obj.AccessType;
            // Maps a sub-index of -1 to 0 so the object still fits the byte key. For example, a
            // plain variable at 0x2000 with SubIndex -1 is stored under [0x2000][0].
            if (obj.SubIndex == -1)
            {
                offlineInfo.bySubIndex = 0;
            }
            else
            {
                offlineInfo.bySubIndex = (byte)(obj.SubIndex);
            }
            offlineInfo.bPDOMapping = obj.PDOMapping;
            offlineInfo.eObjectFlags = obj.ObjFlags;

            // TryGetValue leaves subObjectList null when the index is new; the inner list is then
            // created once and reused for later sub-objects of the same index.
            lSubObjectOfflineInfo.TryGetValue(offlineInfo.uiIndex, out subObjectList);
            if (subObjectList == null)
            {
                subObjectList = new SortedList<byte, SubObjectOfflineInfo>();
                lSubObjectOfflineInfo.Add(offlineInfo.uiIndex, subObjectList);
            }

            // Throws if the same index and sub-index arrive twice, for example a -1 and a 0
            // sub-index under one index.
            subObjectList.Add(offlineInfo.bySubIndex, offlineInfo);
        }

        /// <summary>
        /// Each step resets only its own list, so the two lists are rebuilt independently from
        /// their two array parameters.
        /// </summary>
        public void LoadFromConfig(IConnector con)
        {
            LoadObjectInfo(con);
            LoadSubObjectInfo(con);
        }
        private void LoadObjectInfo(IConnector con)
        {
            lObjectOfflineInfo = new SortedList<uint, ObjectOfflineInfo>();
            // If the array parameter is missing or has no elements, the object list stays empty.
            IParameter offlineInfoParam = (IParameter)con.HostParameterSet.GetParameter((long)CANConstants.CAN_DEVICE_OD_OBJECT_OFFLINEINFO_ARRAY);

            if (offlineInfoParam != null && offlineInfoParam.HasSubElements)
            {
                foreach (IDataElement objectInfo in offlineInfoParam.SubElements)
                {
                    object objValue;
                    TypeClass typeClass;
                    ObjectOfflineInfo offlineInfo = new ObjectOfflineInfo();
                    // The element name that SaveObjectParams writes carries the parameter name
                    // back into the cache.
                    offlineInfo.stParameterName = objectInfo.VisibleName;
                    if (objectInfo.HasSubElements)
                    {
                        // Fields are matched by identifier in any order; unknown identifiers are
                        // ignored, and absent ones keep their default of zero.
                        foreach (IDataElement objectInfoElement in objectInfo.SubElements)
                        {
                            switch (objectInfoElement.Identifier)
                            {
                                case "ObjectType":
                                    // GetInteger returns the number as an object, which
                                    // Convert.ToUInt32 then narrows before the cast to the enum.
                                    _convFromIEC.GetInteger(objectInfoElement.Value, out objValue, out typeClass);
                                    offlineInfo.eObjectType = (ObjectTypes)Convert.ToUInt32(objValue);
                                    break;
                                case "Index":
                                    _convFromIEC.GetInteger(objectInfoElement.Value, out objValue, out typeClass);
                                    offlineInfo.uiIndex = Convert.ToUInt32(objValue);
                                    break;
                                case "ObjectOwner":
                                    _convFromIEC.GetInteger(objectInfoElement.Value, out objValue, out typeClass);
                                    offlineInfo.eObjectOwner = (ObjectOwner)Convert.ToByte(objValue);
                                    break;
                                case "ObjectFlags":
                                    _convFromIEC.GetInteger(objectInfoElement.Value, out objValue, out typeClass);
                                    offlineInfo.eObjectFlags = (ObjectFlags)Convert.ToUInt32(objValue);
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Only elements that have struct members are added. An element lacking
                        // "Index" lands under key 0, and a repeated index throws.
                        lObjectOfflineInfo.Add(offlineInfo.uiIndex, offlineInfo);
                    }
                }
            }
        }

        private void LoadSubObjectInfo(IConnector con)
        {
            lSubObjectOfflineInfo = new SortedList<uint, SortedList<byte, SubObjectOfflineInfo>>();
            // Same pattern as LoadObjectInfo, but for the flat sub-object array, which is
            // regrouped by index below.
            IParameter offlineInfoParam = (IParameter)con.HostParameterSet.GetParameter((long)CANConstants.CAN_DEVICE_OD_SUBOBJECT_OFFLINEINFO_ARRAY);

            if (offlineInfoParam != null && offlineInfoParam.HasSubElements)
            {
                foreach (IDataElement objectInfo in offlineInfoParam.SubElements)
                {
                    SubObjectOfflineInfo offlineInfo = new SubObjectOfflineInfo();
                    offlineInfo.stParameterName = objectInfo.VisibleName;
                    if (objectInfo.HasSubElements)
                    {
                        foreach (IDataElement objectInfoElement in objectInfo.SubElements)
                        {
                            object objValue;
                            TypeClass typeClass;
                            string strValue;
                            string identifier = objectInfoElement.Identifier;
                            switch (identifier)
                            {
                                case "Index":
                                    _convFromIEC.GetInteger(objectInfoElement.Value, out objValue, out typeClass);
                                    offlineInfo.uiIndex = Convert.ToUInt32(objValue);
                                    break;
                                case "SubIndex":
                                    _convFromIEC.GetInteger(objectInfoElement.Value, out objValue, out typeClass);
                                    // Convert.ToByte throws OverflowException for values outside
                                    // 0..255.
                                    offlineInfo.bySubIndex = Convert.ToByte(objValue);
                                    break;
                                case "PDOMapping":
                                    offlineInfo.bPDOMapping = _convFromIEC.GetBoolean(objectInfoElement.Value);
                                    break;
                                case "ObjectType":
                                    _convFromIEC.GetInteger(objectInfoElement.Value, out objValue, out typeClass);
                                    offlineInfo.eObjectType = (ObjectTypes)Convert.ToUInt32(objValue);
                                    break;
                                case "DefaultValue":
                                    // Only the default value is trimmed before decoding; the limit
                                    // and variable strings are decoded as stored.
                                    offlineInfo.stDefaultValue = _convFromIEC.GetSingleByteString(objectInfoElement.Value.Trim());
                                    break;
                                case "MinValue":
                                    offlineInfo.stMinValue = _convFromIEC.GetSingleByteString(objectInfoElement.Value);
                                    break;
                                case "MaxValue":
                                    offlineInfo.stMaxValue = _convFromIEC.GetSingleByteString(objectInfoElement.Value);
                                    break;
                                case "IECVariable":
                                    offlineInfo.stIECVariable = _convFromIEC.GetSingleByteString(objectInfoElement.Value);
                                    break;
                                case "AccessType":
                                    strValue = _convFromIEC.GetSingleByteString(objectInfoElement.Value);
                                    // Access type is saved as its EDS text by SaveSubObjectParams,
                                    // so here it is parsed back from that text.
                                    offlineInfo.eAccessType = AccessTypesExtension.ParseString(strValue);
                                    break;
                                case "ObjectOwner":
                                    _convFromIEC.GetInteger(objectInfoElement.Value, out objValue, out typeClass);
                                    offlineInfo.eObjectOwner = (ObjectOwner)Convert.ToByte(objValue);
                                    break;
                                case "ObjectFlags":
                                    _convFromIEC.GetInteger(objectInfoElement.Value, out objValue, out typeClass);
                                    offlineInfo.eObjectFlags = (ObjectFlags)Convert.ToUInt32(objValue);
                                    break;
                                default:
                                    break;
                            }
                        }
                        SortedList<byte, SubObjectOfflineInfo> subObjectList;
                        // Regroups the flat array into per-index lists. Entries sharing an index
                        // join one inner list, and a repeated index and sub-index pair throws.
                        lSubObjectOfflineInfo.TryGetValue(offlineInfo.uiIndex, out subObjectList);
                        if (subObjectList == null)
                        {
                            subObjectList = new SortedList<byte, SubObjectOfflineInfo>();
                            lSubObjectOfflineInfo.Add(offlineInfo.uiIndex, subObjectList);
                        }

                        subObjectList.Add(offlineInfo.bySubIndex, offlineInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the object array first, then the sub-object array; each step drops its old
        /// parameter before writing.
        /// </summary>
        public void SaveToConfig(IConnector conToModify)
        {
            SaveObjectParams(conToModify);
            SaveSubObjectParams(conToModify);
        }

        private void SaveObjectParams(IConnector conToModify)
        {
            string strTypeName;
            // Splits into the type scope and the struct name, which are rejoined around the array
            // size below.
            string[] strTypes = "localTypes:Struct_ODObjectInfo".Split(':');
            IStringTable stringTable = (conToModify.HostParameterSet as IParameterSet2).StringTable;

            // Removed before the empty check, so an empty list leaves no parameter and a later
            // load yields an empty list.
            conToModify.HostParameterSet.RemoveParameter((long)CANConstants.CAN_DEVICE_OD_OBJECT_OFFLINEINFO_ARRAY);

            if (lObjectOfflineInfo.Values.Count == 0)
            {
                return;
            }

            // create variable
            strTypeName = strTypes[0] + ":" + "ARRAY [0.." + (lObjectOfflineInfo.Values.Count - 1).ToString() + "] OF " + strTypes[1];
            IParameter4 offlineParameter = conToModify.HostParameterSet.AddParameter((long)CANConstants.CAN_DEVICE_OD_OBJECT_OFFLINEINFO_ARRAY, "ObjectsOfflineInfo", AccessRight.Read, AccessRight.Read, ChannelType.None, strTypeName) as IParameter4;
            offlineParameter.SetDownload(false);
            // nIndex walks the list's values in ascending index order alongside the array
            // elements; both have the same count because the array was sized from the list.
            int nIndex = 0;
            // set the variable value
            foreach (IDataElement4 arrayElement in offlineParameter.SubElements)
            {
                ObjectOfflineInfo objectInfo = lObjectOfflineInfo.Values[nIndex++];
                arrayElement.SetName(stringTable.CreateStringRef(String.Empty, String.Empty, objectInfo.stParameterName));
                // Only members that the struct type actually declares are written; missing ones
                // are skipped rather than created.
                if (arrayElement.SubElements.Contains("Index"))
                {
                    arrayElement.SubElements["Index"].Value = _convToIEC.GetInteger(objectInfo.uiIndex, TypeClass.UDInt);
                }
                if (arrayElement.SubElements.Contains("ObjectType"))
                {
                    arrayElement.SubElements["ObjectType"].Value = _convToIEC.GetInteger((uint)objectInfo.eObjectType, TypeClass.UDInt);
                }
                if (arrayElement.SubElements.Contains("ObjectOwner"))
                {
                    // The owner is written as a one-byte USInt, matching the Convert.ToByte used
                    // when loading.
                    arrayElement.SubElements["ObjectOwner"].Value = _convToIEC.GetInteger((byte)objectInfo.eObjectOwner, TypeClass.USInt);
                }
                if (arrayElement.SubElements.Contains("ObjectFlags"))
                {
                    arrayElement.SubElements["ObjectFlags"].Value = _convToIEC.GetInteger((uint)objectInfo.eObjectFlags, TypeClass.UDInt);
                }
            }
        }

        private void SaveSubObjectParams(IConnector conToModify)
        {
            // Counts sub-objects across all indexes to size the flat array; for example, one entry
            // under 0x1000 and five under 0x1018 give 6, so the array is ARRAY [0..5].
            int nSubObjectCount = 0;
            foreach (var subObjectDict in this.lSubObjectOfflineInfo.Values)
            {
                nSubObjectCount += subObjectDict.Count;
            }

            string[] strTypes = "localTypes:Struct_ODSubObjectInfo".Split(':');
            IStringTable stringTable = (conToModify.HostParameterSet as IParameterSet2).StringTable;

            // As with objects, the old array is dropped first so a cache with no sub-objects
            // leaves no parameter behind.
            conToModify.HostParameterSet.RemoveParameter((long)CANConstants.CAN_DEVICE_OD_SUBOBJECT_OFFLINEINFO_ARRAY);

            if (nSubObjectCount == 0)
            {
                return;
            }

            // create variable
            string strTypeName = strTypes[0] + ":" + "ARRAY [0.." + (nSubObjectCount - 1).ToString() + "] OF " + strTypes[1];
            IParameter4 offlineParameter = conToModify.HostParameterSet.AddParameter((long)CANConstants.CAN_DEVICE_OD_SUBOBJECT_OFFLINEINFO_ARRAY, "SubObjectsOfflineInfo", AccessRight.Read, AccessRight.Read, ChannelType.None, strTypeName) as IParameter4;
            offlineParameter.SetDownload(false);
            int nIndex = 0;
            // set the variable value
            foreach (var subObjectDict in this.lSubObjectOfflineInfo.Values)
            {
                foreach (SubObjectOfflineInfo subObjectInfo in subObjectDict.Values)
                {
                    IDataElement4 arrayElement = offlineParameter.SubElements[nIndex++] as IDataElement4;
                    arrayElement.SetName(stringTable.CreateStringRef(String.Empty, String.Empty, subObjectInfo.stParameterName));
                    if (arrayElement.SubElements.Contains("Index"))
                    {
                        arrayElement.SubElements["Index"].Value = _convToIEC.GetInteger(subObjectInfo.uiIndex, TypeClass.UDInt);
                    }
                    if (arrayElement.SubElements.Contains("SubIndex"))
                    {
                        // The sub-index is written with the Byte type class, so the load can read
                        // it back into the byte field.
                        arrayElement.SubElements["SubIndex"].Value = _convToIEC.GetInteger((uint)subObjectInfo.bySubIndex, TypeClass.Byte);
                    }
                    if (arrayElement.SubElements.Contains("PDOMapping"))
                    {
                        arrayElement.SubElements["PDOMapping"].Value = _convToIEC.GetBoolean(subObjectInfo.bPDOMapping);
                    }
                    if (arrayElement.SubElements.Contains("ObjectType"))
                    {
                        arrayElement.SubElements["ObjectType"].Value = _convToIEC.GetInteger((uint)subObjectInfo.eObjectType, TypeClass.UDInt);
                    }
                    if (arrayElement.SubElements.Contains("MinValue"))
                    {
                        arrayElement.SubElements["MinValue"].Value = _convToIEC.GetSingleByteString(subObjectInfo.stMinValue, true);
                    }
                    if (arrayElement.SubElements.Contains("MaxValue"))
                    {
                        arrayElement.SubElements["MaxValue"].Value = _convToIEC.GetSingleByteString(subObjectInfo.stMaxValue, true);
                    }
                    if (arrayElement.SubElements.Contains("IECVariable"))
                    {
                        arrayElement.SubElements["IECVariable"].Value = _convToIEC.GetSingleByteString(subObjectInfo.stIECVariable, true);
                    }
                    if (arrayElement.SubElements.Contains("DefaultValue"))
                    {
                        arrayElement.SubElements["DefaultValue"].Value = _convToIEC.GetSingleByteString(subObjectInfo.stDefaultValue, true);
                    }
                    if (arrayElement.SubElements.Contains("AccessType"))
                    {
                        // Stored as EDS access text, which LoadSubObjectInfo turns back into the
                        // enum with AccessTypesExtension.ParseString.
                        arrayElement.SubElements["AccessType"].Value = _convToIEC.GetSingleByteString(AccessTypesExtension.GetEDSString(subObjectInfo.eAccessType), true);
                    }
                    if (arrayElement.SubElements.Contains("ObjectOwner"))
                    {
                        arrayElement.SubElements["ObjectOwner"].Value = _convToIEC.GetInteger((byte)subObjectInfo.eObjectOwner, TypeClass.USInt);
                    }
                    if (arrayElement.SubElements.Contains("ObjectFlags"))
                    {
                        arrayElement.SubElements["ObjectFlags"].Value = _convToIEC.GetInteger((uint)subObjectInfo.eObjectFlags, TypeClass.UDInt);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no structured object was cached for the index.
        /// </summary>
        public ObjectOfflineInfo GetObjectOfflineInfo(UInt32 uiIndex)
        {
            ObjectOfflineInfo objectOfflineInfo = null;
            lObjectOfflineInfo.TryGetValue(uiIndex, out objectOfflineInfo);
            return objectOfflineInfo;
        }

        /// <summary>
        /// Returns null when either the index or the sub-index has no entry; the inner lookup runs
        /// only if the index exists.
        /// </summary>
        public SubObjectOfflineInfo GetSubObjectOfflineInfo(UInt32 uiIndex, byte bySubIndex)
        {
            SubObjectOfflineInfo subObjectOfflineInfo = null;
            SortedList<byte, SubObjectOfflineInfo> subObjectOfflineInfoDict;

            if (lSubObjectOfflineInfo.TryGetValue(uiIndex, out subObjectOfflineInfoDict))
            {
                subObjectOfflineInfoDict.TryGetValue(bySubIndex, out subObjectOfflineInfo);
            }

            return subObjectOfflineInfo;
        }
    }
}
