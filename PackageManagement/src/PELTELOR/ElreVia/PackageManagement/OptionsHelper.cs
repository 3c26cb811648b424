/*
 * Stores two integer column widths, one for a file table and one for a string table, in the
 * current profile's option storage under one fixed subkey. Each property reaches the storage
 * through OptionKey, and a getter falls back to 0 when no integer value is stored.
 */
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.PackageManagement
{
    /// <summary>
    /// Helper Class for handling the settings. Handled like a struct.
    /// </summary>
    internal static class OptionsHelper
    {
        private static readonly string STRINGTABLE_COLUMN_WIDTH = "StringTableColumnWidth";
        private static readonly string FILETABLE_COLUMN_WIDTH = "FileTableColumnWidth";
        private static readonly string SUB_KEY = "{CFED3841-621F-4502-AF1D-955E50C7D536}";

        /// <summary>
        /// Returns an option key for accessing the settings.
        /// </summary>
        public static IOptionKey OptionKey
        {
            get
            {
                // Evaluated on every property access, so each read or write fetches the key again
                // rather than caching it.
                return APEnvironment.OptionStorage.GetRootKey(OptionRoot.CurrentProfile).CreateSubKey(SUB_KEY);
            }
        }

        public static int FileTableColumnWidth
        {
            get
            {
                if (OptionKey.HasValue(FILETABLE_COLUMN_WIDTH, typeof(int)))
                    return (int)OptionKey[FILETABLE_COLUMN_WIDTH];
                // A missing value or a non-int value yields 0, so callers cannot tell an unset
                // width from a stored zero.
                return default(int);
            }
            set
            {
                // The value is written as given, with no range check, so zero or negative widths
                // are stored too.
                OptionKey[FILETABLE_COLUMN_WIDTH] = value;
            }
        }

        public static int StringTableColumnWidth
        {
            get
            {
                if (OptionKey.HasValue(STRINGTABLE_COLUMN_WIDTH, typeof(int)))
                    return (int)OptionKey[STRINGTABLE_COLUMN_WIDTH];
                return default(int);
            }
            set
            {
                OptionKey[STRINGTABLE_COLUMN_WIDTH] = value;
            }
        }
    }
}
