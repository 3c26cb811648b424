// Stand-in for the IDE platform: writes IEC literals; in a STRING literal '$' and the quote are
// escaped with '$'; a real always has a decimal point.
using System.Globalization;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    internal class ConverterToIEC : IConverterToIEC2, IConverterToIEC4
    {
        public string GetSingleByteString(string stValue)
        {
            return GetSingleByteString(stValue, true);
        }

        public string GetSingleByteString(string stValue, bool bQuoted)
        {
            string stEscaped = stValue.Replace("$", "$$").Replace("'", "$'");
            return bQuoted ? "'" + stEscaped + "'" : stEscaped;
        }

        public string GetBoolean(bool bValue)
        {
            return bValue ? "TRUE" : "FALSE";
        }

        public string GetReal(double dValue, TypeClass typeClass)
        {
            string st = (typeClass == TypeClass.Real ? ((float)dValue).ToString("R", CultureInfo.InvariantCulture) : dValue.ToString("R", CultureInfo.InvariantCulture));
            if (st.IndexOf('.') >= 0 || double.IsNaN(dValue) || double.IsInfinity(dValue))
                return st;
            int nExp = st.IndexOf('E');
            return nExp < 0 ? st + ".0" : st.Substring(0, nExp) + ".0" + st.Substring(nExp);
        }

        /// <summary>The literal of a value of the type class: strings quoted, booleans TRUE/FALSE, reals with a point.</summary>
        public string GetInteger(object value, TypeClass typeClass) => System.Convert.ToInt64(value).ToString(System.Globalization.CultureInfo.InvariantCulture);

        public string GetLiteralText(object value, TypeClass typeClass)
        {
            if (value is string)
                return GetSingleByteString((string)value);
            if (value is bool)
                return GetBoolean((bool)value);
            if (value is float || value is double)
                return GetReal(System.Convert.ToDouble(value, CultureInfo.InvariantCulture), typeClass);
            return System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
