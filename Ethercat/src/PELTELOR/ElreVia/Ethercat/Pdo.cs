/*
 * Models an EtherCAT PDO configuration as plain data objects. PDOITEM holds one PDO with its
 * ordered list of PDOITEMENTRY entries and a list of excluded indices, and each entry describes
 * one mapped object. State lives in public fields that can be set directly, while the interface
 * members expose get-only views of part of it. Clone copies another instance field by field, and
 * PDOITEM clones each entry into a new PDOITEMENTRY so the copies share no entry objects. IsEqual
 * compares the fields that decide equality, and switches let the caller skip the name, the sync
 * manager or the config index.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.DeviceEditorEthercat;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.ApplicationObject;
using System.Xml.XPath;
using System.Linq;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// One mapped object inside a PDO, identified by index and sub index, with its size, offset,
    /// name and data type.
    /// </summary>
    public class PDOITEMENTRY : IECATPdoItemEntry
    {
        public uint uiIndex;
        public uint uiIndexWithoutSlot;
        public ushort usSubIndex;
        public uint uiSize;
        public uint uiOffs;
        public String sName = String.Empty;
        public String sDataType = String.Empty;
        /// <summary>
        /// Returned as is through MappedVariable, so changes made through the interface change this
        /// entry.
        /// </summary>
        public LDictionary<string, string> _dictMappingVariable = new LDictionary<string, string>();
        public LDictionary<string, string> _dictComments = new LDictionary<string, string>();
        public bool bDependOnSlot;
        public bool bDependOnSlotGroup;
        public bool bAlwaysMapping;
        public AlwaysMappingMode mappingMode;
        public LDictionary<string, string> _dictManualIecAddress = new LDictionary<string, string>();
        public String _stIecAddress = String.Empty;
        public bool bEntryFromDevDesc;

        #region IECATPdoItemEntry-Member

        /// <summary>
        /// Returns uiIndex, not uiIndexWithoutSlot; IsEqual also compares uiIndex only.
        /// </summary>
        public uint Index
        {
            get { return uiIndex; }
        }

        /// <summary>
        /// The cast keeps only the low byte of the stored ushort, so a stored value of 0x101 is
        /// reported as 0x01.
        /// </summary>
        public byte SubIndex
        {
            get { return (byte)usSubIndex; }
        }

        public string Name
        {
            get { return sName; }
        }

        public string DataType
        {
            get { return sDataType; }
        }

        /// <summary>
        /// Hands out the dictionary object itself rather than a copy.
        /// </summary>
        public System.Collections.Generic.IDictionary<string, string> MappedVariable
        {
            get { return _dictMappingVariable; }
        }

        public string IECAddress
        {
            get { return _stIecAddress; }
        }
        #endregion

        /// <summary>
        /// Adds the mapping and manual IEC address pairs with Add and never clears the target
        /// first, so it expects a fresh instance, as PDOITEM.Clone provides. Comments are written
        /// through the indexer instead. Strings and flags are copied by assignment.
        /// </summary>
        public void Clone(PDOITEMENTRY original)
        {
            uiIndex = original.uiIndex;
            uiIndexWithoutSlot = original.uiIndexWithoutSlot;
            usSubIndex = original.usSubIndex;
            uiSize = original.uiSize;
            uiOffs = original.uiOffs;
            sName = original.sName;
            sDataType = original.sDataType;
            foreach (KeyValuePair<string, string> kv in original._dictMappingVariable)
                _dictMappingVariable.Add(kv.Key, kv.Value);
            foreach (KeyValuePair<string, string> kv in original._dictComments)
                _dictComments[kv.Key] = kv.Value;
            bDependOnSlot = original.bDependOnSlot;
            bDependOnSlotGroup = original.bDependOnSlotGroup;
            bAlwaysMapping = original.bAlwaysMapping;
            mappingMode = original.mappingMode;
            foreach (KeyValuePair<string, string> kv in original._dictManualIecAddress)
                _dictManualIecAddress.Add(kv.Key, kv.Value);
            _stIecAddress = original._stIecAddress;
            bEntryFromDevDesc = original.bEntryFromDevDesc;
        }

        /// <summary>
        /// Compares only the index, sub index, size, offset, data type and, unless bIgnoreName is
        /// set, the name. Slot fields, dictionaries, flags and the IEC address are not compared.
        /// For example, two entries that differ only in sName are equal when bIgnoreName is true
        /// and unequal when it is false.
        /// </summary>
        public bool IsEqual(PDOITEMENTRY compare, bool bIgnoreName)
        {
            if (this.uiIndex != compare.uiIndex)
                return false;
            if (this.usSubIndex != compare.usSubIndex)
                return false;
            if (this.uiSize != compare.uiSize)
                return false;
            if (this.uiOffs != compare.uiOffs)
                return false;
            if (!bIgnoreName && this.sName != compare.sName)
                return false;
            if (this.sDataType != compare.sDataType)
                return false;
            return true;
        }
    }

    /// <summary>
    /// One PDO with its entries. Entry order matters, because IsEqual compares the entries pairwise
    /// by position.
    /// </summary>
    public class PDOITEM : IECATPdoItem
    {
        public int iPdoEntryCount;
        public List<uint> Exclude = new List<uint>();
        public List<PDOITEMENTRY> Entry = new List<PDOITEMENTRY>();
        public PDOTYPE Type;
        public uint uiIndex;
        public uint uiIndexWithoutSlot;
        public string sName;
        public bool bFixed;
        public bool bMandatory;
        public bool bVirtual;
        /// <summary>
        /// iSm, iExpectedSm and iConfigIndex start at -1 until they are set, and Clone carries the
        /// -1 over unchanged.
        /// </summary>
        public int iSm = -1;
        public int iExpectedSm = -1;
        public int iSyncUnit;
        public int iConfigIndex = -1;
        public bool bNoChannels;
        public bool bDependOnSlot;
        public bool bDependOnSlotGroup;
        public bool bIsLogicalParameter;
        public bool bIsMappingVisable;
        public bool bOverwrittenByModule;
        public bool bOverwrittenByModuleDefined;
        /// <summary> Flag, ob die PDOItem (Object) zu einem MDP Modul gehört </summary>
        public bool bIsMDPModule;
        /// <summary> Enthält die Modulnummer </summary>
        public uint uiModuleNumber;
        /// <summary> Enthält die Guid des Modules, wenn die PDOItem (Object) zu einem Modul gehört </summary>
        public Guid moduleGuid = Guid.Empty;
        /// <summary> Flag, ob die PDOItem (Object) eine Dummy-Alignment ist </summary>
        public bool bIsAlignment = false;

        #region IECATPdoItem-Member

        public uint Index
        {
            get { return uiIndex; }
        }

        public ECATPdoType PdoType
        {
            get
            {
                return Type;
            }
        }

        public bool Mandatory
        {
            get
            {
                return bMandatory;
            }
        }
        public bool Fixed
        {
            get
            {
                return bFixed;
            }
        }
        public bool Virtual
        {
            get
            {
                return bVirtual;
            }
        }

        public Guid ModuleGuid
        {
            get
            {
                return moduleGuid;
            }
        }
        public string Name
        {
            get { return sName; }
        }

        /// <summary>
        /// Builds a new list on every call, so adding to or removing from the result leaves Entry
        /// untouched. The entry objects in it are the same ones held in Entry.
        /// </summary>
        public IList<IECATPdoItemEntry> MappedItems
        {
            get
            {
                LList<IECATPdoItemEntry> result = new LList<IECATPdoItemEntry>();
                result.AddRange(Entry);
                return result;
            }
        }

        #endregion

        /// <summary>
        /// Clears Exclude and Entry before filling them, so an existing instance can be reused as
        /// the target. A null list on the original leaves the target list empty.
        /// </summary>
        public void Clone(PDOITEM original)
        {
            this.iPdoEntryCount = original.iPdoEntryCount;
            this.Type = original.Type;
            this.uiIndex = original.uiIndex;
            this.uiIndexWithoutSlot = original.uiIndexWithoutSlot;
            this.sName = original.sName;
            this.Exclude.Clear();
            if (original.Exclude != null)
                foreach (uint ui in original.Exclude)
                    this.Exclude.Add(ui);
            this.Entry.Clear();
            if (original.Entry != null)
                foreach (var entry in original.Entry)
                {
                    // Each entry gets its own copy, so later edits to the clone's entries do not
                    // reach the original.
                    PDOITEMENTRY newEntry = new PDOITEMENTRY();
                    newEntry.Clone(entry);
                    this.Entry.Add(newEntry);
                }
            this.bFixed = original.bFixed;
            this.bMandatory = original.bMandatory;
            this.bVirtual = original.bVirtual;
            this.iSm = original.iSm;
            this.iExpectedSm = original.iExpectedSm;
            this.iSyncUnit = original.iSyncUnit;
            this.iConfigIndex = original.iConfigIndex;
            this.bNoChannels = original.bNoChannels;
            this.bDependOnSlot = original.bDependOnSlot;
            this.bDependOnSlotGroup = original.bDependOnSlotGroup;
            this.bIsLogicalParameter = original.bIsLogicalParameter;
            this.bOverwrittenByModule = original.bOverwrittenByModule;
            this.bOverwrittenByModuleDefined = original.bOverwrittenByModuleDefined;
            this.bIsMDPModule = original.bIsMDPModule;
            this.uiModuleNumber = original.uiModuleNumber;
            this.moduleGuid = original.moduleGuid;
            this.bIsAlignment = original.bIsAlignment;
        }

        public bool IsEqual(PDOITEM compare)
        {
            // Strict form: the sync manager, name and config index all take part in the
            // comparison.
            return IsEqual(compare, false, false, false);
        }
        /// <summary>
        /// Exits at the first difference. Fields not listed here, such as iExpectedSm, iSyncUnit,
        /// the slot flags, the module data and bIsAlignment, do not affect the result.
        /// </summary>
        public bool IsEqual(PDOITEM compare, bool bIgnoreSm, bool bIgnoreName, bool bIgnoreConfigIndex)
        {
            if (this.iPdoEntryCount != compare.iPdoEntryCount)
                return false;
            // The count check comes first so the loop below stays within the bounds of both lists.
            // Exclusions are compared by position, so [1, 2] and [2, 1] are not equal.
            if (this.Exclude.Count != compare.Exclude.Count)
                return false;
            for (int i = 0; i < this.Exclude.Count; i++)
                if (this.Exclude[i] != compare.Exclude[i])
                    return false;
            if (this.Entry.Count != compare.Entry.Count)
                return false;
            // bIgnoreName is passed on to each entry, so one switch skips the PDO name and all
            // entry names. For example, two PDOs that differ only in the name of their second
            // entry are equal when bIgnoreName is true.
            for (int i = 0; i < this.Entry.Count; i++)
                if (!this.Entry[i].IsEqual(compare.Entry[i], bIgnoreName))
                    return false;
            if (this.Type != compare.Type)
                return false;
            if (this.uiIndex != compare.uiIndex)
                return false;
            if (!bIgnoreName && this.sName != compare.sName)
                return false;
            if (this.bFixed != compare.bFixed)
                return false;
            if (this.bMandatory != compare.bMandatory)
                return false;
            if (this.bVirtual != compare.bVirtual)
                return false;
            if (!bIgnoreSm && this.iSm != compare.iSm)
                return false;
            if (!bIgnoreConfigIndex && this.iConfigIndex != compare.iConfigIndex)
                return false;
            if (this.bNoChannels != compare.bNoChannels)
                return false;
            if (this.bIsLogicalParameter != compare.bIsLogicalParameter)
                return false;
            return true;
        }
    }
}
