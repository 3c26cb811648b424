using System;
using System.Globalization;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// Checks of the values that the user types for CIP parameters.
    /// </summary>
    internal static class Helper
    {
        /// <summary>Whether the text is an IEC literal that a value of the CIP type can hold.</summary>
        public static bool CheckValues(CIPDataType type, string stValue)
        {
            if (type.IsString())
                return true;
            NumberFormatInfo nfi = NumberFormatInfo.InvariantInfo;
            return IECParser.checkRange(IECParser.GetMinValue(type.GetTypeClass(), nfi), IECParser.GetMaxValue(type.GetTypeClass(), nfi), stValue, type);
        }
    }
}
