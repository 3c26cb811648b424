using System;
using System.Collections.Generic;
using System.Text;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{

    /// <summary>
    /// Builds the IEC declarations and init values for the object dictionary: one struct per
    /// object, one struct per sub object, plus LWORD data images and PDO and heartbeat context
    /// arrays.
    /// </summary>
    internal class OD_IEC_Converter
    {
        private CANObjectDictionary _OD = null;
        private CANSlaveParameter _slaveparams = null;


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="slaveparams">The slave parameters.</param>
        /// <param name="OD">The object dictionary.</param>
        public OD_IEC_Converter( CANSlaveParameter slaveparams, CANObjectDictionary OD )
        {
            _slaveparams = slaveparams;
            _OD = OD;
        }

        /// <summary>
        /// Get the definition of the object dictionary for the IEC-variables.
        /// </summary>
        /// <returns>
        /// The OD_IEC_Definition.
        /// </returns>
        public OD_IEC_Definition GetIECDefinition()
        {
            OD_IEC_Definition definition = new OD_IEC_Definition();
            
            uint uiLWORDObjectCount;


            // getting the array of declaration of the object dictionary objects
            GetArrayObjectDefinition(out definition.stObjectArray_Type, out definition.lObjectArray_Values);

            // With no objects there is nothing to declare, so null is returned instead of a
            // definition with empty arrays.
            if( definition.lObjectArray_Values.Count <= 0 )
            {
                // there are no objects any. We must not write any historic data types
                return null;
            }

            // definition of array of function blocks for objects
            definition.stObjectFBArray_Type = "external:ARRAY [0..{0}] OF " + _slaveparams.DatatypeNamespace + "." + IECConstants.OBJECT_FB_TYPE;
            // Array bounds are inclusive, so the upper bound is count - 1; for 5 objects this
            // gives ARRAY [0..4].
            definition.stObjectFBArray_Type = string.Format(definition.stObjectFBArray_Type, definition.lObjectArray_Values.Count - 1);

            // getting the array of declaration of the object dictionary sub objects
            GetArraySubObjectDefinition(out definition.stSubObjectArray_Type, out definition.lSubObjectArray_Values, 
                out uiLWORDObjectCount, out definition.lLWORDObjectDefaultDataImage_Values);

            // Sub objects are counted separately from objects, so this list can be empty even when
            // the object list is not.
            if( definition.lSubObjectArray_Values.Count <= 0 )
            {
                // there are no subobjects at all. We must not write any historic data types
                return null;
            }

            // The data image array has one slot per LWORD object, so it is only declared when at
            // least one sub object is wider than 4 bytes.
            if( uiLWORDObjectCount > 0 )
            {
                // add a new array for the data image of LWORD values
                if( definition.lLWORDObjectDefaultDataImage_Values.Count > 0 )
                {
                    // The default image is only declared when defaults were collected; its slot 0
                    // always holds 0, so it has at least one entry.
                    definition.stLWORDObjectDefaultDataImage_Type = "std:" + "ARRAY [0..{0}] OF " + "LWORD";
                    definition.stLWORDObjectDefaultDataImage_Type = string.Format(definition.stLWORDObjectDefaultDataImage_Type, 
                                                                                    definition.lLWORDObjectDefaultDataImage_Values.Count - 1);
                }

                definition.stLWORDObjectDataImage_Type = "std:" + "ARRAY [0..{0}] OF " + "LWORD";
                // The LWORD counter is uint, so this subtraction is only done inside the > 0
                // check; at zero it would wrap to 4294967295.
                definition.stLWORDObjectDataImage_Type = string.Format(definition.stLWORDObjectDataImage_Type, uiLWORDObjectCount - 1);
            }

            // definition of array of function blocks for sub objects
            definition.stSubObjectFBArray_Type = "external:ARRAY [0..{0}] OF " + _slaveparams.DatatypeNamespace + "." + IECConstants.SUBOBJECT_FB_TYPE;
            definition.stSubObjectFBArray_Type = string.Format(definition.stSubObjectFBArray_Type, definition.lSubObjectArray_Values.Count - 1);

            // Datatype and Arrays for PDO Context
            SetPDOContextData(ref definition);
            // Datatype and Arrays for HeartbeatConsumerCtx
            SetHeartbeatConsumerContextData(ref definition);

            return definition;
        }

        /// <summary>
        /// Get the array with the OD object information.
        /// </summary>
        /// <param name="stType">The datatype of the array to declare.</param>
        /// <param name="lInitValues">The init values of the array.</param>
        private void GetArrayObjectDefinition( out string stType, out List<string> lInitValues )
        {
            // definition of array of OD objects
            stType = string.Empty;
            // With zero objects the type stays empty and the init value list stays empty, and the
            // caller checks that list.
            int iObjectCount = _OD.ObjectCount;
            lInitValues = new List<string>();
            if ( iObjectCount > 0 )
            {
                stType = "external:ARRAY [0..{0}] OF " + _slaveparams.DatatypeNamespace + "." + IECConstants.OBJECT_STRUCT_TYPE;
                stType = string.Format(stType, iObjectCount - 1);

                foreach( IODObject iodObject in _OD )
                {
                    // Init values are added in dictionary enumeration order, so index n in this
                    // array matches the n-th object the dictionary yields.
                    lInitValues.Add(GetObjectIECValues(iodObject));
                }             
            }
        }

        /// <summary>
        /// Get the array of the IEC sub objects.
        /// </summary>
        /// <param name="stType">Output parameter. The array declaration to create.</param>
        /// <param name="lInitValues">Output parameter. Returns the init values of the structures.</param>
        /// <param name="uiLWORDObjects">Output parameter. Returns the number of structures,</param>
        /// <param name="lLWORDInitValues">Output parameter. Returns a list with the init values of all LWORD objects.</param>
        private void GetArraySubObjectDefinition(out string stType, out List<string> lInitValues, out uint uiLWORDObjects, out List<string> lLWORDInitValues)
        {
            IConverterToIEC convOD = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);

            stType = string.Empty;
            uiLWORDObjects = 0;
            lInitValues = new List<string>();
            lLWORDInitValues = new List<string>();

            // The bound placeholder is left open until all sub objects are counted, then filled at
            // the end.
            stType = "external:ARRAY [0..{0}] OF " + _slaveparams.DatatypeNamespace + "." + IECConstants.SUBOBJECT_STRUCT_TYPE;

            foreach( IODObject odObject in _OD )
            {
                if( odObject is IStructuredObject )
                {
                    IStructuredObject structObject = odObject as IStructuredObject;
                    // Sub objects are flattened in the same order as the object array, so a
                    // structured object's entries sit next to each other.
                    foreach( ISimpleObject simpleObject in structObject.SubObjectList )
                    {
                        lInitValues.Add(GetSubObjectIECValues(simpleObject, 
                            ref uiLWORDObjects, ref lLWORDInitValues));
                    }
                }
                else if( odObject is ISimpleObject )
                {
                    lInitValues.Add(GetSubObjectIECValues(odObject as ISimpleObject, 
                        ref uiLWORDObjects, ref lLWORDInitValues));
                }
                else
                {
                    // Every dictionary entry has to be either structured or simple; any other type
                    // stops the whole conversion.
                    throw new Exception("Unknown OD Object Type!");
                }
            }

            if( lInitValues.Count > 0 )
            {
                // For example, 12 collected sub objects give ARRAY [0..11].
                stType = string.Format(stType, lInitValues.Count - 1);
            }
            else
            {
                // there are no subobjects, return an emtpy type
                stType = string.Empty;
            }
        }

        /// <summary>
        /// Get the IEC init values of a single object.
        /// </summary>
        /// <param name="obj">The OD-object.</param>
        /// <returns>The IEC representation of the init values.</returns>
        private string GetObjectIECValues(IODObject obj)
        {
            IConverterToIEC convOD = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);
            
            string stIECValue = "(";
            stIECValue += "wIndex := ";
            stIECValue += convOD.GetInteger(obj.Index, TypeClass.WORD);
            stIECValue += ", ";
            stIECValue += "bySubCnt := ";
            if( obj is IStructuredObject )
            {
                // Structured objects report their real sub object count; simple objects always
                // report 1, written as 16#1.
                stIECValue += convOD.GetInteger((obj as IStructuredObject).SubObjectList.Count, TypeClass.BYTE);
            }
            else
            {
                stIECValue += "16#1";
            }

            stIECValue += ")";

            return stIECValue;
        }

        /// <summary>
        /// Get the IEC init values of a single sub object.
        /// </summary>
        /// <param name="simpleObject">the sub object</param>
        /// <param name="uiLWORDObjectCount">counter for the LWORD array (for data image) 
        /// to adjust the index of the data values</param>
        /// <param name="lLWORDObjectDefaultValues">list of strings with the LWORD default values</param>
        /// <returns>The IEC format of the object values</returns>
        private string GetSubObjectIECValues(ISimpleObject simpleObject, ref uint uiLWORDObjectCount,
            ref List<string> lLWORDObjectDefaultValues)
        {
            // Builds one sub object struct literal. It increments the shared LWORD counter, so sub
            // objects must be handled in array order for xwData indices to stay consistent.
            IConverterToIEC convOD = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);
            IConverterFromIEC convFromIEC = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
            ITypeInfo3 typeInfo = APEnvironment.LanguageModelMgr.TypeInfo as ITypeInfo3;

            TypeClass typeClass = simpleObject.DataType.GetTypeClass();

            ObjectProperties eProperty = 0;
            string stIECDefaultValue = string.Empty;

            // determine, if the object is an LWORD extension or a normal data type
            uint uiDataSize = simpleObject.DataType.GetDataTypeSize();
            // Values larger than 4 bytes do not fit in the XWORD field, so they get a slot in the
            // LWORD data image, and the counter is raised before xwData is built.
            if( uiDataSize > 4 )
            {
                // dataset > 32 Bit -> Is a LWORD type -> needs to be stored in
                // LWORD field of the data image
                uiLWORDObjectCount++;
            }

            // Write/Read External Memory?
            if( !string.IsNullOrWhiteSpace(simpleObject.IECVariable) )
            {
                // A bound IEC variable means the data lives at that variable's address, not in the
                // struct.
                eProperty |= ObjectProperties.EXTERNAL_MEMORY;
            }

            // Only write-only objects lack read access; constant and read-only objects are still
            // readable.
            if( simpleObject.AccessType != AccessTypes.ACCESS_WO )
            {
                eProperty |= ObjectProperties.READ_ACCESS;
            }

            // Read-only and constant objects are the only ones that get no write access.
            if(simpleObject.AccessType != AccessTypes.ACCESS_RO && simpleObject.AccessType != AccessTypes.ACCESS_CONST)
            {
                eProperty |= ObjectProperties.WRITE_ACCESS;
            }

            // check for restricted access to SDO to hide in Predefined data layout
            if ((simpleObject.ObjFlags & ObjectFlags.REFUSE_READ) != 0 || 
                (simpleObject.ObjFlags & ObjectFlags.REFUSE_WRITE) != 0 )
            {
                // Refusing either read or write alone is enough to set this flag.
                eProperty |= ObjectProperties.REFUSE_SDO_ACCESS;
            }

            // Get the inital value as IEC expression for the vartype
            if( simpleObject.DataType != DataTypes.VISIBLE_STRING )
            {
                // check for constant expression
                System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(
                    @"(?i)^(\s)*\$NODEID((\s)*\+(\s)*((16#|0x)([a-f0-9]+)|([0-9]+)))?(\s)*$");
                // Matches "$NODEID" optionally followed by "+" and an offset. Group 6 is the hex
                // prefix, group 7 the hex digits and group 8 the digits of a plain decimal offset.
                System.Text.RegularExpressions.Match regExMatch = regEx.Match(simpleObject.DefaultValue);

                // Only the offset is stored; the FORMULA flag shows it still has to be added to
                // the node ID.
                if( regExMatch.Success )
                {
                    // found constant formula, convert it into a constant value
                    stIECDefaultValue = regExMatch.Groups[7].Value + regExMatch.Groups[8].Value;
                    if( !string.IsNullOrEmpty(stIECDefaultValue) )
                    {
                        // "$NODEID+0x180" becomes "16#180".
                        if( !string.IsNullOrEmpty(regExMatch.Groups[6].Value) )
                        {
                            // insert hex prefix
                            stIECDefaultValue = "16#" + stIECDefaultValue;
                        }
                    }
                    else
                    {
                        // maybe this is just "$NODEID", so just write this to the PLC
                        stIECDefaultValue = "0";
                    }

                    eProperty |= ObjectProperties.FORMULA;
                }
                else if( typeInfo.IsNumber(typeClass) )
                {
                    // Hex values given with 0x are turned into the IEC 16# prefix, for example
                    // "0x1A" becomes "16#1A".
                    stIECDefaultValue = simpleObject.DefaultValue.Trim().ToUpperInvariant().Replace("0X", "16#");
                }
                else if( typeInfo.IsReal(typeClass) )
                {
                    // A decimal comma is replaced with a point, so "1,5" becomes "1.5".
                    stIECDefaultValue = simpleObject.DefaultValue.Trim().Replace(',', '.');
                }
                else if( typeInfo.IsBoolean(typeClass) )
                {
                    // Only "0" and "1" are mapped; any other boolean text leaves the default
                    // empty, which gives 0 further on.
                    if( simpleObject.DefaultValue.Trim() == "0" )
                    {
                        stIECDefaultValue = "FALSE";
                    }
                    else if( simpleObject.DefaultValue.Trim() == "1" )
                    {
                        stIECDefaultValue = "TRUE";
                    }
                }
            }

            string stIECValue = "(";
            stIECValue += "eObjProperties := ";
            stIECValue += convOD.GetInteger((uint)eProperty, TypeClass.WORD);
            stIECValue += ", ";
            stIECValue += "eDataType := ";
            stIECValue += convOD.GetInteger((uint)simpleObject.DataType, TypeClass.BYTE);
            stIECValue += ", ";
            stIECValue += "udiSize := ";

            // length / Size of data
            if( !string.IsNullOrWhiteSpace(simpleObject.IECVariable) )
            {
                // With a bound variable the size comes from SIZEOF; for strings 1 is subtracted so
                // the terminating byte is not counted.
                stIECValue += string.Format("SIZEOF({0})",
                    simpleObject.IECVariable);
                if( simpleObject.DataType == DataTypes.VISIBLE_STRING )
                {
                    stIECValue += " - 1";
                }
            }
            else if( simpleObject.DataType == DataTypes.VISIBLE_STRING )
            {
                if( simpleObject.AccessType == AccessTypes.ACCESS_CONST )
                {
                    // A constant string's size is its character count; other strings take the full
                    // STRING size less the terminator.
                    stIECValue += simpleObject.DefaultValue.Length;
                }
                else
                {
                    stIECValue += "SIZEOF(STRING) - 1";
                }
            }
            else
            {
                stIECValue += convOD.GetInteger(uiDataSize, TypeClass.UDINT);
            }

            // pointer to data
            stIECValue += ", ";
            stIECValue += "xwData := ";
            if( !string.IsNullOrWhiteSpace(simpleObject.IECVariable) )
            {
                // xwData holds the address for bound variables, the LWORD slot index for wide
                // values, and otherwise 0 because the data sits in the struct.
                stIECValue += string.Format("ADR({0})", simpleObject.IECVariable);
            }
            else if( uiDataSize > 4 )
            {
                // stored in LWORD extension field array
                stIECValue += (uiLWORDObjectCount - 1);
            }
            else
            {
                // stored directly in the XWORD portion of the structure
                stIECValue += "0";
            }

            // pointer to default data
            stIECValue += ", ";
            stIECValue += "xwDefault := ";
            if( uiDataSize <= 4 )
            {
                uint uiDefault = 0;
                if( !string.IsNullOrEmpty(stIECDefaultValue) )
                {
                    // The default is stored as a raw 32-bit bit pattern, so negative and real
                    // values keep their bit layout.
                    uiDefault = OD_IEC_Converter.GetUInt32Value(convFromIEC, typeInfo, typeClass, stIECDefaultValue);
                }
                stIECValue += uiDefault.ToString();
            }
            else
            {
                ulong uiDefault = 0;
                if( !string.IsNullOrEmpty(stIECDefaultValue) )
                {
                    uiDefault = OD_IEC_Converter.GetUInt64Value(convFromIEC, typeInfo, typeClass, stIECDefaultValue);
                }

                // Slot 0 of the default image is kept as 0, so xwDefault 0 always means "no
                // default".
                if( lLWORDObjectDefaultValues.Count == 0 )
                {
                    // add first default value (0) for the use of non-default values
                    lLWORDObjectDefaultValues.Add("0");
                }
                // A non-zero default takes the next slot, and its index is written before the
                // value is added: the first such default gets index 1.
                if( uiDefault != 0 )
                {
                    // objects uses default value
                    stIECValue += lLWORDObjectDefaultValues.Count;
                    lLWORDObjectDefaultValues.Add(uiDefault.ToString());
                }
                else
                {
                    stIECValue += "0"; // default
                }
            }

            // sub index
            stIECValue += ", bySubIdx := ";
            // SubIndex -1 marks a sub object standing for a whole structured object, and it is
            // written to the PLC as sub index 0.
            if( simpleObject.SubIndex == -1 )
            {
                // mapping to index 0x0000 with structured object. Write
                // index 0x0000 to PLC.
                stIECValue += convOD.GetInteger(0, TypeClass.BYTE);
            }
            else
            {
                stIECValue += convOD.GetInteger(simpleObject.SubIndex, TypeClass.BYTE);
            }

            stIECValue += ")";

            return stIECValue;
        }

        /// <summary>
        /// Get the default value as uint.
        /// </summary>
        /// <param name="convIEC">The converter to the IEC specification.</param>
        /// <param name="typeinfo">The typeinfos.</param>
        /// <param name="tc">The type.</param>
        /// <param name="stIECDefaultValue">The default value.</param>
        /// <returns>the default value as uint.</returns>
        private static uint GetUInt32Value(IConverterFromIEC convIEC, ITypeInfo3 typeinfo, TypeClass tc, string stIECDefaultValue)
        {
            object oValue;
            TypeClass typeClass;

            if( typeinfo.IsNumber(tc) )
            {
                if( typeinfo.IsReal(tc) )
                {
                    if( convIEC.GetReal(stIECDefaultValue, out oValue, out typeClass) )
                    {
                        if( tc == TypeClass.REAL )
                        {
                            // A REAL is turned into its 32-bit IEEE bit pattern rather than a
                            // rounded integer.
                            return BitConverter.ToUInt32(BitConverter.GetBytes(Convert.ToSingle(oValue)), 0);
                        }
                        else
                        {
                            return BitConverter.ToUInt32(BitConverter.GetBytes(Convert.ToDouble(oValue)), 0);
                        }
                    }
                }
                else if( typeinfo.IsSigned(tc) )
                {
                    if( convIEC.GetInteger(stIECDefaultValue, out oValue, out typeClass) )
                    {
                        // Signed values are cast to uint, so -1 becomes 0xFFFFFFFF.
                        return (uint)Convert.ToInt32(oValue);
                    }
                }
                else
                {
                    if( convIEC.GetInteger(stIECDefaultValue, out oValue, out typeClass) )
                    {
                        return Convert.ToUInt32(oValue);
                    }
                }
            }
            else if( typeinfo.IsBoolean(tc) )
            {
                if( convIEC.GetBoolean(stIECDefaultValue) )
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }

            return 0;
        }


        /// <summary>
        /// Get the default value as ulong.
        /// </summary>
        /// <param name="convIEC">The converter to the IEC specification.</param>
        /// <param name="typeinfo">The typeinfos.</param>
        /// <param name="tc">The type.</param>
        /// <param name="stIECDefaultValue">The default value.</param>
        /// <returns>the default value as ulong.</returns>
        private static ulong GetUInt64Value(IConverterFromIEC convIEC, ITypeInfo3 typeinfo, TypeClass tc, string stIECDefaultValue)
        {
            object oValue;
            TypeClass typeClass;

            if( typeinfo.IsNumber(tc) )
            {
                if( typeinfo.IsReal(tc) )
                {
                    if( convIEC.GetReal(stIECDefaultValue, out oValue, out typeClass) )
                    {
                        if( tc == TypeClass.REAL )
                        {
                            return BitConverter.ToUInt32(BitConverter.GetBytes(Convert.ToSingle(oValue)), 0);
                        }
                        else if( tc == TypeClass.LREAL )
                        {
                            // LREAL keeps all 64 bits of its IEEE pattern; other real types return
                            // 0.
                            return (ulong)BitConverter.DoubleToInt64Bits(Convert.ToDouble(oValue));
                        }
                    }
                }
                else if( typeinfo.IsSigned(tc) )
                {
                    if( convIEC.GetInteger(stIECDefaultValue, out oValue, out typeClass) )
                    {
                        // Signed values keep their two's complement bits, so -1 becomes
                        // 0xFFFFFFFFFFFFFFFF.
                        return (ulong)Convert.ToInt64(oValue);
                    }
                }
                else
                {
                    if( convIEC.GetInteger(stIECDefaultValue, out oValue, out typeClass) )
                    {
                        return Convert.ToUInt64(oValue);
                    }
                }
            }
            else if( typeinfo.IsBoolean(tc) )
            {
                if( convIEC.GetBoolean(stIECDefaultValue) )
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// Determine the number of PDO Contexts which are necessary to config Master in obj. dictionary
        /// and initialize the correct datatypes and array declaration
        /// </summary>
        /// <param name="definition">the returned definition</param>
        private void SetPDOContextData(ref OD_IEC_Definition definition)
        {
            // rxPDOs and txPDOs
            PDOInfo pdoInfo = new PDOInfo(_OD);

            // initialize empty default values
            definition.stRPDOCtx_Values = string.Empty;
            // Only the RPDO values are reset here; the TPDO values are left as they are.
            definition.stRPDOCtx_Values = string.Empty;
            if( pdoInfo.uiNrOfRxPDOs > 0 )
            {
                // RPDO configured by Master
                definition.stRPDOCtx_Type = "external:ARRAY [0..{0}] OF " + 
                    _slaveparams.DatatypeNamespace + "." + IECConstants.RPDO_CTX_TYPE;
                // One receive context per configured RPDO, counted without gaps.
                definition.stRPDOCtx_Type = string.Format(definition.stRPDOCtx_Type, pdoInfo.uiNrOfRxPDOs - 1);
            }
            else
            {
                definition.stRPDOCtx_Type = string.Empty;
            }

            if( pdoInfo.uiNrOfTxPDOs > 0 )
            {
                // TPDO configured by Master
                definition.stTPDOCtx_Type = "external:ARRAY [0..{0}] OF " + 
                    _slaveparams.DatatypeNamespace + "." + IECConstants.TPDO_CTX_TYPE;
                definition.stTPDOCtx_Type = string.Format(definition.stTPDOCtx_Type, 
                    pdoInfo.uiNrOfTxPDOs - 1);
            }
            else
            {
                definition.stTPDOCtx_Type = string.Empty;
            }
        }

        /// <summary>
        /// Prepare the PLC variable declaration of the last active Heartbeat (array of producer) Nodes
        /// </summary>
        /// <param name="definition">resulting declaration and initialization of the PLC variables</param>
        private void SetHeartbeatConsumerContextData(ref OD_IEC_Definition definition)
        {
            uint uiNodesWatchedByThisNode = 0;

            // Check, how many nodes are watched (including active or tentativ)
            IStructuredObject HBConsumer = _OD.GetObject(0x1016) as IStructuredObject;
            if (HBConsumer != null)
            {
                foreach( ISimpleObject hbNode in HBConsumer.SubObjectList )
                {
                    // Sub index 0 of 0x1016 is the entry count, so only sub indices above 0 count
                    // as watched nodes.
                    if (hbNode.SubIndex > 0)
                    {
                        uiNodesWatchedByThisNode++;
                    }
                }
            }

            if( uiNodesWatchedByThisNode > 0 )
            {
                // one heartbeat consumer context per watched node
                definition.stHeartbeatConsumerCtx_Type = "external:ARRAY [0..{0}] OF " +
                    _slaveparams.DatatypeNamespace + "." + IECConstants.HEARTBEATCONSUMER_CTX;
                // For example, 3 watched nodes give ARRAY [0..2].
                definition.stHeartbeatConsumerCtx_Type = string.Format(definition.stHeartbeatConsumerCtx_Type,
                    uiNodesWatchedByThisNode - 1);
                definition.stHeartbeatConsumerCtx_Values = string.Empty;
            }
            else
            {
                // emtpy the strings
                definition.stHeartbeatConsumerCtx_Type = string.Empty;
                definition.stHeartbeatConsumerCtx_Values = string.Empty;
            }
        }
    }
}
