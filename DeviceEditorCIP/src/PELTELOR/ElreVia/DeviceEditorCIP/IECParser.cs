using System;
using System.Collections.ObjectModel;
using System.Globalization;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// Reads the IEC literals of parameter values into raw numbers.
    /// </summary>
    internal static class IECParser
    {
        /// <summary>
        /// The raw bits of a literal as a long (TRUE is 1, a real its IEEE bits of the type's size);
        /// throws when the text is no literal.
        /// </summary>
        public static long GetRawValue(string stValue, TypeClass typeClass)
        {
            object value;
            TypeClass literalType;
            APEnvironment.LanguageModelMgr.GetConverterFromIEC().GetLiteralValue(stValue, out value, out literalType);
            if (value is bool)
                return (bool)value ? 1 : 0;
            if (value is double)
            {
                if (typeClass == TypeClass.REAL)
                    return BitConverter.ToInt32(BitConverter.GetBytes((float)(double)value), 0);
                return BitConverter.DoubleToInt64Bits((double)value);
            }
            if (value is ulong)
                return unchecked((long)(ulong)value);
            return Convert.ToInt64(value);
        }

        /// <summary>
        /// Sets the fixed bits of the enumeration in the default value (decimal) and gives it back.
        /// </summary>
        public static string InsertFixedValue(string stParameterName, string stDefault, ReadOnlyCollection<EnumType> enumList)
        {
            ulong ulValue;
            if (!ulong.TryParse(stDefault, out ulValue))
                return stDefault;
            foreach (EnumType entry in enumList)
            {
                if (entry.bFixed && entry.lEnumValue >= 0 && entry.lEnumValue < 64)
                {
                    ulong mask = 1UL << (int)entry.lEnumValue;
                    ulValue = entry.bFixedValue ? ulValue | mask : ulValue & ~mask;
                }
            }
            return ulValue.ToString();
        }
        /// <summary>
        /// Whether the literal lies within the bounds (literals too; an empty bound is none). A
        /// text that is no literal is out of range; strings have no range.
        /// </summary>
        public static bool checkRange(string stMinimum, string stMaximum, string stValue, CIPDataType type)
        {
            if (type.IsString())
                return true;
            try
            {
                decimal value = Number(stValue);
                return (string.IsNullOrEmpty(stMinimum) || value >= Number(stMinimum)) && (string.IsNullOrEmpty(stMaximum) || value <= Number(stMaximum));
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The platform's ranges of the integer types.</summary>
        private static ITypeInfo3 TypeInfo => (ITypeInfo3)APEnvironment.LanguageModelMgr.TypeInfo;

        /// <summary>The smallest value of the IEC type as text.</summary>
        public static string GetMinValue(TypeClass typeClass, NumberFormatInfo nfi)
        {
            switch (typeClass)
            {
                case TypeClass.REAL: return float.MinValue.ToString("R", nfi);
                case TypeClass.LREAL: return double.MinValue.ToString("R", nfi);
                default: return TypeInfo.IsInteger(typeClass) ? TypeInfo.GetTypeRangeLow(typeClass).ToString(nfi) : "0";
            }
        }

        /// <summary>The largest value of the IEC type as text.</summary>
        public static string GetMaxValue(TypeClass typeClass, NumberFormatInfo nfi)
        {
            switch (typeClass)
            {
                case TypeClass.BOOL: return "1";
                case TypeClass.REAL: return float.MaxValue.ToString("R", nfi);
                case TypeClass.LREAL: return double.MaxValue.ToString("R", nfi);
                default: return TypeInfo.IsInteger(typeClass) ? TypeInfo.GetTypeRangeHigh(typeClass).ToString(nfi) : "0";
            }
        }

        /// <summary>The number of an IEC literal (TRUE is 1, a real rounded to the decimal's range); throws when it is none.</summary>
        private static decimal Number(string stLiteral)
        {
            object value;
            TypeClass literalType;
            APEnvironment.LanguageModelMgr.GetConverterFromIEC().GetLiteralValue(stLiteral, out value, out literalType);
            if (value is bool)
                return (bool)value ? 1 : 0;
            if (value is double)
                return (decimal)Math.Max((double)decimal.MinValue, Math.Min((double)decimal.MaxValue, (double)value));
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }
    }
}
