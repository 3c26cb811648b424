// Stand-in for the IDE platform: reads IEC literals: integers (decimal, 2#, 8#, 16#, '_' between
// digits, an optional type prefix such as BYTE#) and booleans; reals and quoted strings as literals.
using System;
using System.Globalization;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    internal class ConverterFromIEC : IConverterFromIEC2
    {
        public void GetInteger(string stLiteral, ref object value, ref TypeClass typeClass)
        {
            string stText = (stLiteral ?? throw new FormatException("No integer literal.")).Trim().Replace("_", string.Empty);
            int nHash = stText.IndexOf('#');
            TypeClass prefix;
            if (nHash > 0 && Enum.TryParse(stText.Substring(0, nHash).ToUpperInvariant(), false, out prefix) && !char.IsDigit(stText[0]))
            {
                typeClass = prefix;
                stText = stText.Substring(nHash + 1);
                nHash = stText.IndexOf('#');
            }
            bool bNegative = stText.StartsWith("-");
            if (bNegative || stText.StartsWith("+"))
                stText = stText.Substring(1);
            int nBase = 10;
            if (nHash >= 0)
            {
                if (!int.TryParse(stText.Substring(0, nHash), NumberStyles.None, CultureInfo.InvariantCulture, out nBase) || (nBase != 2 && nBase != 8 && nBase != 16))
                    throw new FormatException("Not an IEC integer literal: " + stLiteral);
                stText = stText.Substring(nHash + 1);
            }
            if (stText.Length == 0)
                throw new FormatException("Not an IEC integer literal: " + stLiteral);
            decimal number = 0;
            foreach (char c in stText.ToUpperInvariant())
            {
                int nDigit = "0123456789ABCDEF".IndexOf(c);
                if (nDigit < 0 || nDigit >= nBase)
                    throw new FormatException("Not an IEC integer literal: " + stLiteral);
                number = number * nBase + nDigit;
            }
            if (bNegative)
                value = (long)-number;
            else if (number <= long.MaxValue)
                value = (long)number;
            else
                value = (ulong)number;
        }

        public bool GetBoolean(string stLiteral)
        {
            string stText = (stLiteral ?? string.Empty).Trim().ToUpperInvariant();
            if (stText.StartsWith("BOOL#"))
                stText = stText.Substring(5);
            if (stText == "TRUE")
                return true;
            if (stText == "FALSE")
                return false;
            throw new FormatException("Not an IEC boolean literal: " + stLiteral);
        }

        /// <summary>TRUE/FALSE, a quoted string ('...' STRING, "..." WSTRING), a real (with '.' or
        /// an exponent, no base) or else an integer.</summary>
        public void GetLiteralValue(string stLiteral, out object value, out TypeClass typeClass)
        {
            string stText = (stLiteral ?? throw new FormatException("No literal.")).Trim();
            string stUpper = stText.ToUpperInvariant();
            value = null;
            typeClass = TypeClass.NONE;
            if (stUpper == "TRUE" || stUpper == "FALSE" || stUpper.StartsWith("BOOL#"))
            {
                value = GetBoolean(stText);
                typeClass = TypeClass.BOOL;
            }
            else if (stText.Length >= 2 && (stText[0] == '\'' || stText[0] == '"') && stText[stText.Length - 1] == stText[0])
            {
                value = stText.Substring(1, stText.Length - 2);
                typeClass = stText[0] == '"' ? TypeClass.WSTRING : TypeClass.STRING;
            }
            else if (stText.IndexOf('#') < 0 && (stText.IndexOf('.') >= 0 || stUpper.IndexOf('E') >= 0))
            {
                value = double.Parse(stText.Replace("_", string.Empty), NumberStyles.Float, CultureInfo.InvariantCulture);
                typeClass = TypeClass.LREAL;
            }
            else
            {
                GetInteger(stText, ref value, ref typeClass);
            }
        }

        public bool GetReal(string stLiteral, out object value, out TypeClass typeClass)
        {
            string stText = (stLiteral ?? throw new FormatException("No literal.")).Trim();
            typeClass = stText.StartsWith("REAL#", StringComparison.OrdinalIgnoreCase) ? TypeClass.REAL : TypeClass.LREAL;
            if (stText.IndexOf('#') >= 0)
                stText = stText.Substring(stText.IndexOf('#') + 1);
            double d;
            if (!double.TryParse(stText.Replace("_", string.Empty), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                throw new FormatException("Not an IEC real literal: " + stLiteral);
            value = d;
            return true;
        }

        /// <summary>'$$' and "$'" stand for '$' and the quote, $L/$N a line feed, $R, $T, $P, and '$' with two hex digits that character.</summary>
        public string GetSingleByteString(string stLiteral)
        {
            string stText = (stLiteral ?? throw new FormatException("No literal.")).Trim();
            if (stText.Length < 2 || stText[0] != '\'' || stText[stText.Length - 1] != '\'')
                throw new FormatException("Not an IEC STRING literal: " + stLiteral);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 1; i < stText.Length - 1; i++)
            {
                if (stText[i] != '$')
                {
                    sb.Append(stText[i]);
                    continue;
                }
                if (++i >= stText.Length - 1)
                    throw new FormatException("Not an IEC STRING literal: " + stLiteral);
                switch (char.ToUpperInvariant(stText[i]))
                {
                    case 'L':
                    case 'N': sb.Append('\n'); break;
                    case 'R': sb.Append('\r'); break;
                    case 'T': sb.Append('\t'); break;
                    case 'P': sb.Append('\f'); break;
                    case '$':
                    case '\'': sb.Append(stText[i]); break;
                    default:
                        int nCode;
                        if (i + 1 >= stText.Length - 1 || !int.TryParse(stText.Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out nCode))
                            throw new FormatException("Not an IEC STRING literal: " + stLiteral);
                        sb.Append((char)nCode);
                        i++;
                        break;
                }
            }
            return sb.ToString();
        }

        void IConverterFromIEC2.GetInteger(string stLiteral, out object value, out TypeClass typeClass)
        {
            value = null;
            typeClass = TypeClass.NONE;
            GetInteger(stLiteral, ref value, ref typeClass);
        }
    }
}
