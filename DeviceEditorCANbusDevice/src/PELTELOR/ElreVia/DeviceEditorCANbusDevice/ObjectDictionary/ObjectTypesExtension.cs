using System;
using System.Globalization;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    /// <summary>
    /// Reads an object type as the device profile database and EDS files write it.
    /// </summary>
    public static class ObjectTypesExtension
    {
        /// <summary>
        /// From its name ("VAR") or its number, decimal or hex with a "0x" prefix ("0x7"). Throws
        /// on any other text.
        /// </summary>
        public static ObjectTypes ParseString(string stValue)
        {
            string st = (stValue ?? string.Empty).Trim();
            if (st.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return (ObjectTypes)int.Parse(st.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            int nValue;
            if (int.TryParse(st, NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue))
                return (ObjectTypes)nValue;
            return (ObjectTypes)Enum.Parse(typeof(ObjectTypes), st, true);
        }
    }
}
