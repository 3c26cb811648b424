/*
 * Converts CANopen PDO settings between the object dictionary and editable in-memory objects, and
 * checks literal values against data types. PDOObject reads a communication object plus its
 * mapping object at the index 0x200 higher into fields and a list of PDOMappingEntry items. On
 * save it deletes both objects and rebuilds them, taking database templates when available. Each
 * PDOMappingEntry keeps one 32-bit mapping value, splits it into index, sub-index and bit size,
 * and resolves the object it points at. Both types report validation errors. StringNormalizer adds
 * single quotes, and TypeChecker validates typed value strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors.PDOErrors;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    #region PDOMappingEntry class

    /// <summary>
    /// One mapping sub-object of a PDO. Its whole content is the packed value in uiValue; the other
    /// properties are views onto bit fields of that value.
    /// </summary>
    public class PDOMappingEntry : ICloneable
    {
        private string _stMappingName = string.Empty;
        /// <summary>
        /// The mapping sub-object this entry was read from. Only ReadFromOD sets it.
        /// </summary>
        public ISimpleObject PDOMappingObj = null;
        /// <summary>
        /// The object or sub-object the mapping value points at, set by ReadFromOD and SaveToOD.
        /// Null means the target could not be found, and GetErrors reports that.
        /// </summary>
        public ISimpleObject MappedObj = null;
        /// <summary>
        /// Owner passed to database and dictionary calls when SaveToOD creates objects; ReadFromOD
        /// copies it from the mapped object.
        /// </summary>
        public ObjectOwner eOwner;

        #region GetErrors

        /// <summary>
        /// Returns at most one error: an unknown-object error when MappedObj is null, otherwise a
        /// granularity error when the bit size is below 8 or the mapped data type fails the
        /// PDO-mapping check. An empty list means the entry is valid.
        /// </summary>
        public LList<ICANError> GetErrors(int nProjectHandle, Guid slaveGuid, PDOObject pdo)
        {
            LList<ICANError> errors = new LList<ICANError>();
            if (MappedObj == null)
            {
                errors.Add(new PDOErrorUnknownMappingObject(nProjectHandle, slaveGuid, pdo, this));
            }
            else if (this.byBitSize < 8 || !DataTypesExtension.IsPDOMappingCompatible(MappedObj.DataType))
            {
                errors.Add(new PDOErrorWrongMappingGranularity(nProjectHandle, slaveGuid, pdo, this));
            }
            return errors;
        }
        #endregion

        #region Factories

        /// <summary>
        /// Returns a mapping object with only its entry counter left, ready for SaveToOD to append
        /// entries. A database template is tried first; if there is no database or it yields no
        /// structured object, a RECORD is built by hand.
        /// </summary>
        public static IStructuredObject CreatePDOMappingObject(CANObjectDictionary OD, CODB_Database database, uint uiMappingIndex, ObjectOwner eOwner)
        {
            IStructuredObject localMappingObject = null;

            if (database != null)
            {
                localMappingObject = database.CreateCODBObject(uiMappingIndex, -1, eOwner) as IStructuredObject;
                if (localMappingObject != null)
                {
                    // Template sub-objects above sub-index 0 are dropped so that only the entries
                    // saved afterwards appear in the object.
                    localMappingObject.SubObjectList.RemoveAll(delegate(ISimpleObject sub)
                        {
                            return sub.SubIndex > 0;
                        });
                    OD.AddObject(localMappingObject);
                }
            }
            if (localMappingObject == null)
            {
                string stMappingObjName;
                // The number in the fallback name counts from the base index, so one above
                // Index1600 gives "Receive PDO Mapping Parameter 2". An index outside the receive
                // range is named as transmit, counted from Index1A00.
                if (uiMappingIndex >= (uint)PDOIndex.Index1600 && uiMappingIndex <= 0x18FF)
                    stMappingObjName = "Receive PDO Mapping Parameter " + (uiMappingIndex - (uint)PDOIndex.Index1600 + 1).ToString();
                else
                    stMappingObjName = "Transmit PDO Mapping Parameter " + (uiMappingIndex - (uint)PDOIndex.Index1A00 + 1).ToString();
                localMappingObject = OD.AddStructuredObject(stMappingObjName, uiMappingIndex, ObjectTypes.RECORD, eOwner);
                ISimpleObject localNumberOfEntriesSub = localMappingObject.SubObjectList.AddSubObject((uint)ObjectCommon.NUMBER_OF_ENTRIES, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_CONST);
                // Limits the entry counter to 0 through 0x40 entries.
                localNumberOfEntriesSub.ObjectRange = new ObjectLimits("0x00", "0x40");
            }

            return localMappingObject;
        }

        #endregion

        #region Properties

        public string stMappingName
        {
            get
            {
                return _stMappingName;
            }
            set
            {
                _stMappingName = value;
            }
        }
        #endregion

        #region Conversion from ISimpleObject to PDOMappingEntry
        /// <summary>
        /// Fills the entry from a mapping sub-object and resolves its target through uiMappedIndex
        /// and byMappedSubIdx. Returns false when no object exists at the mapped index; in that
        /// case the owner is not updated and MappedObj keeps its previous value.
        /// </summary>
        public bool ReadFromOD(CANObjectDictionary OD, ISimpleObject PDOMappingObj)
        {
            this.PDOMappingObj = PDOMappingObj;
            _stMappingName = PDOMappingObj.ParameterName;
            _uiValue = ODValueConverter.GetUIntValue(PDOMappingObj);

            // The target index is the upper 16 bits of the value just read, so _uiValue must be
            // set before this lookup.
            IODObject parent = OD.GetObject(uiMappedIndex);
            if (parent != null)
            {
                eOwner = parent.Owner; // set the owner according to the mapped object
                // A record target resolves to the sub-object at the mapped sub-index. A plain
                // variable resolves only when the sub-index is 0, so any other sub-index leaves
                // MappedObj null.
                if (parent is IStructuredObject)
                    MappedObj = (parent as IStructuredObject).SubObjectList.GetSubObject(this.byMappedSubIdx);
                else if (this.byMappedSubIdx == 0)
                    MappedObj = parent as ISimpleObject;
                this.uiValue = ODValueConverter.GetUIntValue(PDOMappingObj);
                return true;
            }
            return false;
        }
        private uint _uiValue;
        /// <summary>
        /// Packed mapping value: bits 31 to 16 hold the target index, bits 15 to 8 the sub-index,
        /// and bits 7 to 0 the length in bits. Example: 0x60000108 is index 0x6000, sub-index 0x01,
        /// 8 bits.
        /// </summary>
        public uint uiValue
        {
            get
            {
                return _uiValue;
            }
            set
            {
                _uiValue = value;
            }
        }
        /// <summary>
        /// Setter keeps the low 16 bits and replaces the upper 16. Bits of the new value above
        /// 0xFFFF are lost in the shift.
        /// </summary>
        public uint uiMappedIndex
        {
            get
            {
                return uiValue >> 16;
            }
            set
            {
                uiValue = uiValue & 0xFFFF | value << 16;
            }
        }
        /// <summary>
        /// Setter touches only bits 15 to 8 of uiValue.
        /// </summary>
        public byte byMappedSubIdx
        {
            get
            {
                return (byte)(uiValue >> 8);
            }
            set
            {
                uiValue = uiValue & 0xFFFF00FF | ((uint)value << 8);
            }
        }
        /// <summary>
        /// Setter touches only bits 7 to 0. PDOObject.uiByteSize rounds this value up to whole
        /// bytes.
        /// </summary>
        public byte byBitSize
        {
            get
            {
                return (byte)uiValue;
            }
            set
            {
                uiValue = uiValue & 0xFFFFFF00 | value;
            }
        }
        #endregion

        #region Conversion from PDOMappingEntry to ISimpleObject
        /// <summary>
        /// Writes this entry as sub-object byMappingSubIdx of the mapping object at uiMappingIndex
        /// and re-resolves MappedObj. The index must be a receive or transmit mapping index or lie
        /// in 0x1381 to 0x13C0, otherwise it throws. It returns true on every path that does not
        /// throw.
        /// </summary>
        public bool SaveToOD(CANObjectDictionary OD, CODB_Database database, uint uiMappingIndex, byte byMappingSubIdx)
        {
            ISimpleObject localSubIndexObj = null;
            // check Index:
            if ((uiMappingIndex < (uint)PDOIndex.Index1600 || uiMappingIndex > (uint)PDOIndex.Index17FF) &&
                (uiMappingIndex < (uint)PDOIndex.Index1A00 || uiMappingIndex > 0x1BFF) &&
                (uiMappingIndex < 0x1381 || uiMappingIndex > 0x13C0))
                throw new Exception("No valid Mapping Index!");
            // Reuses the mapping object if the dictionary already has it, otherwise creates one
            // with only the entry counter.
            IStructuredObject localMappingObject = OD.GetObject(uiMappingIndex) as IStructuredObject;
            if (localMappingObject == null)
                localMappingObject = CreatePDOMappingObject(OD, database, uiMappingIndex, this.eOwner);
            if (localSubIndexObj == null)
                localSubIndexObj = localMappingObject.SubObjectList.GetSubObject((uint)ObjectCommon.NUMBER_OF_ENTRIES);
            // The counter is set to the number of sub-objects before this entry is added, and that
            // number includes the counter itself. When entries 1, 2 and 3 are saved in order, the
            // third call sees the counter plus entries 1 and 2 and writes 3.
            localSubIndexObj.DefaultValue = EDSHelper.ConvertStringAsHex((ulong)localMappingObject.SubObjectList.Count, 2);

            // insert Entry
            localSubIndexObj = null;
            // A database template for the exact sub-index has priority; the hand-built sub-object
            // below is used only when no template is produced.
            if (database != null)
            {
                localSubIndexObj = database.CreateCODBObject(uiMappingIndex, (int)byMappingSubIdx, this.eOwner) as ISimpleObject;
                if (localSubIndexObj != null)
                    OD.AddObject(localSubIndexObj);
            }
            if (localSubIndexObj == null)
            {
                if (uiMappingIndex >= 0x1381 && uiMappingIndex <= 0x13C0)
                {
                    string stParameterName = string.Empty;
                    // In the 0x1381 to 0x13C0 range, odd sub-indices are named as plain objects
                    // and even ones as the inverted copy of the one before. Sub-index 3 gives
                    // "SRDO Mapping Object 3" and sub-index 4 gives "SRDO Mapping Object 3
                    // (inverted)".
                    if (byMappingSubIdx % 2 != 0)
                        stParameterName = string.Format("SRDO Mapping Object {0}", byMappingSubIdx);
                    else
                        stParameterName = string.Format("SRDO Mapping Object {0} (inverted)", byMappingSubIdx - 1);

                    localSubIndexObj = localMappingObject.SubObjectList.AddSubObject((uint)byMappingSubIdx, stParameterName, ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RO);
                }
                else
                    localSubIndexObj = localMappingObject.SubObjectList.AddSubObject((uint)byMappingSubIdx, "Mapping Entry", ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_CONST);
                localSubIndexObj.ObjectRange = new ObjectLimits("0x0", "0xFFFFFFFF");
            }

            // Whichever way the sub-object was obtained, its default value is replaced by the
            // packed mapping value written as 8 hex digits.
            localSubIndexObj.DefaultValue = EDSHelper.ConvertStringAsHex(this.uiValue, 8);

            // Resolves the exact target sub-object first. If that fails, it uses the object at the
            // mapped index as a whole, which is found only when that object is itself a simple
            // object.
            MappedObj = OD.GetObject(uiMappedIndex, (int)byMappedSubIdx) as ISimpleObject;
            if (MappedObj == null)
                MappedObj = OD.GetObject(uiMappedIndex, -1) as ISimpleObject;
            return true;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Shallow copy: the clone shares PDOMappingObj and MappedObj with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
    #endregion

    #region PDOObject class

    /// <summary>
    /// Summary description for PDOObject.
    /// </summary>
    public class PDOObject : ICloneable
    {
        /// <summary>
        /// Index of the communication object. Its mapping object is always taken at this index plus
        /// 0x200, and Type derives RPDO or TPDO from it.
        /// </summary>
        public uint uiIndex = 0;
        public ObjectOwner eOwner;

        private string _stComObjName = string.Empty;
        private string _stMappingObjName = string.Empty;

        /// <summary>
        /// COB-ID settings, including the node-ID formula flag that SaveToOD writes as a "$NODEID+"
        /// prefix.
        /// </summary>
        private PDOCOBID _COBID = new PDOCOBID();

        public IStructuredObject ComObj = null;
        private uint _uiInhibitTime;
        private uint _uiEventTime;

        /// <summary>
        /// 255 is the transmission type used when nothing has been read yet; SetDefaultSettings
        /// also sets it on its fallback path.
        /// </summary>
        private byte _byTransmissionType = 255;
        private bool _bInhibitTimeSupported = true;
        private bool _bEventTimeSupported = true;

        /// <summary>
        /// Mapping entries in order. Position i is saved as sub-index i + 1.
        /// </summary>
        public List<PDOMappingEntry> lMappings = new List<PDOMappingEntry>();
        public IStructuredObject MappingObject = null;


        #region GetErrors

        /// <summary>
        /// Collects every mapping entry's errors and adds a length error when the mapped data
        /// exceeds 8 bytes.
        /// </summary>
        public LList<ICANError> GetErrors(int nProjectHandle, Guid slaveGuid)
        {
            LList<ICANError> errors = new LList<ICANError>();
            // Check mappings
            this.lMappings.ForEach(delegate(PDOMappingEntry mapping)
            {
                errors.AddRange(mapping.GetErrors(nProjectHandle, slaveGuid, this));
            });

            // uiByteSize rounds each entry up to whole bytes, so it can exceed 8 even when the
            // exact bit total would fit.
            if (this.uiByteSize > 8)
            {
                errors.Add(new PDOErrorLength(nProjectHandle, slaveGuid, this));
            }
            return errors;
        }
        #endregion

        #region Properties

        public string ComObjName
        {
            get
            {
                return _stComObjName;
            }
            set
            {
                _stComObjName = value;
            }
        }
        public string MappingObjName
        {
            get
            {
                return _stMappingObjName;
            }
            set
            {
                _stMappingObjName = value;
            }
        }
        #endregion

        #region Conversion from IODObject to PDOObject
        /// <summary>
        /// Loads name, owner, mapping entries, COB-ID, transmission type and optional timers from
        /// the communication object at uiIndex. Returns false when that object is missing or a
        /// lookup throws. Fields assigned before the failure keep their new values.
        /// </summary>
        public bool ReadFromOD(CANObjectDictionary OD, uint uiIndex)
        {
            try
            {
                this.uiIndex = uiIndex;
                ComObj = OD.GetObject(uiIndex) as IStructuredObject;
                if (ComObj == null)
                    return false;

                _stComObjName = ComObj.ParameterName;
                eOwner = ComObj.Owner;

                // A missing mapping object is allowed and leaves lMappings empty.
                MappingObject = OD.GetObject(uiIndex + 0x200) as IStructuredObject;
                lMappings = new List<PDOMappingEntry>();
                if (MappingObject != null)
                {
                    _stMappingObjName = MappingObject.ParameterName;
                    foreach (ISimpleObject obj in MappingObject.SubObjectList)
                    {
                        // Every sub-object except the entry counter becomes an entry. The entry is
                        // kept even when its target cannot be resolved, so GetErrors can report
                        // it.
                        if (obj.SubIndex != (uint)ObjectCommon.NUMBER_OF_ENTRIES)
                        {
                            PDOMappingEntry newEntry = new PDOMappingEntry();
                            newEntry.ReadFromOD(OD, obj);

                            lMappings.Add(newEntry);
                        }
                    }
                }

                bool bIsFormula;
                // The read also reports whether the stored value is a node-ID formula; that flag
                // is kept so SaveToOD can write the formula back.
                _COBID.uiCOBID = ODValueConverter.GetUIntValue(ComObj.SubObjectList[(uint)PDO_COMM.COB_ID_USED_BY_PDO], 0, out bIsFormula);
                _COBID.bIsFormula = bIsFormula;
                byTransmissionType = (byte)ODValueConverter.GetUIntValue(ComObj.SubObjectList[(uint)PDO_COMM.TRANSMISSION_TYPE]);
                // Inhibit time and event timer count as supported only if their sub-objects exist;
                // missing ones are stored as 0.
                InhibitTimeSupported = ComObj.SubObjectList.Contains((uint)PDO_COMM.INHIBIT_TIME);
                if (InhibitTimeSupported)
                {
                    uiInhibitTime = ODValueConverter.GetUIntValue(ComObj.SubObjectList[(uint)PDO_COMM.INHIBIT_TIME]);
                }
                else uiInhibitTime = 0;
                EventTimeSupported = ComObj.SubObjectList.Contains((uint)PDO_COMM.EVENT_TIMER);
                if (EventTimeSupported)
                {
                    uiEventTime = ODValueConverter.GetUIntValue(ComObj.SubObjectList[(uint)PDO_COMM.EVENT_TIMER]);
                }
                else uiEventTime = 0;
            }
            catch
            {
                return false;
            }

            return true;
        }
        #endregion

        #region Conversion from PDOObject to IODObject
        /// <summary>
        /// Removes the communication object and drops the reference. Any exception from the removal
        /// is ignored, so calling this when nothing exists is harmless.
        /// </summary>
        public void DeleteCOMObject(CANObjectDictionary OD)
        {
            try
            {
                OD.RemoveObject(this.uiIndex);
            }
            catch { }
            this.ComObj = null;
        }

        /// <summary>
        /// Same as DeleteCOMObject, for the mapping object at uiIndex plus 0x200.
        /// </summary>
        public void DeleteMappingObjects(CANObjectDictionary OD)
        {
            try
            {
                OD.RemoveObject(this.uiIndex + 0x200);
            }
            catch { }
            this.MappingObject = null;
        }

        /// <summary>
        /// Rebuilds the communication and mapping objects from the fields. Update notification is
        /// held between BeginUpdate and EndUpdate. Exceptions are not caught here; they reach the
        /// caller after EndUpdate has run. Type throws for an index outside both PDO ranges.
        /// </summary>
        public bool SaveToOD(CANObjectDictionary OD, CODB_Database database)
        {
            try
            {
                OD.BeginUpdate();
                uint uiHighestSub;
                // uiHighestSub is the last communication sub-index to keep. An RPDO stops at
                // transmission type. A TPDO stops at the event timer if it is supported, else at
                // inhibit time if that is supported, else at transmission type.
                if (Type == PDOType.RPDO)
                    uiHighestSub = (uint)PDO_COMM.TRANSMISSION_TYPE;
                else
                {
                    if (EventTimeSupported)
                        uiHighestSub = (uint)PDO_COMM.EVENT_TIMER;
                    else if (InhibitTimeSupported)
                        uiHighestSub = (uint)PDO_COMM.INHIBIT_TIME;
                    else
                        uiHighestSub = (uint)PDO_COMM.TRANSMISSION_TYPE;
                }
                // Both objects are removed first so that stale sub-objects and mapping entries
                // from a previous save cannot remain.
                DeleteCOMObject(OD);
                DeleteMappingObjects(OD);

                if (database != null)
                    ComObj = database.CreateCODBObject(uiIndex, -1, eOwner, false) as IStructuredObject;
                if (ComObj != null)
                {
                    // Template sub-objects beyond the chosen highest sub-index are removed so that
                    // unsupported timers are not written.
                    ComObj.SubObjectList.RemoveAll(delegate(ISimpleObject subobj)
                        {
                            return subobj.SubIndex > uiHighestSub;
                        });
                    OD.AddObject(ComObj);
                }
                else
                {
                    string stComObjName;
                    if (Type == PDOType.RPDO)
                    {
                        stComObjName = "Receive PDO Communication Parameter " + (uiIndex - (uint)PDOIndex.Index1400 + 1).ToString();
                        uiHighestSub = (uint)PDO_COMM.TRANSMISSION_TYPE;
                    }
                    else
                    {
                        stComObjName = "Transmit PDO Communication Parameter " + (uiIndex - (uint)PDOIndex.Index1800 + 1).ToString();
                        if (EventTimeSupported)
                            uiHighestSub = (uint)PDO_COMM.EVENT_TIMER;
                        else if (InhibitTimeSupported)
                            uiHighestSub = (uint)PDO_COMM.INHIBIT_TIME;
                        else
                            uiHighestSub = (uint)PDO_COMM.TRANSMISSION_TYPE;
                    }
                    ComObj = OD.AddStructuredObject(stComObjName, uiIndex, ObjectTypes.RECORD, eOwner);
                }
                // The stored name overrides both the template name and the fallback name.
                ComObj.ParameterName = _stComObjName;

                ISimpleObject dummySimp;
                if (!ComObj.SubObjectList.Contains((uint)ObjectCommon.NUMBER_OF_ENTRIES))
                {
                    dummySimp = ComObj.SubObjectList.AddSubObject((uint)ObjectCommon.NUMBER_OF_ENTRIES, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RO);
                    dummySimp.ObjectRange = new ObjectLimits("0x2", "0x5");
                }
                else
                    dummySimp = ComObj.SubObjectList[(uint)ObjectCommon.NUMBER_OF_ENTRIES];
                // The entry counter is set to the highest kept sub-index, in hex.
                dummySimp.DefaultValue = "0x" + uiHighestSub.ToString("X");

                if (!ComObj.SubObjectList.Contains((uint)PDO_COMM.COB_ID_USED_BY_PDO))
                    dummySimp = ComObj.SubObjectList.AddSubObject((uint)PDO_COMM.COB_ID_USED_BY_PDO, "COB-ID", ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RW);
                else
                    dummySimp = ComObj.SubObjectList[(uint)PDO_COMM.COB_ID_USED_BY_PDO];
                dummySimp.DefaultValue = "0x" + _COBID.uiCOBID.ToString("X");
                // A formula COB-ID is stored as "$NODEID+0x..." so that the node ID is added when
                // the value is evaluated.
                if (_COBID.bIsFormula)
                    dummySimp.DefaultValue = "$NODEID+" + dummySimp.DefaultValue;

                if (!ComObj.SubObjectList.Contains((uint)PDO_COMM.TRANSMISSION_TYPE))
                {
                    dummySimp = ComObj.SubObjectList.AddSubObject((uint)PDO_COMM.TRANSMISSION_TYPE, "Transmission Type", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RW);
                    dummySimp.ObjectRange = new ObjectLimits("0x0", "0xFF");
                }
                else
                    dummySimp = ComObj.SubObjectList[(uint)PDO_COMM.TRANSMISSION_TYPE];
                dummySimp.DefaultValue = EDSHelper.ConvertStringAsHex((ulong)byTransmissionType, 2);

                // These three blocks compare uiHighestSub with rising PDO_COMM values. Choosing
                // the event timer therefore also writes inhibit time and the reserved sub-object,
                // even when InhibitTimeSupported is false.
                if (uiHighestSub > (uint)PDO_COMM.TRANSMISSION_TYPE) // if inhibit/event are supported
                {
                    if (!ComObj.SubObjectList.Contains((uint)PDO_COMM.INHIBIT_TIME))
                        dummySimp = ComObj.SubObjectList.AddSubObject((uint)PDO_COMM.INHIBIT_TIME, "Inhibit Time", ObjectTypes.VAR, DataTypes.UNSIGNED16, AccessTypes.ACCESS_RW);
                    else
                        dummySimp = ComObj.SubObjectList[(uint)PDO_COMM.INHIBIT_TIME];
                    dummySimp.DefaultValue = "0x" + uiInhibitTime.ToString("X");
                }
                if (uiHighestSub > (uint)PDO_COMM.INHIBIT_TIME)
                {
                    if (!ComObj.SubObjectList.Contains((uint)PDO_COMM.RESERVED))
                        dummySimp = ComObj.SubObjectList.AddSubObject((uint)PDO_COMM.RESERVED, "Reserved", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RW);
                    else
                        dummySimp = ComObj.SubObjectList[(uint)PDO_COMM.RESERVED];
                    dummySimp.DefaultValue = "0x0";
                }
                if (uiHighestSub > (uint)PDO_COMM.RESERVED)
                {
                    if (!ComObj.SubObjectList.Contains((uint)PDO_COMM.EVENT_TIMER))
                        dummySimp = ComObj.SubObjectList.AddSubObject((uint)PDO_COMM.EVENT_TIMER, "Event Timer", ObjectTypes.VAR, DataTypes.UNSIGNED16, AccessTypes.ACCESS_RW);
                    else
                        dummySimp = ComObj.SubObjectList[(uint)PDO_COMM.EVENT_TIMER];
                    dummySimp.DefaultValue = "0x" + uiEventTime.ToString("X");
                }

                // The mapping object is created again after the earlier deletion and then filled
                // entry by entry.
                MappingObject = PDOMappingEntry.CreatePDOMappingObject(OD, database, uiIndex + 0x200, eOwner);
                MappingObject.ParameterName = _stMappingObjName;
                // Entries must be saved in list order: each call sets the counter from the
                // sub-objects added so far.
                for (int i = 0; i < lMappings.Count; i++)
                    lMappings[i].SaveToOD(OD, database, uiIndex + 0x200, (byte)(i + 1));
            }
            finally
            {
                // Ensures that the event handlers are always executed, 
                // even if an error occured.
                OD.EndUpdate();
            }
            return true;
        }
        #endregion

        public PDOCOBID COBID
        {
            get
            {
                return _COBID;
            }
            set
            {
                _COBID = value;
            }
        }
        public byte byTransmissionType
        {
            get
            {
                return _byTransmissionType;
            }
            set
            {
                _byTransmissionType = value;
            }
        }

        public bool InhibitTimeSupported
        {
            get
            {
                return _bInhibitTimeSupported;
            }
            set
            {
                _bInhibitTimeSupported = value;
            }
        }
        public uint uiInhibitTime
        {
            get
            {
                return _uiInhibitTime;
            }
            set
            {
                _uiInhibitTime = value;
            }
        }
        public bool EventTimeSupported
        {
            get
            {
                return _bEventTimeSupported;
            }
            set
            {
                _bEventTimeSupported = value;
            }
        }
        public uint uiEventTime
        {
            get
            {
                return _uiEventTime;
            }
            set
            {
                _uiEventTime = value;
            }
        }

        /// <summary>
        /// RPDO for Index1400 to Index15FF, TPDO for Index1800 to Index19FF. Any other index
        /// throws.
        /// </summary>
        public PDOType Type
        {
            get
            {
                if (uiIndex >= (uint)PDOIndex.Index1400 && uiIndex <= (uint)PDOIndex.Index15FF)
                    return PDOType.RPDO;
                else if (uiIndex >= (uint)PDOIndex.Index1800 && uiIndex <= (uint)PDOIndex.Index19FF)
                    return PDOType.TPDO;
                throw new Exception("PDOObject.PDOType: Invalid uiIndex.");
            }
        }

        /// <summary>
        /// Sums the size of each entry rounded up to whole bytes. Bit sizes 1, 16 and 12 give 1 + 2
        /// + 2 = 5.
        /// </summary>
        public uint uiByteSize
        {
            get
            {
                uint ByteSize = 0;
                foreach (PDOMappingEntry mapping in lMappings)
                {
                    ByteSize += (uint)((mapping.byBitSize + 7) / 8);
                }
                return ByteSize;
            }
        }
        /// <summary>
        /// Resets the COB-ID and loads defaults for uiIndex. With a database it first reads the
        /// templates through a temporary dictionary. If there is no database or no template, or if
        /// any step throws, it uses fixed values for the first four receive or transmit PDOs. On
        /// the fixed-value path lMappings and eOwner keep their previous values.
        /// </summary>
        public void SetDefaultSettings(CODB_Database database)
        {
            _COBID = new PDOCOBID();
            if (database != null)
            {
                try
                {
                    // The temporary dictionary lets ReadFromOD be reused on the template objects
                    // without touching the real dictionary.
                    CANObjectDictionary OD = new CANObjectDictionary();
                    IStructuredObject localComObject = database.CreateCODBObject(uiIndex, -1, ObjectOwner.User, false) as IStructuredObject;
                    OD.AddObject(localComObject);
                    IStructuredObject localMapObject = database.CreateCODBObject(uiIndex + 0x200, -1, ObjectOwner.User) as IStructuredObject;
                    OD.AddObject(localMapObject);

                    if (ReadFromOD(OD, uiIndex))
                    {
                        OD.RemoveObject(localComObject.Index);
                        OD.RemoveObject(localMapObject.Index);
                        // Template mapping entries are discarded, so defaults never carry any
                        // mappings; ComObj keeps pointing at the template object.
                        lMappings.Clear();
                        return;
                    }
                }
                catch { }
            }

            // From here on, an index in neither PDO range only gets the new COB-ID and
            // transmission type 255.
            ComObj = null;
            if (uiIndex >= (uint)PDOIndex.Index1400 && uiIndex <= (uint)PDOIndex.Index15FF) // RPDO
            {
                uint uiPDONr = uiIndex - (uint)PDOIndex.Index1400;

                _stComObjName = "Receive PDO Communication Parameter";
                _stMappingObjName = "RPDO Mapping Parameter";

                _COBID.bIsFormula = true;
                _COBID.b29BitFrame = false;

                // PDOs 0 to 3 get an enabled, node-ID-relative 11-bit COB-ID from the four base
                // values. Any later PDO gets COB-ID 0, no formula and is disabled.
                switch (uiPDONr)
                {
                    case 0:
                        _COBID.uiCOBID = (uint)PDOIndex.Index200;
                        _COBID.bEnabled = true;
                        break;
                    case 1:
                        _COBID.uiCOBID = (uint)PDOIndex.Index300;
                        _COBID.bEnabled = true;
                        break;
                    case 2:
                        _COBID.uiCOBID = (uint)PDOIndex.Index400;
                        _COBID.bEnabled = true;
                        break;
                    case 3:
                        _COBID.uiCOBID = (uint)PDOIndex.Index500;
                        _COBID.bEnabled = true;
                        break;
                    default:
                        _COBID.uiCOBID = 0x0;
                        _COBID.bIsFormula = false;
                        _COBID.bEnabled = false;
                        break;
                }

                this.EventTimeSupported = false;
                this.uiEventTime = 0;
                this.InhibitTimeSupported = false;
                this.uiInhibitTime = 0;
            }
            else if (uiIndex >= (uint)PDOIndex.Index1800 && uiIndex <= (uint)PDOIndex.Index19FF) // TPDO
            {
                uint uiPDONr = uiIndex - (uint)PDOIndex.Index1800;

                _COBID.bIsFormula = true;
                _COBID.b29BitFrame = false;

                _stComObjName = "Transmit PDO Communication Parameter";
                _stMappingObjName = "TPDO Mapping Parameter";

                switch (uiPDONr)
                {
                    case 0:
                        _COBID.uiCOBID = (uint)PDOIndex.Index180;
                        _COBID.bEnabled = true;
                        break;
                    case 1:
                        _COBID.uiCOBID = (uint)PDOIndex.Index280;
                        _COBID.bEnabled = true;
                        break;
                    case 2:
                        _COBID.uiCOBID = (uint)PDOIndex.Index380;
                        _COBID.bEnabled = true;
                        break;
                    case 3:
                        _COBID.uiCOBID = (uint)PDOIndex.Index480;
                        _COBID.bEnabled = true;
                        break;
                    default:
                        _COBID.uiCOBID = 0x0;
                        _COBID.bIsFormula = false;
                        _COBID.bEnabled = false;
                        break;
                }

                // TPDO defaults enable both timers with value 0, while RPDO defaults disable them.
                // This choice controls which sub-objects SaveToOD writes.
                this.EventTimeSupported = true;
                this.uiEventTime = 0;
                this.InhibitTimeSupported = true;
                this.uiInhibitTime = 0;
            }
            byTransmissionType = 255;
        }

        #region ICloneable Members

        /// <summary>
        /// The clone gets its own list of cloned mapping entries, so editing its mappings leaves
        /// the original unchanged. ComObj and MappingObject are still shared with the original.
        /// </summary>
        public object Clone()
        {
            PDOObject result = this.MemberwiseClone() as PDOObject;
            result.lMappings = new List<PDOMappingEntry>();
            foreach (PDOMappingEntry mapping in lMappings)
            {
                result.lMappings.Add(mapping.Clone() as PDOMappingEntry);
            }
            return result;
        }

        #endregion
    }
    #endregion

    #region StringNormalizer

    /// <summary>
    /// Encloses a string in single quotes.
    /// </summary>
    public static class StringNormalizer
    {
        #region StringNormalizer

        /// <summary>
        /// Adds a leading quote and a trailing quote where missing. "abc" becomes "'abc'" and "'x'"
        /// stays unchanged. A lone "'" counts as only an opening quote and becomes "''", and an
        /// empty string also ends as "''". A null argument throws.
        /// </summary>
        public static string Normalize(string stValue)
        {
            if (stValue.StartsWith("'") == false)
                stValue = "'" + stValue;
            if (stValue.EndsWith("'") == false || stValue.Equals("'")) // is single quote
                stValue += "'";
            return stValue;
        }
        #endregion
    }
    #endregion

    #region TypeChecker

    /// <summary>
    /// Summary description for TypeChecker.
    /// </summary>
    public static class TypeChecker
    {
        #region TypeChecker

        /// <summary>
        /// Returns true when stValue is empty or a valid literal of eDataType. Formula values are
        /// accepted only when bFormulaAllowed is set and are then not checked against the type.
        /// Values needing calculation, unsupported types and any exception give false.
        /// </summary>
        public static bool CheckType(string stValue, DataTypes eDataType, bool bFormulaAllowed)
        {
            try
            {
                if (string.IsNullOrEmpty(stValue))
                    return true;
                bool bNeedsCalculation;
                // Returns whether the text is a formula and reports separately whether it needs
                // calculation; either outcome can reject the value just below.
                bool bIsFormula = PELTELOR.ElreVia.DeviceEditorCANbusDevice.MathFunctions.COBIDFormulaParser.NeedsCalculation(stValue, out bNeedsCalculation);

                if ((bIsFormula && !bFormulaAllowed) || bNeedsCalculation)
                    return false;

                // Only non-formula text reaches the type checks. An allowed formula returns true
                // in the else branch.
                if (!bIsFormula)
                {
                    switch (eDataType)
                    {
                        #region boolean
                        case DataTypes.BOOLEAN:
                            {
                                long lValue;
                                // Numbers may be decimal or hex with the "16#" prefix, so "16#1"
                                // parses as 1. Values other than 0 or 1 break out of the switch
                                // and end as false.
                                if (stValue.StartsWith("16#"))
                                {
                                    if (!long.TryParse(stValue.Substring(3), System.Globalization.NumberStyles.HexNumber, null, out lValue))
                                        return false;
                                }
                                else if (!long.TryParse(stValue, out lValue))
                                    return false;
                                if (lValue != 0 && lValue != 1)
                                    break;
                                return true;
                            }
                        #endregion
                        #region integer
                        case DataTypes.INTEGER8:
                        case DataTypes.INTEGER16:
                        case DataTypes.INTEGER32:
                        case DataTypes.INTEGER24:
                        case DataTypes.INTEGER40:
                        case DataTypes.INTEGER48:
                        case DataTypes.INTEGER56:
                        case DataTypes.INTEGER64:
                            {
                                long lValue;
                                if (stValue.StartsWith("16#"))
                                {
                                    if (!long.TryParse(stValue.Substring(3), System.Globalization.NumberStyles.HexNumber, null, out lValue))
                                        return false;
                                }
                                else if (!long.TryParse(stValue, out lValue))
                                    return false;

                                switch (eDataType)
                                {
                                    case DataTypes.INTEGER8: return lValue >= sbyte.MinValue && lValue <= sbyte.MaxValue;
                                    case DataTypes.INTEGER16: return lValue >= short.MinValue && lValue <= short.MaxValue;
                                    case DataTypes.INTEGER32: return lValue >= int.MinValue && lValue <= int.MaxValue;
                                    // The bounds for the 24- to 56-bit types are computed as
                                    // doubles. For INTEGER24 the accepted range is -8388608 to
                                    // 8388607.
                                    case DataTypes.INTEGER24: return lValue >= -Math.Pow(2, 23) && lValue <= Math.Pow(2, 23) - 1;
                                    case DataTypes.INTEGER40: return lValue >= -Math.Pow(2, 39) && lValue <= Math.Pow(2, 39) - 1;
                                    case DataTypes.INTEGER48: return lValue >= -Math.Pow(2, 47) && lValue <= Math.Pow(2, 47) - 1;
                                    case DataTypes.INTEGER56: return lValue >= -Math.Pow(2, 55) && lValue <= Math.Pow(2, 55) - 1;
                                    case DataTypes.INTEGER64: return lValue >= long.MinValue && lValue <= long.MaxValue;
                                }
                                break;
                            }
                        #endregion
                        #region unsigned
                        case DataTypes.UNSIGNED8:
                        case DataTypes.UNSIGNED16:
                        case DataTypes.UNSIGNED32:
                        case DataTypes.UNSIGNED24:
                        case DataTypes.UNSIGNED40:
                        case DataTypes.UNSIGNED48:
                        case DataTypes.UNSIGNED56:
                        case DataTypes.UNSIGNED64:
                            {
                                ulong ulValue;
                                // Text with a minus sign fails to parse as ulong and returns
                                // false. "16#100" parses to 256, which is rejected for UNSIGNED8.
                                if (stValue.StartsWith("16#"))
                                {
                                    if (!ulong.TryParse(stValue.Substring(3), System.Globalization.NumberStyles.HexNumber, null, out ulValue))
                                        return false;
                                }
                                else if (!ulong.TryParse(stValue, out ulValue))
                                    return false;

                                switch (eDataType)
                                {
                                    case DataTypes.UNSIGNED8: return ulValue >= byte.MinValue && ulValue <= byte.MaxValue;
                                    case DataTypes.UNSIGNED16: return ulValue >= ushort.MinValue && ulValue <= ushort.MaxValue;
                                    case DataTypes.UNSIGNED32: return ulValue >= uint.MinValue && ulValue <= uint.MaxValue;
                                    case DataTypes.UNSIGNED24: return ulValue >= ushort.MinValue && ulValue <= Math.Pow(2, 24) - 1;
                                    case DataTypes.UNSIGNED40: return ulValue >= uint.MinValue && ulValue <= Math.Pow(2, 40) - 1;
                                    case DataTypes.UNSIGNED48: return ulValue >= ushort.MinValue && ulValue <= Math.Pow(2, 48) - 1;
                                    case DataTypes.UNSIGNED56: return ulValue >= uint.MinValue && ulValue <= Math.Pow(2, 56) - 1;
                                    case DataTypes.UNSIGNED64: return ulValue >= ulong.MinValue && ulValue <= ulong.MaxValue;
                                }
                                break;
                            }
                        #endregion
                        #region string
                        // Visible strings pass if converting them to single-byte text does not
                        // throw. The conversion result itself is not used, and an exception there
                        // is caught and gives false.
                        case DataTypes.VISIBLE_STRING:
                            (((ILanguageModelManager21)APEnvironment.LanguageModelMgr).GetConverterFromIEC() as IConverterFromIEC2).GetSingleByteString(stValue);
                            return true;
                        case DataTypes.OCTET_STRING:
                            return true;
                        case DataTypes.UNICODE_STRING:
                            return true;
                        #endregion
                        #region time
                        case DataTypes.TIME_OF_DAY:
                        case DataTypes.TIME_DIFFERENCE:
                            return false; // currently not supported
                        #endregion
                        #region domain
                        case DataTypes.DOMAIN:
                            return false; // currently not supported
                        #endregion
                        #region float
                        case DataTypes.REAL32:
                            {
                                float flValue;
                                // A comma breaks out of the switch and gives false. Other text is
                                // parsed with the default float parsing.
                                if (stValue.Contains(','))//allow only the dot character
                                    break;
                                if (!float.TryParse(stValue, out flValue))
                                    return false;

                                return true;
                            }
                        case DataTypes.REAL64:
                            {
                                double dblValue;
                                if (stValue.Contains(','))//allow only the dot character
                                    break;
                                if (!double.TryParse(stValue, out dblValue))
                                    return false;

                                return true;
                            }
                        #endregion
                    }
                }
                else
                {
                    return true;
                }
            }
            catch { }
            // Reached when the switch breaks out, when the data type has no case, or after an
            // exception.
            return false;
        }
        #endregion
    }
    #endregion
}
