/*
 * Keeps one SRDO in editable form and moves it to and from a CANObjectDictionary across three
 * places: the communication record at uiIndex, the mapping record at uiIndex + 0x80, and the
 * signature subentry of 0x13FF at subindex uiIndex - 0x1300 (0x1301 gives 0x1381 and 0x13FF sub
 * 1). ReadFromOD fills the fields and the SRDOMapping list from those objects. SaveToOD deletes
 * them and rebuilds them from the fields, using database templates when given. The Delete methods
 * remove each part and clear the matching reference, and SetDefaultSettings loads template values
 * by reading a temporary dictionary.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary
{
    public class SRDOObject : System.ICloneable
    {
        #region private fields

        /// <summary>
        /// Taken from OD.GetSRDODirection on read and written back with SetSRDODirection on save.
        /// It is separate from the Information Direction subentry held in _eInformationDirection.
        /// </summary>
        private InformationDirection _eAllowedSRDODirection;

        private string _stComObjName = String.Empty;
        private string _stMappingObjName = String.Empty;

        private InformationDirection _eInformationDirection;

        /// <summary>
        /// Start values for a new object. ReadFromOD overwrites both, setting SRVT to 0 and the
        /// flag to false when subentry 3 is missing.
        /// </summary>
        private bool _bSRVTSupported = true;
        private byte _bySRVT = 20;

        private ushort _uiRefreshTimeSCT;

        /// <summary>
        /// Start value, kept until ReadFromOD loads communication subentry 4.
        /// </summary>
        private byte _byTransmissionType = 0xFE;

        /// <summary>
        /// The two COB-IDs are stored in communication subentries 5 and 6.
        /// </summary>
        private PDOCOBID _COBID1 = new PDOCOBID();
        private PDOCOBID _COBID2 = new PDOCOBID();

        #endregion

        #region public properties

        public string		ComObjName			{ get { return _stComObjName; } set { _stComObjName = value; } }
        public string		MappingObjName		{ get { return _stMappingObjName; } set { _stMappingObjName = value; } }


        #endregion

        #region public fields

        /// <summary>
        /// Signature subentry of 0x13FF for this SRDO. It is null when the dictionary has none and
        /// after DeleteCRCObject.
        /// </summary>
        public ISimpleObject   CRCSubObject;
        public ObjectOwner     eOwner;
        /// <summary>
        /// Index of the communication record, from which the mapping index (+0x80) and the
        /// signature subindex (-0x1300) are derived. The (byte) casts keep only the low 8 bits of
        /// uiIndex - 0x1300.
        /// </summary>
        public uint            uiIndex;

        public IStructuredObject ComObj;
        public IStructuredObject MappingObject;

        /// <summary>
        /// Null until ReadFromOD or Clone assigns a list, yet uiByteSize and SaveToOD iterate it,
        /// so one of those must run first.
        /// </summary>
        public List<SRDOMapping> lMappings;

        #endregion

        /// <summary>
        /// Rounds each mapping's bit size up to whole bytes and then sums them. A 1-bit and a
        /// 12-bit mapping give 1 + 2 = 3 bytes, not the 2 bytes that 13 bits would fill.
        /// </summary>
        public uint uiByteSize
        {
            get
            {
                uint byteSize = 0;
                foreach (SRDOMapping mapping in lMappings)
                {
                    byteSize += (uint)((mapping.MappingPlainObject.byBitSize + 7) / 8);
                }
                return byteSize;
            }
        }


        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone copies every field, so the dictionary references and the SRDOMapping
        /// instances stay shared. Only the two COB-IDs are cloned and the list itself is new, so
        /// the copy can change COB-IDs or add and drop mappings without altering the original.
        /// </summary>
        public object Clone()
        {
            SRDOObject res = (SRDOObject)MemberwiseClone();
            res.COBID1 = (PDOCOBID)COBID1.Clone();
            res.COBID2 = (PDOCOBID)COBID2.Clone();
            res.lMappings = new List<SRDOMapping>(lMappings);
            return res;
        }

        #endregion

        /// <summary>
        /// Any exception from RemoveObject is swallowed and ComObj is cleared either way, so the
        /// call can be repeated.
        /// </summary>
        public void DeleteCOMObject(CANObjectDictionary OD)
        {
            try
            {
                OD.RemoveObject(uiIndex);
            }
            catch
            {
            }
            ComObj = null;
        }

        public void DeleteCRCObject(CANObjectDictionary OD)
        {
            try
            {
                // Removes only this SRDO's signature subentry; uiIndex 0x1302 gives subindex 2.
                OD.RemoveObject(0x13FF, (int)(byte)(uiIndex - 0x1300));

                IStructuredObject ConfigObj = OD.GetObject(0x13FF) as IStructuredObject;
                // With at most subentry 0 left, no signature remains and the whole 0x13FF object
                // is removed.
                if (ConfigObj != null && ConfigObj.SubObjectList.Count <= 1)
                {
                    OD.RemoveObject(0x13FF);
                }
            }
            catch
            {
            }
            CRCSubObject = null;
        }

        public void DeleteMappingObjects(CANObjectDictionary OD)
        {
            try
            {
                OD.RemoveObject(uiIndex + 0x80);
            }
            catch
            {
            }
            MappingObject = null;
        }

        /// <summary>
        /// Removes the three parts in turn. Each step ignores its own failure, so a missing part
        /// does not stop the others.
        /// </summary>
        public void DeleteSRDO(CANObjectDictionary OD)
        {
            DeleteCOMObject(OD);
            DeleteMappingObjects(OD);
            DeleteCRCObject(OD);
        }

        /// <summary>
        /// Returns false when uiIndex has no structured object or when any step throws. Fields set
        /// before the failure keep their new values, including uiIndex and the allowed direction.
        /// </summary>
        public bool ReadFromOD(CANObjectDictionary OD, uint uiIndex)
        {
            try
            {
                _eAllowedSRDODirection = OD.GetSRDODirection(uiIndex);

                this.uiIndex = uiIndex;

                ComObj = OD.GetObject(uiIndex) as IStructuredObject;

                if(ComObj == null)
                {
                    return false;
                }

                ComObjName = ComObj.ParameterName;
                eOwner = ComObj.Owner;

                // Read Mapping Parameters
                MappingObject = OD.GetObject(uiIndex + 0x80) as IStructuredObject;

                lMappings = new List<SRDOMapping>();
                if (MappingObject != null)
                {
                    MappingObjName = MappingObject.ParameterName;

                    // Mapping subentries come in pairs starting at 1: (1,2) is the first mapping
                    // and (3,4) the second. With subentries 0 to 4 (Count 5), i takes the values 1
                    // and 3.
                    for (int i = 1; i < MappingObject.SubObjectList.Count; i += 2)
                    {
                        ISimpleObject MappingIndexObj = MappingObject.SubObjectList.GetSubObject((uint)i);
                        ISimpleObject MappingSubIndexObj = MappingObject.SubObjectList.GetSubObject((uint)(i + 1));

                        // A gap ends the scan, so pairs after a missing subentry are not read.
                        if (MappingIndexObj == null || MappingSubIndexObj == null)
                            break;

                        SRDOMapping mapping = new SRDOMapping(this);
                        // Mappings that fail to read are skipped, so lMappings can be shorter than
                        // the number of pairs.
                        if (mapping.ReadFromOD(OD, MappingIndexObj, MappingSubIndexObj))
                        {
                            lMappings.Add(mapping);
                        }
                    }
                }

                // Read Communication Parameters
                InformationDirection = (InformationDirection)ODValueConverter.GetUIntValue(ComObj.SubObjectList[1], 0);
                // Along with each COB-ID value, GetUIntValue returns a formula flag, which is kept
                // in the matching PDOCOBID.
                COBID1.uiCOBID = (uint)ODValueConverter.GetUIntValue(ComObj.SubObjectList[5], 0, out bool bFormula);
                COBID1.bIsFormula = bFormula;
                COBID2.uiCOBID = (uint)ODValueConverter.GetUIntValue(ComObj.SubObjectList[6], 0, out bFormula);
                COBID2.bIsFormula = bFormula;
                TransmissionType = (byte)ODValueConverter.GetUIntValue(ComObj.SubObjectList[4], 0);                
                RefreshTimeSCT = (ushort)ODValueConverter.GetUIntValue(ComObj.SubObjectList[2], 0);

                // SRVT is object 1300 3 and is not mandatory
                SRVTSupported = ComObj.SubObjectList.Contains(3);
                // A missing SRVT is recorded as unsupported with value 0, replacing the start
                // value of 20.
                if (SRVTSupported)
                {
                    SRVT = (byte)ODValueConverter.GetUIntValue(ComObj.SubObjectList[3], 0);
                }
                else
                {
                    SRVT = 0;
                }

                // Null when 0x13FF or this subindex does not exist; ReadFromOD still returns true
                // in that case.
                CRCSubObject = OD.GetObject(0x13FF, (int)(byte)(uiIndex - 0x1300)) as ISimpleObject;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites all three parts from the current fields. Exceptions are not caught here and
        /// reach the caller, but the finally block still pairs BeginUpdate with EndUpdate.
        /// </summary>
        public bool SaveToOD(CANObjectDictionary OD, PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB.CODB_Database database)
        {
            try
            {
                OD.BeginUpdate();

                // Highest communication subindex. It is written into subentry 0, and template
                // subentries above it are dropped.
                uint highestSub = 6;

                // Communication Parameters
                DeleteCOMObject(OD);
                DeleteMappingObjects(OD);
                DeleteCRCObject(OD);


                // After the deletes ComObj is null. Without a database, or when the template is
                // not a structured object, a new RECORD named after the SRDO number is created
                // instead.
                if (database != null)
                {
                    ComObj = database.CreateCODBObject(uiIndex, -1, eOwner, false) as IStructuredObject;
                }

                if (ComObj != null)
                {
                    ComObj.SubObjectList.RemoveAll(subobj => subobj.SubIndex > highestSub);
                    OD.AddObject(ComObj);
                }
                else
                {
                    String str = string.Format("SRDO Communication Parameter {0}", (uiIndex - 0x1300).ToString());
                    ComObj = OD.AddStructuredObject(str, uiIndex, ObjectTypes.RECORD, eOwner);
                }

                ComObj.ParameterName = ComObjName;

                ISimpleObject newObject;
                // Each subentry 0 to 6 is reused from the template if present or else added with
                // its data type and access. Its default value is then set from the matching field.
                if (!ComObj.SubObjectList.Contains(0))
                {
                    newObject = ComObj.SubObjectList.AddSubObject(0, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RO);
                    newObject.ObjectRange = new ObjectLimits("0x6", "0x6");
                }
                else
                {
                    newObject = ComObj.SubObjectList[0];
                }
                newObject.DefaultValue = EDSHelper.ConvertStringAsHex(highestSub, 2);

                if (!ComObj.SubObjectList.Contains(1))
                {
                    newObject = ComObj.SubObjectList.AddSubObject(1, "Information Direction", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RW);
                }
                else
                {
                    newObject = ComObj.SubObjectList[1];
                }
                newObject.DefaultValue = EDSHelper.ConvertStringAsHex((byte)InformationDirection, 2);

                if (!ComObj.SubObjectList.Contains(2))
                {
                    newObject = ComObj.SubObjectList.AddSubObject(2, "Refresh Time / SCT", ObjectTypes.VAR, DataTypes.UNSIGNED16, AccessTypes.ACCESS_RW);
                }
                else
                {
                    newObject = ComObj.SubObjectList[2];
                }
                newObject.DefaultValue = EDSHelper.ConvertStringAsHex(RefreshTimeSCT, 2);

                if (!ComObj.SubObjectList.Contains(3))
                {
                    newObject = ComObj.SubObjectList.AddSubObject(3, "SRVT", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RW);
                }
                else
                {
                    newObject = ComObj.SubObjectList[3];
                }
                newObject.DefaultValue = EDSHelper.ConvertStringAsHex(SRVT, 2);

                if (!ComObj.SubObjectList.Contains(4))
                {
                    newObject = ComObj.SubObjectList.AddSubObject(4, "Transmission Type", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RO);
                }
                else
                {
                    newObject = ComObj.SubObjectList[4];
                }
                newObject.DefaultValue = EDSHelper.ConvertStringAsHex(TransmissionType, 2);

                if (!ComObj.SubObjectList.Contains(5))
                {
                    newObject = ComObj.SubObjectList.AddSubObject(5, "COB-ID 1", ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RW);
                }
                else
                {
                    newObject = ComObj.SubObjectList[5];
                }
                // The 16# prefix in SimpleFormula is rewritten as 0x to match the other hex
                // defaults.
                newObject.DefaultValue = COBID1.SimpleFormula.Replace("16#", "0x");

                if (!ComObj.SubObjectList.Contains(6))
                {
                    newObject = ComObj.SubObjectList.AddSubObject(6, "COB-ID 2", ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RW);
                }
                else
                {
                    newObject = ComObj.SubObjectList[6];
                }
                newObject.DefaultValue = COBID2.SimpleFormula.Replace("16#", "0x");



                // Mapping Parameters
                MappingObject = SRDOMapping.CreateSRDOMappingObject(OD, database, uiIndex + 0x80, eOwner);
                MappingObject.ParameterName = MappingObjName;

                // Mapping i takes the pair starting at subindex i*2+1 (mapping 0 at 1, mapping 1
                // at 3), the same order ReadFromOD reads. Afterwards subentry 0 receives the
                // highest subindex present, written in hex.
                for (int i = 0; i < lMappings.Count; i++)
                {
                    lMappings[i].SaveToOD(OD, database, uiIndex + 0x80, (byte)(i * 2 + 1));
                }

                (MappingObject.SubObjectList[0]).DefaultValue = "0x" + MappingObject.SubObjectList.HighestSubIndex.ToString("X");


                // Signature
                IStructuredObject ConfigObj = OD.GetObject(0x13FF) as IStructuredObject;

                // A missing 0x13FF is created from the database template with every subentry above
                // 0 stripped, or else as a new ARRAY. This way no other SRDO's signature comes
                // from the template.
                if (ConfigObj == null)
                {
                    if (database != null)
                    {
                        ConfigObj = database.CreateCODBObject(0x13FF, -1, eOwner, false) as IStructuredObject;
                        if (ConfigObj != null)
                        {
                            ConfigObj.SubObjectList.RemoveAll(subobj => subobj.SubIndex > 0);
                        }
                    }
                    if (ConfigObj == null)
                    {
                        ConfigObj = OD.AddStructuredObject("Safety Configuration Signature", 0x13FF, ObjectTypes.ARRAY, eOwner);
                    }
                    else
                    {
                        OD.AddObject((IODObject)ConfigObj);
                    }
                }

                // Example: if 0x13FF holds subentries 0 and 1, saving 0x1302 writes a count of 2
                // (sub 1 plus the sub 2 added below), while saving 0x1301 writes 2 - 1 = 1.
                if (!ConfigObj.SubObjectList.Contains(0))
                {
                    newObject = ConfigObj.SubObjectList.AddSubObject(0, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RO);
                    newObject.ObjectRange = new ObjectLimits("0x1", "0x40"); // 1-64
                }
                else
                {
                    newObject = ConfigObj.SubObjectList[0];
                }
                // The entry count is the number of subentries minus subindex 0. It includes this
                // SRDO's entry, which is added below if missing.
                newObject.DefaultValue = EDSHelper.ConvertStringAsHex((UInt64)ConfigObj.SubObjectList.Count - (ConfigObj.SubObjectList.Contains(uiIndex - 0x1300) ? 1UL : 0UL), 2);

                // CRCSubObject is null here because DeleteCRCObject ran above, so the null check
                // below catches a missing or non-simple template.
                if (!ConfigObj.SubObjectList.Contains(uiIndex - 0x1300))
                {
                    if (database != null)
                    {
                        CRCSubObject = database.CreateCODBObject(0x13FF, (int)(uiIndex - 0x1300), eOwner, false) as ISimpleObject;
                        if (CRCSubObject != null)
                        {
                            ConfigObj.SubObjectList.AddSubObject((uiIndex - 0x1300), CRCSubObject);
                        }
                    }
                    if (CRCSubObject == null)
                    {
                        string sName = String.Format("SRDO {0} signature", uiIndex - 0x1300);
                        CRCSubObject = ConfigObj.SubObjectList.AddSubObject(uiIndex - 0x1300, sName, ObjectTypes.VAR, DataTypes.UNSIGNED16, AccessTypes.ACCESS_RW);
                    }
                    newObject = CRCSubObject;
                }
                else
                {
                    newObject = ConfigObj.SubObjectList[uiIndex - 0x1300];
                }
                // The signature is reset to 0 on every save.
                newObject.DefaultValue = "0";

                // Writes back the allowed direction kept from ReadFromOD or set through
                // AllowedInformationDirection.
                OD.SetSRDODirection(uiIndex, _eAllowedSRDODirection);

                return true;
            }
            finally
            {
                OD.EndUpdate();
            }
        }

        public InformationDirection AllowedInformationDirection
        {
            get
            {
                return _eAllowedSRDODirection;
            }
            set
            {
                _eAllowedSRDODirection = value;
            }
        }

        public PDOCOBID COBID1
        {
            get
            {
                return _COBID1;
            }
            set
            {
                _COBID1 = value;
            }
        }
        public PDOCOBID COBID2
        {
            get
            {
                return _COBID2;
            }
            set
            {
                _COBID2 = value;
            }
        }

        public InformationDirection InformationDirection
        {
            get
            {
                return _eInformationDirection;
            }
            set
            {
                _eInformationDirection = value;
            }
        }

        public ushort RefreshTimeSCT
        {
            get
            {
                return _uiRefreshTimeSCT;
            }
            set
            {
                _uiRefreshTimeSCT = value;
            }
        }

        public byte SRVT
        {
            get
            {
                return _bySRVT;
            }
            set
            {
                _bySRVT = value;
            }
        }

        public bool SRVTSupported
        {
            get
            {
                return _bSRVTSupported;
            }
            set
            {
                _bSRVTSupported = value;
            }
        }

        public byte TransmissionType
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

        /// <summary>
        /// Loads template defaults for uiIndex by placing the database's communication and mapping
        /// objects in a throwaway dictionary and reading it with ReadFromOD. The COB-IDs are reset
        /// first, so they are fresh even without a database or when reading fails, and any
        /// exception is ignored.
        /// </summary>
        public void SetDefaultSettings(PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB.CODB_Database database)
        {
            _COBID1 = new PDOCOBID();
            _COBID2 = new PDOCOBID();

            if (database != null)
            {
                try
                {
                    CANObjectDictionary OD = new CANObjectDictionary();
                    // ReadFromOD overwrites eOwner with the template object's owner, so the
                    // current owner is saved here and restored after the read.
                    ObjectOwner owner = eOwner;
                    IODObject obj = database.CreateCODBObject(this.uiIndex, -1, ObjectOwner.User, false) as IStructuredObject;
                    OD.AddObject(obj);

                    IODObject mappingobj = database.CreateCODBObject(this.uiIndex + 0x80, -1, ObjectOwner.User, true) as IStructuredObject;
                    OD.AddObject(mappingobj);

                    bool bRead = ReadFromOD(OD, this.uiIndex);
                    eOwner = owner;
                    // On success the template objects are taken out of the temporary dictionary
                    // and the template mappings are dropped, leaving only the communication values
                    // and the names.
                    if (bRead)
                    {
                        OD.RemoveObject(obj.Index);
                        OD.RemoveObject(mappingobj.Index);
                        lMappings.Clear();
                    }
                }
                catch
                {
                }
            }
        }
    }
}
