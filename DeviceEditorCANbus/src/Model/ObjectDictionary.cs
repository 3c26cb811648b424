/*
 * Loads the object dictionary of a CANopen device from its EDS file into ODObjects grouped by
 * index, and answers lookups by index and sub-index. The constructor walks every object the EDS
 * reports and reads each sub-object once through Read, which turns the EDS data type into an IEC
 * type name and bit size and the EDS access type into the local one. ODObject keeps values and
 * limits as raw EDS strings and parses them only when asked. It falls back to a caller's default
 * when a string is empty or not a plain number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.EdsFiles;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>The module of a modular device that an object of its dictionary belongs to.</summary>
    public class RemoteModules
    {
        public Guid guidObject;
        public int iProjectHandle;
        public uint uiModuleNumber;
        public uint uiStartBit;
        public uint uiEndBit;
    }

    /// <summary>Which bits of a mapped object belong to which module.</summary>
    public class ModuleMappingInfo
    {
        public RemoteModules module;
        public uint uiStartBit;
        public uint uiEndBit;
    }

    public class ExtendedObjectInfo
    {
        public List<ModuleMappingInfo> ModuleInfo = new List<ModuleMappingInfo>();
    }

    /// <summary>An object or sub-object of a device's object dictionary, read from its EDS file.</summary>
    public class ODObject : SDOITEM
    {
        /// <summary>
        /// Bit size derived from the EDS data type; 0 when the type has no IEC mapping in
        /// ObjectDictionary.
        /// </summary>
        public uint uiBitSize;
        /// <summary>
        /// Raw strings as read from the EDS, possibly null; the Get...Limit methods parse them on
        /// demand.
        /// </summary>
        public string sLowLimit;
        public string sHighLimit;
        public ExtendedObjectInfo ExtendedObjectInfo;

        public bool IsExtendedObject
        {
            get { return ExtendedObjectInfo != null; }
        }

        public uint GetUintValue()
        {
            return GetUintValue(0);
        }

        /// <summary>The value, else the default; a number that cannot be read gives uiDefault.</summary>
        public uint GetUintValue(uint uiDefault)
        {
            // A whitespace-only sValue falls back to sDefault. With sValue empty and sDefault
            // "0x180" the result is 384, while a default of "$NODEID+0x180" gives uiDefault.
            return (uint)ParseNumber(string.IsNullOrWhiteSpace(sValue) ? sDefault : sValue, uiDefault);
        }

        public int GetIntLowLimit(int iDefault)
        {
            return (int)ParseNumber(sLowLimit, iDefault);
        }

        public int GetIntHighLimit(int iDefault)
        {
            return (int)ParseNumber(sHighLimit, iDefault);
        }

        public uint GetUintLowLimit()
        {
            return (uint)ParseNumber(sLowLimit, 0);
        }

        public uint GetUintHighLimit(uint uiDefault)
        {
            return (uint)ParseNumber(sHighLimit, uiDefault);
        }

        /// <summary>An EDS number (decimal, 0x hex, leading 0 octal); a formula such as $NODEID+0x180 or no number gives the default.</summary>
        static long ParseNumber(string stValue, long lDefault)
        {
            if (string.IsNullOrWhiteSpace(stValue))
                return lDefault;
            stValue = stValue.Trim();
            try
            {
                int nBase = CanEdsFile.GetBase(stValue);
                // For base 16 the two prefix characters are cut off before Convert.ToInt64 parses
                // the rest.
                if (nBase == 16)
                    stValue = stValue.Substring(2);
                return Convert.ToInt64(stValue, nBase);
            }
            catch (Exception)
            {
                // Any parse failure, whether a formula, a stray character or an overflow, yields
                // the default instead of throwing.
                return lDefault;
            }
        }
    }

    /// <summary>The object dictionary of a CANopen device: its EDS file's objects, by index and sub-index.</summary>
    public class ObjectDictionary
    {
        readonly SortedDictionary<int, ArrayList> _objects = new SortedDictionary<int, ArrayList>();

        public ObjectDictionary(CanEdsFile eds)
        {
            EDSFile = eds;
            // Object positions in the EDS are counted from 1.
            for (int i = 1; i <= eds.nSupportedObjects; i++)
            {
                uint uiIndex = eds.GetObjectIndexInRange(1, 0xFFFF, i);
                // 0xFFFF from GetObjectIndexInRange means no object. An index already seen, or one
                // the EDS does not hold, is skipped, so each index is loaded once.
                if (uiIndex == 0xFFFF || _objects.ContainsKey((int)uiIndex) || !eds.HasObject((int)uiIndex, -1))
                    continue;
                ArrayList subs = new ArrayList();
                int nSubs = eds.GetSubNumber((int)uiIndex, false);
                // Without sub-indices a single object is read with sub -1, which Read stores as
                // sub-index 0.
                if (nSubs <= 0)
                    subs.Add(Read(eds, (int)uiIndex, -1));
                else
                {
                    // Scans sub-indices upward, skipping gaps, until as many as GetSubNumber
                    // reports are found; if fewer exist, all 256 are tried. For example, with
                    // GetSubNumber 3 and subs 0, 1 and 5 present, the scan stops after 5.
                    for (int nSub = 0; nSub < 0x100 && subs.Count < nSubs; nSub++)
                        if (eds.HasObject((int)uiIndex, nSub))
                            subs.Add(Read(eds, (int)uiIndex, nSub));
                }
                _objects.Add((int)uiIndex, subs);
            }
        }

        public CanEdsFile EDSFile { get; private set; }

        /// <summary>For each index, in ascending order, the list of its objects.</summary>
        public IEnumerable<ArrayList> SortedObjectList
        {
            get { return _objects.Values; }
        }

        /// <summary>The object of index and sub-index (an object without sub-indices also answers to sub-index 0); null if none.</summary>
        public ODObject GetObject(int iIndex, byte bySubIndex)
        {
            ArrayList subs;
            if (!_objects.TryGetValue(iIndex, out subs))
                return null;
            // Linear scan that returns the first object with a matching sub-index.
            foreach (ODObject obj in subs)
                if (obj.usSubIndex == bySubIndex)
                    return obj;
            return null;
        }

        /// <summary>The objects of the index, by sub-index; null if the index is none.</summary>
        public ArrayList GetObject(int iIndex)
        {
            ArrayList subs;
            // Returns the stored list itself, so changes made to it change the dictionary.
            return _objects.TryGetValue(iIndex, out subs) ? subs : null;
        }

        /// <summary>The device profiles of object 0x1000 (low word) and of its logical devices (0x67FF + 0x800 n).</summary>
        public IList<ushort> GetDeviceProfiles()
        {
            List<ushort> profiles = new List<ushort>();
            // The step goes from 0x1000 to 0x67FF; the next value, 0x67FF + 0x800 = 0x6FFF, is
            // past the bound, so these two indexes are the ones visited.
            for (int iIndex = 0x1000; iIndex <= 0x67FF; iIndex = iIndex == 0x1000 ? 0x67FF : iIndex + 0x800)
            {
                ODObject obj = GetObject(iIndex, 0);
                if (obj != null)
                    profiles.Add((ushort)(obj.GetUintValue() & 0xFFFF));
            }
            return profiles;
        }

        static ODObject Read(CanEdsFile eds, int nIndex, int nSub)
        {
            ODObject obj = new ODObject();
            obj.uiIndex = (uint)nIndex;
            // Storing sub -1 as 0 is why GetObject(index, 0) finds an object without sub-indices.
            obj.usSubIndex = (ushort)Math.Max(nSub, 0);
            obj.sName = eds.GetObjectName(nIndex, nSub);
            // A sub-object's group name is its parent index's name; a plain object is its own
            // group.
            obj.sGroupName = nSub < 0 ? obj.sName : eds.GetObjectName(nIndex, -1);
            int nType = eds.GetDataTypeIndex(nIndex, nSub);
            obj.sDataType = IecType(nType);
            obj.uiBitSize = BitSize(nType);
            // Rounds up to whole bytes: 1 bit gives 1 byte, 16 bits give 2, and an unknown type's
            // 0 bits give 0.
            obj.uiSize = (obj.uiBitSize + 7) / 8;
            // Null becomes empty, so GetUintValue can fall back from sValue to sDefault.
            obj.sDefault = eds.GetDefaultValue(nIndex, nSub) ?? string.Empty;
            obj.sValue = eds.GetValue(nIndex, nSub) ?? string.Empty;
            obj.sLowLimit = eds.GetLowLimitString(nIndex, nSub, -1, false);
            obj.sHighLimit = eds.GetHighLimitString(nIndex, nSub, -1, false);
            obj.bIsMappable = eds.GetPDOMapping(nIndex, nSub);
            obj.eAccessRights = Access(eds.GetAccessType(nIndex, nSub));
            return obj;
        }

        static string IecType(int nType)
        {
            // The keys are CANopen data type indexes: 1 BOOLEAN, 2 to 4 signed and 5 to 7 unsigned
            // 8 to 32 bit, 8 REAL32, 0x11 REAL64, 0x15 INTEGER64 and 0x1B UNSIGNED64. Any other
            // type gets an empty name here and 0 bits in BitSize.
            switch (nType)
            {
                case 1: return "BIT";
                case 2: return "SINT";
                case 3: return "INT";
                case 4: return "DINT";
                case 5: return "USINT";
                case 6: return "UINT";
                case 7: return "UDINT";
                case 8: return "REAL";
                case 0x11: return "LREAL";
                case 0x15: return "LINT";
                case 0x1B: return "LWORD";
                default: return string.Empty;
            }
        }

        static uint BitSize(int nType)
        {
            // Covers the same type indexes as IecType, so that each object's name and size agree.
            switch (nType)
            {
                case 1: return 1;
                case 2: case 5: return 8;
                case 3: case 6: return 16;
                case 4: case 7: case 8: return 32;
                case 0x11: case 0x15: case 0x1B: return 64;
                default: return 0;
            }
        }

        static AccessType Access(EdsFiles.AccessType access)
        {
            // Any value not listed becomes AttrReadWrite.
            switch (access)
            {
                case EdsFiles.AccessType.ACCESS_RO: return AccessType.AttrReadOnly;
                case EdsFiles.AccessType.ACCESS_RWR: return AccessType.AttrReadWriteOnce;
                case EdsFiles.AccessType.ACCESS_RWW: return AccessType.AttrReadWriteRead;
                case EdsFiles.AccessType.ACCESS_CONST: return AccessType.AttrConstant;
                default: return AccessType.AttrReadWrite;
            }
        }
    }
}
