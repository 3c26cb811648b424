/*
 * Converts CANopen object-dictionary values into the text forms EDS files use: hex numbers with a
 * "0x" prefix, short access-type codes, and data-type codes written as four-digit hex.
 */
using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
    public class EDSHelper
    {
        /// <summary>
        /// Writes the value in uppercase hex, left-padded with zeros to nWidth digits; longer
        /// values are not cut, e.g. 0x1A at width 4 gives "0x001A" and 0x12345 at width 4 gives
        /// "0x12345".
        /// </summary>
        public static string ConvertStringAsHex(UInt64 ulValue, int nWidth)
        {
            return "0x" + ulValue.ToString("X").PadLeft(nWidth, '0');
        }

        public static string ConvertAccessType(AccessTypes access)
        {
            switch (access)
            {
                case AccessTypes.ACCESS_RO:
                    return "ro";
                case AccessTypes.ACCESS_WO:
                    return "wo";
                case AccessTypes.ACCESS_RW:
                    return "rw";
                case AccessTypes.ACCESS_RWR:
                    return "rwr";
                case AccessTypes.ACCESS_RWW:
                    return "rww";
                case AccessTypes.ACCESS_CONST:
                    return "const";
                default:
                    // Any access value not listed maps to an empty string.
                    return String.Empty;
            }
        }

        /// <summary>
        /// Uses the enum's numeric value, so a data type numbered 7 becomes "0x0007".
        /// </summary>
        public static string ConvertDataTypeclass(DataTypes typeClass)
        {
            return EDSHelper.ConvertStringAsHex((UInt64)typeClass, 4);
        }
    }
}
