// Stand-in for the IDE platform: the IEC literal reader of the language model (integers with
// base prefix "2#", "8#", "16#" and "_" separators, typed literals such as "DINT#5", TRUE/FALSE,
// reals, quoted strings).
using System;
using System.Globalization;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class IecLiteralConverter : IConverterFromIEC2
    {
        void IConverterFromIEC2.GetInteger(string stLiteral, out object value, out TypeClass typeClass)
        {
            ReadInteger(stLiteral, out value, out typeClass);
        }

        private static void ReadInteger(string stLiteral, out object value, out TypeClass typeClass)
        {
            string st = StripType(stLiteral, out typeClass);
            bool bNegative = st.StartsWith("-");
            if (bNegative || st.StartsWith("+"))
                st = st.Substring(1);
            int nBase = 10;
            int iHash = st.IndexOf('#');
            if (iHash > 0)
            {
                nBase = int.Parse(st.Substring(0, iHash), CultureInfo.InvariantCulture);
                st = st.Substring(iHash + 1);
            }
            st = st.Replace("_", "");
            if (st.Length == 0 || (nBase != 2 && nBase != 8 && nBase != 10 && nBase != 16))
                throw new FormatException("No integer literal: " + stLiteral);
            ulong ul = nBase == 10 ? ulong.Parse(st, NumberStyles.None, CultureInfo.InvariantCulture) : Convert.ToUInt64(st, nBase);
            if (bNegative)
            {
                long l = -(long)ul;
                value = l;
                if (typeClass == TypeClass.NONE)
                    typeClass = l >= int.MinValue ? TypeClass.DINT : TypeClass.LINT;
            }
            else
            {
                value = ul;
                if (typeClass == TypeClass.NONE)
                    typeClass = ul <= int.MaxValue ? TypeClass.DINT : ul <= uint.MaxValue ? TypeClass.UDINT : TypeClass.ULINT;
            }
        }

        public void GetLiteralValue(string stLiteral, out object value, out TypeClass typeClass)
        {
            string st = StripType(stLiteral, out typeClass);
            if (string.Equals(st, "TRUE", StringComparison.OrdinalIgnoreCase) || string.Equals(st, "FALSE", StringComparison.OrdinalIgnoreCase))
            {
                value = string.Equals(st, "TRUE", StringComparison.OrdinalIgnoreCase);
                typeClass = TypeClass.BOOL;
                return;
            }
            if (st.Length >= 2 && (st[0] == '\'' || st[0] == '"') && st[st.Length - 1] == st[0])
            {
                value = st.Substring(1, st.Length - 2);
                typeClass = st[0] == '"' ? TypeClass.WSTRING : TypeClass.STRING;
                return;
            }
            if (st.IndexOf('#') < 0 && (st.IndexOf('.') >= 0 || st.IndexOfAny(new[] { 'e', 'E' }) >= 0))
            {
                value = double.Parse(st.Replace("_", ""), NumberStyles.Float, CultureInfo.InvariantCulture);
                if (typeClass == TypeClass.NONE)
                    typeClass = TypeClass.LREAL;
                return;
            }
            TypeClass typed = typeClass;
            ReadInteger(st, out value, out typeClass);
            if (typed != TypeClass.NONE)
                typeClass = typed;
        }

        private static string StripType(string stLiteral, out TypeClass typeClass)
        {
            if (stLiteral == null)
                throw new FormatException("No literal");
            string st = stLiteral.Trim();
            typeClass = TypeClass.NONE;
            int iHash = st.IndexOf('#');
            if (iHash > 0 && !char.IsDigit(st[0]))
            {
                if (!Enum.TryParse(st.Substring(0, iHash).ToUpperInvariant(), out typeClass))
                    throw new FormatException("Unknown type in literal: " + stLiteral);
                st = st.Substring(iHash + 1);
            }
            return st;
        }
    }
}
