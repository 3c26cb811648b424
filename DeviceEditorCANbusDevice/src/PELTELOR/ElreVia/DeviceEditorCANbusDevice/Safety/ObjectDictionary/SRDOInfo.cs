/*
 * Scans SRDO communication indices 4865 to 4928 (0x1301 to 0x1340) of a CANObjectDictionary and
 * reads each one present into an SRDOObject. The readable ones are kept in a list sorted by index,
 * with RX and TX counts. While reading, every plain and inverse mapped address is entered in the
 * lookup that GetMapping answers from. The other methods bring the Configuration valid object
 * 0x13FE and the CRC object 0x13FF in line with the list as the constructor built it.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary
{
#region Using Directives

    using global::System.Collections.Generic;
    using System.Linq;

    using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
    using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CODB;
#endregion

    public class SRDOInfo
    {
        /// <summary>
        /// The key is the index shifted left by 8 plus the subindex, e.g. 0x6000 sub 2 gives
        /// 0x600002. Both addresses of a pair point to the same mapping, and a later SRDO
        /// overwrites an earlier one that maps the same address.
        /// </summary>
        Dictionary<uint, SRDOMapping> _dtSRDOMappingLookup = new Dictionary<uint, SRDOMapping>();

        public SortedList<uint, SRDOObject> lSRDOList;

        public uint uiNrOfRxSRDOs;

        public uint uiNrOfSRDOS;

        public uint uiNrOfSRDOSWithGaps;

        public uint uiNrOfTxSRDOs;

        CANObjectDictionary _OD;

        public SRDOInfo(CANObjectDictionary OD)
        {
            uiNrOfSRDOS = 0;
            uiNrOfSRDOSWithGaps = 0;
            uiNrOfTxSRDOs = 0;
            uiNrOfRxSRDOs = 0;

            _OD = OD;
            lSRDOList = new SortedList<uint, SRDOObject>();
            if (OD != null)
            {
                for (uint i = 4865; i <= 4928; i++)
                {
                    if (OD.GetObject(i) != null)
                    {
                        SRDOObject SRDO = new SRDOObject();
                        // An index whose object exists but fails to read is not listed and is not
                        // counted as RX, TX or SRDO.
                        if (SRDO.ReadFromOD(OD, i))
                        {
                            foreach(SRDOMapping Mapping in SRDO.lMappings)
                            {
                                uint MapPlainKey     = (Mapping.MappingPlainObject.uiMappedIndex << 8) + Mapping.MappingPlainObject.byMappedSubIdx;
                                uint MapInverseKey   = (Mapping.MappingInverseObject.uiMappedIndex << 8) + Mapping.MappingInverseObject.byMappedSubIdx;
                                _dtSRDOMappingLookup[MapPlainKey]   = Mapping;
                                _dtSRDOMappingLookup[MapInverseKey] = Mapping;
                            }

                            if (SRDO.InformationDirection == InformationDirection.RX) uiNrOfRxSRDOs++;
                            if (SRDO.InformationDirection == InformationDirection.TX) uiNrOfTxSRDOs++;

                            lSRDOList.Add(i, SRDO);
                            uiNrOfSRDOS++;
                        }
                    }
                    // Counted for every index in the range, present or not, so it ends at 64 when
                    // a dictionary is given and at least one SRDO was read. Otherwise it is reset
                    // to 0 below.
                    uiNrOfSRDOSWithGaps++;
                }
            }
            if (uiNrOfSRDOS == 0)
            {
                uiNrOfSRDOSWithGaps = 0;
            }
        }

        public CANObjectDictionary OD
        {
            get
            {
                return _OD;
            }
        }

        public SRDOMapping GetMapping(uint uiMappedIndex, byte byMappedSubIndex)
        {
            uint uiKey = (uiMappedIndex << 8) + byMappedSubIndex;
            SRDOMapping Mapping = null;
            _dtSRDOMappingLookup.TryGetValue(uiKey, out Mapping);
            return Mapping;
        }

        /// <summary>
        /// Returns the first SRDO index from 0x1301 not matched by the sorted list in sequence.
        /// </summary>
        public uint GetNextFreeSRDOIdx()
        {
            uint uiIdx = 0x1301;

            // Walks the list in ascending key order, comparing each SRDO's own uiIndex with the
            // expected next value. Entries 0x1301, 0x1302 and 0x1304 give 0x1303, and an empty
            // list gives 0x1301.
            foreach (KeyValuePair<uint, SRDOObject> entry in lSRDOList)
            {
                if (entry.Value.uiIndex != uiIdx)
                {
                    break;
                }
                uiIdx++;
            }

            return uiIdx;
        }

        public void UpdateConfigValidObject(CODB_Database database)
        {
            ISimpleObject SimpleObject = null;

            try
            {
                if (lSRDOList.Count > 0)
                {
                    if (database != null)
                    {
                        // A database template takes priority and must be added to the dictionary
                        // explicitly. The fallback instead calls AddSimpleObject on the
                        // dictionary, which creates an UNSIGNED8 read-write object.
                        SimpleObject = database.CreateCODBObject(0x13FE, -1, ObjectOwner.User, false) as ISimpleObject;
                    }

                    if (SimpleObject == null)
                    {
                        SimpleObject = OD.AddSimpleObject("Configuration valid", 0x13FE, ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RW, ObjectOwner.User);
                    }
                    else
                    {
                        OD.AddObject(SimpleObject);
                    }

                    // If no SRDO is owned by SafeIORange, First throws and the empty catch absorbs
                    // it, so the object keeps owner User.
                    if(lSRDOList.Values.First(item => item.eOwner == ObjectOwner.SafeIORange) != null)
                    {
                        SimpleObject.Owner = ObjectOwner.SafeIORange;
                    }
                }
                else
                {
                    OD.RemoveObject(0x13FE);
                }
            }
            catch
            {
            }
        }

        public void UpdateCRCObject()
        {
            IStructuredObject cStruct = null;
            try
            {
                if (lSRDOList.Count == 0)
                {
                    OD.RemoveObject(0x13FF);
                }
                else
                {
                    List<int> lObsoleteSubIndices = new List<int>();

                    cStruct = OD.GetObject(0x13FF) as IStructuredObject;

                    if (cStruct != null)
                    {
                        foreach (ISimpleObject SubObj in cStruct.SubObjectList)
                        {
                            // Sub-index n belongs to SRDO 0x1300 + n, and sub-index 0 is always
                            // kept. Removals are collected first so the sub-object list is not
                            // changed while it is being enumerated.
                            if (SubObj.SubIndex != 0 && !lSRDOList.ContainsKey((uint)(0x1300 + SubObj.SubIndex)))
                            {
                                lObsoleteSubIndices.Add(SubObj.SubIndex);
                            }
                        }

                        foreach (int iSubIndex in lObsoleteSubIndices)
                        {
                            OD.RemoveObject(0x13FF, iSubIndex);
                        }

                        ISimpleObject SubIndex0Object = OD.GetObject(0x13FF, 0) as ISimpleObject;
                        if (SubIndex0Object != null && SubIndex0Object.DataType == DataTypes.UNSIGNED8)
                        {
                            // Sub 0 records the highest remaining sub-index. With sub-indices 0,
                            // 1, 2 and 5 and SRDO 0x1302 gone, it becomes 0x5. Entries for newly
                            // added SRDOs are not created here.
                            SubIndex0Object.DefaultValue = "0x" + cStruct.SubObjectList.HighestSubIndex.ToString("X");
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
