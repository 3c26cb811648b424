/*
 * Converts between byte arrays and Base64 text, mapping null or empty input on either side to
 * null. For example, {1, 2, 3} becomes "AQID", and "AQID" becomes {1, 2, 3} again.
 */
using System;

namespace Melmenex.Framework.Extensions
{
    public static class ETagTypeConvertionExtension
    {
        public static string FromByteArray(this byte[] fieldValue)
        {
            if (fieldValue == null || fieldValue.Length == 0)
                return null;

            return Convert.ToBase64String(fieldValue);
        }

        public static byte[] FromString(this string fieldValue)
        {
            if (fieldValue == null || fieldValue.Length == 0)
                return null;

            // A string that is not valid Base64 makes Convert throw a FormatException.
            return Convert.FromBase64String(fieldValue);
        }
    }
}
