/*
 * Holds one plain/inverse mapping pair of an SRDO, each as a PDOMappingEntry, together with the
 * owning SRDOObject. The pair is read from two dictionary objects and written back into an SRDO
 * mapping object between 0x1381 and 0x13C0. The plain entry goes at an odd sub-index and the
 * inverse at the next even one, and the mapping object is created when it is missing.
 * GetSuitablePlainObject and GetSuitableInverseObject use the slave's SRDOMappingFinder to propose
 * the counterpart of an existing entry.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary
{
#region Using Directives

    using System;

    using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
    using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB;
#endregion

    public class SRDOMapping : ICloneable
    {
        public PDOMappingEntry MappingInverseObject;

        public PDOMappingEntry MappingPlainObject;

        public SRDOObject SRDO;

        public SRDOMapping(SRDOObject SRDO)
        {
            this.SRDO = SRDO;
        }

        /// <summary>
        /// Sums the plain bit sizes of the mappings that precede this one in the owning SRDO,
        /// compared by reference, so earlier entries of 8 and 16 bits give 24. If this mapping is
        /// not in the list, the total of all entries is returned.
        /// </summary>
        public uint uiStartBit
        {
            get
            {
                uint uiStartBit = 0;
                foreach (SRDOMapping Mapping in SRDO.lMappings)
                {
                    if (Mapping == this)
                    {
                        break;
                    }

                    uiStartBit += Mapping.MappingPlainObject.byBitSize;
                }

                return uiStartBit;
            }
        }

        public static IStructuredObject CreateSRDOMappingObject(CANObjectDictionary OD, CODB_Database database, uint uiMappingIndex, ObjectOwner eOwner)
        {
            IStructuredObject SRDO_Mapping = null;

            if (database != null)
            {
                SRDO_Mapping = database.CreateCODBObject(uiMappingIndex, -1, eOwner, true) as IStructuredObject;

                if (SRDO_Mapping != null)
                {
                    // Template sub-entries above 0 are dropped, leaving only the entry count. This
                    // object is added to the dictionary explicitly, unlike the fallback below.
                    SRDO_Mapping.SubObjectList.RemoveAll(delegate(ISimpleObject sub) { return (sub.SubIndex > 0); });
                    OD.AddObject(SRDO_Mapping);
                }
            }

            if (SRDO_Mapping == null)
            {
                // The name number is the offset from 0x1380, so index 0x1381 becomes 'SRDO Mapping
                // Parameter 1'. Sub 0 is the only sub-object at this point, so its default is 0x0.
                string stParameterName = string.Format("SRDO Mapping Parameter {0}", (uiMappingIndex - 0x1380).ToString());
                SRDO_Mapping = OD.AddStructuredObject(stParameterName, uiMappingIndex, ObjectTypes.ARRAY, eOwner);
                ISimpleObject NumberOfEntries = SRDO_Mapping.SubObjectList.AddSubObject(0, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RO);
                NumberOfEntries.ObjectRange = new ObjectLimits("0x00", "0x80");
                NumberOfEntries.DefaultValue = "0x" + SRDO_Mapping.SubObjectList.HighestSubIndex.ToString("X");
            }

            return SRDO_Mapping;
        }

        public object Clone()
        {
            // MemberwiseClone shares the SRDO reference, while the two entries are replaced by
            // their own Clone results.
            SRDOMapping SRDOMapping = MemberwiseClone() as SRDOMapping;
            SRDOMapping.MappingPlainObject = MappingPlainObject.Clone() as PDOMappingEntry;
            SRDOMapping.MappingInverseObject = MappingInverseObject.Clone() as PDOMappingEntry;
            return SRDOMapping;
        }

        public bool ReadFromOD(CANObjectDictionary OD, ISimpleObject MappingPlainObject, ISimpleObject MappingInverseObject)
        {
            // Fresh entries are assigned before reading, so after a failed read the mapping holds
            // new entries. The inverse is not read if the plain read fails.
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

        public bool SaveToOD(CANObjectDictionary OD, CODB_Database database, uint uiMappingIndex, byte byPlainMappingSubIdx)
        {
            ISimpleObject NumberOfEntries = null;

            if (uiMappingIndex < 0x1381 || uiMappingIndex > 0x13C0)
            {
                throw new Exception("No valid uiMappingIndex!");
            }

            // Example: 3 writes the plain entry at sub 3 and the inverse at sub 4.
            if ((byPlainMappingSubIdx % 2) == 0)
            {
                throw new Exception("No valid byPlainMappingSubIdx!");
            }

            IStructuredObject SRDO_Mapping = OD.GetObject(uiMappingIndex) as IStructuredObject;
            if (SRDO_Mapping == null)
            {
                SRDO_Mapping = CreateSRDOMappingObject(OD, database, uiMappingIndex, SRDO.eOwner);
            }

            if (NumberOfEntries == null)
            {
                NumberOfEntries = SRDO_Mapping.SubObjectList.GetSubObject(0);
            }

            // The count comes from the sub-object list, includes sub 0, and is taken before this
            // pair is written.
            NumberOfEntries.DefaultValue = EDSHelper.ConvertStringAsHex((ulong)SRDO_Mapping.SubObjectList.Count, 2);
            NumberOfEntries = null;

            return MappingPlainObject.SaveToOD(OD, database, uiMappingIndex, byPlainMappingSubIdx) && MappingInverseObject.SaveToOD(OD, database, uiMappingIndex, (byte)(byPlainMappingSubIdx + 1));
        }

        /// <summary>
        /// Returns null when the entry or its mapped object is missing, when no object shares the
        /// normalized name, or when the finder throws because no candidate qualifies. A negative
        /// sub-index is written as 0, and the bit size is the type size in bytes times 8, so a
        /// 2-byte type gives 16.
        /// </summary>
        private static PDOMappingEntry GetSuitableMapping(SafetyCANSlaveParameter slaveParams, PDOMappingEntry mapping, InformationDirection Direction)
        {
            PDOMappingEntry Entry = null;
            if (mapping != null && mapping.MappedObj != null)
            {
                try
                {
                    ISimpleObject MatchingObject = slaveParams.SRDOMappingFinder.GetMatchingSRDOMappingObject(mapping.MappedObj, Direction);

                    if (MatchingObject != null)
                    {
                        Entry = new PDOMappingEntry()
                        {
                            stMappingName = MatchingObject.ParameterName,
                            uiMappedIndex = MatchingObject.Index,
                            byMappedSubIdx = (byte)((MatchingObject.SubIndex<0) ? 0:MatchingObject.SubIndex), 
                            byBitSize = (byte)(MatchingObject.DataType.GetDataTypeSize() * 8),
                            MappedObj = MatchingObject
                        };
                    }
                }
                catch
                {
                }
            }

            return Entry;
        }

        /// <summary>
        /// The plain candidate is looked up from the inverse entry's object, and the inverse
        /// candidate from the plain one, since both names normalize to the same key.
        /// </summary>
        internal PDOMappingEntry GetSuitablePlainObject(SafetyCANSlaveParameter slaveParams)
        {
            return GetSuitableMapping(slaveParams, MappingInverseObject, SRDO.InformationDirection);
        }

        internal PDOMappingEntry GetSuitableInverseObject(SafetyCANSlaveParameter slaveParams)
        {
            return GetSuitableMapping(slaveParams, MappingPlainObject, SRDO.InformationDirection);
        }
    }
}
