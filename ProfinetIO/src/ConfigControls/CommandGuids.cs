using System;

namespace PELTELOR.ElreVia.ProfinetIO.ConfigControls
{
    /// <summary>
    /// Fixed identifiers of the standard edit commands. Guid has no compile-time constant form,
    /// hence static readonly. Since == on Guid compares values, changing a value changes which
    /// command it identifies.
    /// </summary>
    public static class CommandGuids
    {
        /// <summary>
        /// Command _GUID_EDITUNDO 9ECCAF22-3293-4165-943E-88C2C40B4A58
        /// </summary>
		public static readonly Guid GUID_EDITUNDO = new Guid("{9ECCAF22-3293-4165-943E-88C2C40B4A58}");
		
		/// <summary>
        /// Command _GUID_EDITREDO 871B29A1-9E9F-47f9-A5CE-D56C40976743
        /// </summary>
		public static readonly Guid GUID_EDITREDO = new Guid("{871B29A1-9E9F-47f9-A5CE-D56C40976743}");
		
		/// <summary>
        /// Command _GUID_EDITCUT 586FB001-60CA-4dd1-A2F9-F9319EE13C95
        /// </summary>
		public static readonly Guid GUID_EDITCUT = new Guid("{586FB001-60CA-4dd1-A2F9-F9319EE13C95}");
		
		/// <summary>
        /// Command _GUID_EDITCOPY E76B8E0B-9247-41e7-93D5-80FE36AF9449
        /// </summary>
		public static readonly Guid GUID_EDITCOPY = new Guid("{E76B8E0B-9247-41e7-93D5-80FE36AF9449}");
		
		/// <summary>
        /// Command _GUID_EDITPASTE 73A7678B-2707-44f6-963B-8A4B3C05A331
        /// </summary>
		public static readonly Guid GUID_EDITPASTE = new Guid("{73A7678B-2707-44f6-963B-8A4B3C05A331}");
		
		/// <summary>
        /// Command _GUID_EDITDELETE C5AAECF0-F55A-4864-871E-4584D1CCC9AF
        /// </summary>
		public static readonly Guid GUID_EDITDELETE = new Guid("{C5AAECF0-F55A-4864-871E-4584D1CCC9AF}");
		
		/// <summary>
        /// Command _GUID_EDITSELECTALL 1C36CA5E-E26D-4edc-9AB7-C7D87690C328
        /// </summary>
		public static readonly Guid GUID_EDITSELECTALL = new Guid("{1C36CA5E-E26D-4edc-9AB7-C7D87690C328}");
    }
}
