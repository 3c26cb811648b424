using System;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// Reads numbers that stand as IEC literals in texts.
    /// </summary>
    internal static class ConvertHelper
    {
        /// <summary>
        /// The literal ("16#8130", "33072", "UDINT#5") as a UDINT; false and 0 when it is none or
        /// does not fit.
        /// </summary>
        public static bool ConvertToUInt32(IConverterFromIEC converter, string stValue, out uint uiValue)
        {
            uiValue = 0;
            try
            {
                object value;
                TypeClass typeClass;
                converter.GetLiteralValue(stValue, out value, out typeClass);
                uiValue = Convert.ToUInt32(value);
                return true;
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException)
            {
                return false;
            }
        }

        /// <summary>The integer literal's value and type, for callers that pass no value to start from.</summary>
        public static void GetInteger(this IConverterFromIEC converter, string stLiteral, out object value, out TypeClass typeClass)
        {
            value = null;
            typeClass = default(TypeClass);
            converter.GetInteger(stLiteral, ref value, ref typeClass);
        }

        /// <summary>The literal as a UINT; false and 0 when it is none or does not fit.</summary>
        public static bool ConvertToUInt16(IConverterFromIEC converter, string stValue, out ushort usValue)
        {
            uint uiValue;
            bool bOk = ConvertToUInt32(converter, stValue, out uiValue) && uiValue <= ushort.MaxValue;
            usValue = bOk ? (ushort)uiValue : (ushort)0;
            return bOk;
        }

        /// <summary>The literal as a USINT; false and 0 when it is none or does not fit.</summary>
        public static bool ConvertToByte(IConverterFromIEC converter, string stValue, out byte byValue)
        {
            uint uiValue;
            bool bOk = ConvertToUInt32(converter, stValue, out uiValue) && uiValue <= byte.MaxValue;
            byValue = bOk ? (byte)uiValue : (byte)0;
            return bOk;
        }
    }
}
