/*
 * Reads the SRDOs of a CAN object dictionary. SRDOInfo scans the communication objects from 0x1301
 * through 0x1340 and has SRDOObject read each one together with its mapping object 0x80 higher. It
 * indexes every mapping under both its plain and its inverse mapped object for GetMapping.
 * SRDOObject holds the parsed communication settings and can delete its own objects. SRDOMapping
 * pairs a plain and an inverse mapping entry and works out its start bit from the mappings listed
 * before it in its SRDO.
 */
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public class SRDOInfo
    {
        /// <summary>
        /// Counts only the SRDOs whose ReadFromOD succeeded.
        /// </summary>
        public UInt32 uiNrOfSRDOS;
        /// <summary>
        /// Incremented for every scanned index, so after the constructor it is 64 if any SRDO was
        /// read and 0 otherwise.
        /// </summary>
        public UInt32 uiNrOfSRDOSWithGaps;
        public SortedList<UInt32, SRDOObject> lSRDOList;
        /// <summary>
        /// Maps (index &lt;&lt; 8) + subindex to the SRDO mapping that uses that object.
        /// </summary>
        Dictionary< UInt32, SRDOMapping> _dtSRDOMappingLookup = new Dictionary<uint, SRDOMapping>();

        public SRDOInfo(CANObjectDictionary OD)
        {
            uiNrOfSRDOS = 0;
            uiNrOfSRDOSWithGaps = 0;
            lSRDOList = new SortedList<uint, SRDOObject>();

            UInt32 uiIndex;
            // 0x1301 to 0x1340 inclusive is 64 indices. Empty indices are skipped, and an SRDO
            // whose ReadFromOD fails is neither listed nor counted.
            for (uiIndex = 0x1301; uiIndex <= 0x1340; uiIndex++)
            {
                if (OD.GetObject(uiIndex) != null)
                {
                    SRDOObject SRDOObj = new SRDOObject();
                    if (SRDOObj.ReadFromOD(OD, uiIndex))
                    {
                        //quick access
                        UInt32 uiLookupIndex;
                        foreach(SRDOMapping mapping in SRDOObj.lMappings){
                             // The key is index << 8 plus subindex. Example: 0x6000 sub 2 gives
                             // 0x600002. If two mappings share an object, the first one found
                             // keeps the key.
                             uiLookupIndex = (((UInt32)mapping.MappingPlainObject.uiMappedIndex << 8) + (UInt32)mapping.MappingPlainObject.byMappedSubIdx);
                            if (!_dtSRDOMappingLookup.ContainsKey(uiLookupIndex))
                                _dtSRDOMappingLookup.Add(uiLookupIndex, mapping);


                            // The inverse object gets its own key pointing at the same
                            // SRDOMapping, so GetMapping finds the pair from either object.
                            uiLookupIndex = (((UInt32)mapping.MappingInverseObject.uiMappedIndex << 8) + (UInt32)mapping.MappingInverseObject.byMappedSubIdx);
                            if (!_dtSRDOMappingLookup.ContainsKey(uiLookupIndex))
                                _dtSRDOMappingLookup.Add(uiLookupIndex, mapping);
                        }
                        lSRDOList.Add(uiIndex, SRDOObj);
                        uiNrOfSRDOS++;
                    }

                }
                uiNrOfSRDOSWithGaps++;
            }
            if (uiNrOfSRDOS == 0)
            {
                uiNrOfSRDOSWithGaps = 0;
            }

        }

        /// <summary>
        /// Builds the same key as the constructor. TryGetValue leaves Mapping null when no SRDO
        /// maps the object, so callers receive null in that case. Example: (0x2100, 0x0A) looks up
        /// 0x21000A.
        /// </summary>
        public SRDOMapping GetMapping(UInt32 uiMappedIndex, byte byMappedSubIndex)
        {
            UInt32 uiLookupIndex = (uiMappedIndex << 8) + byMappedSubIndex;
            SRDOMapping Mapping;
            _dtSRDOMappingLookup.TryGetValue(uiLookupIndex, out Mapping);
            return Mapping;
        }
    }

    /// <summary>
    /// Holds one SRDO read from the dictionary. The field defaults (SRVT supported with value 20,
    /// transmission type 0xFE) stay in effect until ReadFromOD overwrites them.
    /// </summary>
    public class SRDOObject
    {
        public UInt32 uiIndex;
        public ObjectOwner eOwner;

        PDOCOBID _COBID1 = new PDOCOBID();
        PDOCOBID _COBID2 = new PDOCOBID();
        InformationDirection _eAllowedSRDODirection;
        InformationDirection _eInformationDirection;
        UInt16 _uiSCT;
        bool _bSRVTSupported = true;
        byte _bySRVT = 20;
 

        byte _byTransmissionType = 0xFE;

        public IODStructuredObject ComObj;
        public IODStructuredObject MappingObject;

        public List<SRDOMapping> lMappings;

        /// <summary>
        /// Returns false if the communication object is missing or not structured, or if any step
        /// throws. Fields set before the failure keep their new values.
        /// </summary>
        public bool ReadFromOD(CANObjectDictionary OD, UInt32 uiIndex)
        {
            try
            {

                _eAllowedSRDODirection = OD.GetSRDODirection(uiIndex);
                
                this.uiIndex = uiIndex;
                ComObj = OD.GetObject(uiIndex) as IODStructuredObject;
                if (ComObj == null)
                {
                    return false;
                }
                eOwner = ComObj.Owner;

                // The mapping object sits 0x80 above the communication object, for example 0x1301
                // gives 0x1381. If it is absent, the SRDO is still read but has no mappings.
                MappingObject = OD.GetObject(uiIndex + 0x80) as IODStructuredObject;
                lMappings = new List<SRDOMapping>();
                IODSimpleObject MappingPlainObject;
                IODSimpleObject MappingInverseObject;
                SRDOMapping Mapping;
                if (MappingObject != null)
                {
                    // Entries come in pairs: an odd plain subindex followed by the next, inverse
                    // subindex. With Count 5 (subindex 0 plus four entries) the pairs are 1/2 and
                    // 3/4. The loop stops at the first incomplete pair, and a pair that fails to
                    // read is skipped.
                    for (int i = 1; i < MappingObject.SubObjectList.Count; i += 2)
                    {
                        MappingPlainObject = MappingObject.SubObjectList.GetSubObject((UInt32)i);
                        MappingInverseObject = MappingObject.SubObjectList.GetSubObject((UInt32)(i+1));
                        if (MappingPlainObject == null || MappingInverseObject == null)
                        {
                            break;
                        }
                        Mapping = new SRDOMapping(this);
                        if (Mapping.ReadFromOD(OD, MappingPlainObject, MappingInverseObject))
                        {
                            lMappings.Add(Mapping);
                        } 
                    }
                }

                // Communication subindices used are 1 for direction, 2 for SCT, 3 for SRVT, 4 for
                // transmission type, and 5 and 6 for the two COB-IDs.
                _eInformationDirection = (InformationDirection)ODValueConverter.GetUIntValue(ComObj.SubObjectList[1], 0);
                
                bool bIsFormula;
                _COBID1.uiCOBID = ODValueConverter.GetUIntValue(ComObj.SubObjectList[5], 0, out bIsFormula);
                _COBID1.bIsFormula = bIsFormula;

                _COBID2.uiCOBID = ODValueConverter.GetUIntValue(ComObj.SubObjectList[6], 0, out bIsFormula);
                _COBID2.bIsFormula = bIsFormula;

                _byTransmissionType = (byte)ODValueConverter.GetUIntValue(ComObj.SubObjectList[4], 0);
                


                _uiSCT = (UInt16)ODValueConverter.GetUIntValue(ComObj.SubObjectList[2], 0);
                // Subindex 3 is optional; without it SRVT is reported as unsupported with value 0.
                _bSRVTSupported = ComObj.SubObjectList.Contains(0x03);
                if (_bSRVTSupported)
                {
                    _bySRVT = (byte)ODValueConverter.GetUIntValue(ComObj.SubObjectList[3], 0);
                }
                else
                {
                    _bySRVT = 0;
                }
                





                return true;
            }
            catch
            {
                return false;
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

        public UInt16 SCT
        {
            get
            {
                return _uiSCT;
            }
            set
            {
                _uiSCT = value;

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
        /// Removes the communication object at uiIndex. Any exception from RemoveObject is ignored,
        /// and ComObj is cleared either way.
        /// </summary>
        public void DeleteCOMObject(CANObjectDictionary OD)
        {
            try
            {
                OD.RemoveObject(this.uiIndex);
            }
            catch { }
            ComObj = null;
        }
        /// <summary>
        /// Removes the mapping object at uiIndex + 0x80 the same way, ignoring exceptions and
        /// clearing MappingObject regardless.
        /// </summary>
        public void DeleteMappingObjects(CANObjectDictionary OD)
        {
            try
            {
                OD.RemoveObject(this.uiIndex + 0x80);
            }
            catch { }
            MappingObject = null;
        }
    }
    /// <summary>
    /// Pairs the plain and inverse mapping entries of one SRDO slot with the SRDO that owns them.
    /// </summary>
    public class SRDOMapping
    {
        public PDOMappingEntry MappingPlainObject;
        public PDOMappingEntry MappingInverseObject;

        public SRDOObject SRDO;

        public SRDOMapping(SRDOObject SRDO)
        {
            this.SRDO = SRDO;
        }

        /// <summary>
        /// Both entries are replaced before reading, so after a false return the mapping holds
        /// fresh, partly read entries. Returns false if either entry fails to read.
        /// </summary>
        public bool ReadFromOD(CANObjectDictionary OD, IODSimpleObject MappingPlainObject, IODSimpleObject MappingInverseObject)
        {
            this.MappingPlainObject = new PDOMappingEntry();
            this.MappingInverseObject = new PDOMappingEntry();

            if (!this.MappingPlainObject.ReadFromOD(OD, MappingPlainObject))
            {
                return false;
            }
            if (!this.MappingInverseObject.ReadFromOD(OD, MappingInverseObject))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sums the plain bit sizes of the mappings listed before this one; inverse sizes are not
        /// counted. Example: earlier mappings of 8 and 16 bits put this one at bit 24. A mapping
        /// that is not in SRDO.lMappings gets the total of all of them.
        /// </summary>
        public UInt32 uiStartBit
        {
            get
            {
                UInt32 _bitpos = 0;
                foreach (SRDOMapping Mapping in SRDO.lMappings)
                {
                    if (Mapping == this)
                    {
                        break;
                    }
                    _bitpos += Mapping.MappingPlainObject.byBitSize;
                }
                return _bitpos;
            }

        }
    }
}
