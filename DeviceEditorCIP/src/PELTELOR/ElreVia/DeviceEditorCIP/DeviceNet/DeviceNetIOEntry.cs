using System.Globalization;
using System.Text.RegularExpressions;

namespace PELTELOR.ElreVia.DeviceEditorCIP.DeviceNet
{
    /// <summary>
    /// An "InputN"/"OutputN" entry of the IO_Info section of a DeviceNet EDS file:
    /// size in bytes, bits used, compatible connections, name, path size, path, help.
    /// </summary>
    public class DeviceNetIOEntry
    {
        public ushort uiSize;

        public ushort uiBitsUsed;

        public DeviceNetConnection.ConnectionType eCompatibilityField;

        public string stName = string.Empty;

        public ushort uiConnectionPathSize;

        public EPath ConnectionPath;

        public string stHelp = string.Empty;

        /// <summary>
        /// Reads the entry; false when the size or the compatibility mask is no number.
        /// </summary>
        public bool ParseIOEntryLine(string stLine, CIPEDSFile edsFile)
        {
            string[] items = CIPHelper.SplitLine(stLine);
            if (items.Length < 3)
                return false;
            uint uiValue;
            if (!TryParseNumber(items[0], out uiValue))
                return false;
            uiSize = (ushort)uiValue;
            if (TryParseNumber(items[1], out uiValue))
                uiBitsUsed = (ushort)uiValue;
            if (!TryParseNumber(items[2], out uiValue))
                return false;
            eCompatibilityField = (DeviceNetConnection.ConnectionType)uiValue;
            if (items.Length > 3)
                stName = Unquote(items[3]);
            if (items.Length > 4 && TryParseNumber(items[4], out uiValue))
                uiConnectionPathSize = (ushort)uiValue;
            if (items.Length > 5 && items[5].Length > 0)
            {
                ConnectionPath = new EPath();
                ConnectionPath.SetEPath(Unquote(items[5]), true);
                ConnectionPath.ResolvePlaceholders(edsFile);
            }
            if (items.Length > 6)
                stHelp = Unquote(items[6]);
            return true;
        }

        /// <summary>
        /// Takes the data that the EDS file describes (sizes, compatibility, help) from its entry.
        /// </summary>
        public void CloneOnlyEDSData(DeviceNetIOEntry edsEntry)
        {
            uiBitsUsed = edsEntry.uiBitsUsed;
            eCompatibilityField = edsEntry.eCompatibilityField;
            stHelp = edsEntry.stHelp;
        }

        /// <summary>
        /// Two entries are the same when they name the same path (or both have none) and have the same name.
        /// </summary>
        public override bool Equals(object obj)
        {
            DeviceNetIOEntry other = obj as DeviceNetIOEntry;
            return other != null && other.stName == stName && Equals(other.ConnectionPath, ConnectionPath);
        }

        public override int GetHashCode()
        {
            return (stName ?? string.Empty).GetHashCode();
        }

        internal static bool TryParseNumber(string stValue, out uint uiValue)
        {
            stValue = stValue.Trim().ToLowerInvariant();
            if (stValue.StartsWith("0x"))
                return uint.TryParse(stValue.Substring(2), NumberStyles.HexNumber, null, out uiValue);
            return uint.TryParse(stValue, NumberStyles.Integer, null, out uiValue);
        }

        internal static string Unquote(string stValue)
        {
            stValue = stValue.Trim();
            if (stValue.Length >= 2 && stValue.StartsWith("\"") && stValue.EndsWith("\""))
                return Regex.Unescape(stValue.Substring(1, stValue.Length - 2));
            return stValue;
        }
    }
}
