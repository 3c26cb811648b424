using System;
using System.Collections.ObjectModel;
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
    }
}
