using System;
using Flags = System.FlagsAttribute;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    public enum AccessType
    {
        ACCESS_RO,    // read only
        ACCESS_WO,    // write only,  
        ACCESS_RW,    // read/write,
        /// <summary>
        /// ACCESS_RWR and ACCESS_RWW differ only in whether the value is mapped into the PDO.
        /// </summary>
        ACCESS_RWR,   // The application MAY write the object, but the value will NOT be mapped into the PDO. Therefor the value will not be changed by the fieldbus.
        ACCESS_RWW,   // The application MAY write the object, and the value will be mapped into the PDO. Therefor the value will be automatically updated on reception of a PDO.
        ACCESS_CONST  // read only
    };

    /// <summary>
    /// These numeric values are fixed codes, not sequential. Renumbering them would change the
    /// stored type meaning.
    /// </summary>
    public enum CanTypeclass
    {
        BOOLEAN = 1,
        INTEGER8 = 2,
        INTEGER16 = 3,
        INTEGER32 = 4,
        UNSIGNED8 = 5,
        UNSIGNED16 = 6,
        UNSIGNED32 = 7,
        REAL32 = 8,
        VISIBLE_STRING = 9,
        REAL64 = 17,
        INTEGER64 = 21,
        UNSIGNED64 = 27,
    };

    /**
     * @brief The CoE object flags.
     */
    [@Flags]
    public enum ObjectFlags
    {
        /// <summary>
        /// These are bit flags and can be combined, so a value of 3 refuses both reading and
        /// writing.
        /// </summary>
        VAR = 0,
        REFUSE_WRITE = 1 << 0,
        REFUSE_READ = 1 << 1
    }

    interface ISDOIndex
    {
        /// <summary>
        /// Export writes the object into an INI file. stSectionSuffix is added to the section name.
        /// </summary>
        UInt32 Index { get; }
        void Export(IniFiles.IniFile iniFile, string stSectionSuffix);
    };
}
