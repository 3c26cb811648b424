/*
 * Turns IEC text into numbers and booleans, and returns false instead of throwing when the text
 * does not fit.
 */
using System;
using System.Globalization;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.Util
{
    /// <summary>
    /// Reads IEC literals: integers (100, 16#64, BYTE#16#64) and booleans (TRUE, FALSE, 1, 0).
    /// </summary>
    public static class ConvertIEC
    {
        public static bool TryParseNumeric<T>(String stIEC, out T numericValue) where T : IConvertible
        {
            numericValue = default(T);
            if (String.IsNullOrEmpty(stIEC))
                return false;
            // Underscores are digit separators and are dropped. The parts around '#' carry type,
            // base and digits, with the digits always last: "BYTE#16#64" gives ["BYTE","16","64"].
            string[] parts = stIEC.Trim().Replace("_", String.Empty).Split('#');
            int nBase = 10;
            // The part just before the digits is the base when it is a number. In "BYTE#100" that
            // part is "BYTE", so the base stays 10; TryParse sets nBase to 0 on failure, hence the
            // reset.
            if (parts.Length > 1 && !Int32.TryParse(parts[parts.Length - 2], out nBase))
                nBase = 10;
            try
            {
                // Base 10 allows a leading sign. Other bases go to Convert.ToInt64, which accepts
                // only 2, 8, 10 and 16 and throws ArgumentException for any other; "16#64" yields
                // 100.
                long number = nBase == 10 ? Int64.Parse(parts[parts.Length - 1], NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture)
                    : Convert.ToInt64(parts[parts.Length - 1], nBase);
                // A number outside T's range, such as 300 for byte, throws OverflowException and
                // so returns false.
                numericValue = (T)Convert.ChangeType(number, typeof(T), CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException)
            {
                return false;
            }
        }

        public static bool TryParseBool(String stIEC, out bool bValue)
        {
            string text = (stIEC ?? String.Empty).Trim().ToUpperInvariant();
            // Null counts as empty text, and upper-casing makes the comparison case-insensitive.
            bValue = text == "TRUE" || text == "1";
            // Returns true only for the four literals; bValue is false for all other text.
            return bValue || text == "FALSE" || text == "0";
        }
    }
}
