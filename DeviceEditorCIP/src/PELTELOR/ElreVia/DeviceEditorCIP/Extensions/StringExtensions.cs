using System;

namespace PELTELOR.ElreVia.DeviceEditorCIP.Extensions
{
    /// <summary>
    /// Reading CIP names from text.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// The CIP data type of the name ("DINT", "udint"; blanks around it are ignored); NONE when
        /// the text names none.
        /// </summary>
        public static CIPDataType ParseCIPDataType(this string stType)
        {
            CIPDataType type;
            if (stType != null && Enum.TryParse(stType.Trim(), true, out type) && Enum.IsDefined(typeof(CIPDataType), type))
                return type;
            return CIPDataType.NONE;
        }
    }
}
