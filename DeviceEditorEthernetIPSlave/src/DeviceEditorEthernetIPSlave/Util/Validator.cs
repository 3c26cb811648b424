using System;
using System.Linq;
using System.Text;

using PELTELOR.ElreVia.DeviceEditorEthernetIPSlave.Util;

namespace PELTELOR.ElreVia.DeviceEditorEthernetIPSlave.Util
{
    internal class Validator
    {
        /// <summary>
        /// Only the length is checked; any four byte values are accepted as an address.
        /// </summary>
        public static bool CheckIp(byte[] ipBytes, out string message)
        {
            bool check = (ipBytes != null && ipBytes.Length == 4);
            message = !check ? Res.ErrorInvalidIP : string.Empty;
            return check;
        }

        /// <summary>
        /// Checks if the given <paramref name="text"/> only contains Ascii formatted characters.
        /// </summary>
        /// <param name="text">The text to check.</param>
        /// <param name="message">Out parameter which contains an error message string if this function returns <c>false</c>.</param>
        /// <returns><c>true</c> if string is valid, otherwise <c>false</c>.</returns>
        public static bool CheckASCII(String text, out string message)
        {
            // Round-trips the text through ASCII: characters outside ASCII become '?' on
            // conversion, so the result differs from the input exactly when a non-ASCII character
            // is present.
            Encoding ascii = Encoding.ASCII;
            Encoding unicode = Encoding.Unicode;
            // A null text throws here rather than failing the check.
            byte[] unicodeBytes = unicode.GetBytes(text);
            byte[] asciiBytes = Encoding.Convert(unicode, ascii, unicodeBytes);
            char[] asciiChars = new char[ascii.GetCharCount(asciiBytes, 0, asciiBytes.Length)];
            ascii.GetChars(asciiBytes, 0, asciiBytes.Length, asciiChars, 0);
            string asciiString = new string(asciiChars);

            if (!asciiString.Equals(text))
            {
                message = Res.ErrorInvalidCharacter;
                return false;
            }

            message = string.Empty;
            return true;
        }

        /// <summary>
        /// Checks whether the parameter <paramref name="txt"/> can be lossless converted to a numeric value
        /// of the type <typeparamref name="T"/>.
        /// <para>The check will fails if the supplied string <paramref name="txt"/> is:
        /// <list type="bullet">
        ///     <listheader><description>Bullet list:</description></listheader>
        ///     <item><description>does not representing a number</description></item>
        ///     <item><description>exceeds the range of the target type <typeparamref name="T"/>.</description></item>
        /// </list></para>
        /// </summary>
        /// <typeparam name="T">The expected numeric type for the value contained in the parameter <paramref name="txt"/>.</typeparam>
        /// <param name="txt">The string in which the numeric value is to convert.</param>
        /// <param name="message">Out parameter which contains an error message string if this function returns <c>false</c>.</param>
        /// <returns><c>true</c> if conversion is successful, otherwise <c>false</c>.</returns>
        public static bool CheckNumber<T>(string txt, out string message) where T : IConvertible
        {
            // Empty or null text counts as valid so that an optional field can be left blank.
            if (txt != null && 0 < txt.Length)
            {
                T result;
                bool overflow;
                // Overflow distinguishes "number too large for T" from "not a number at all",
                // which pick different messages.
                if (TryParseNumeric<T>(txt, out result, out overflow))
                {
                    message = string.Empty;
                    return true;
                }
                else
                {
                    if (overflow)
                        message = Res.ErrorValueOutOfRange;
                    else
                        message = Res.ErrorInvalidValue;
                    return false;
                }
            }
            message = string.Empty;
            return true;
        }

        /// <summary>
        /// Checks whether the parameter <paramref name="txt"/> can be lossless converted to a numeric value of type <typeparamref name="T"/>
        /// and its value is within the range from <paramref name="min"/> to <paramref name="max"/>.
        /// <para>The check will fails if the supplied string <paramref name="txt"/> is:
        /// <list type="bullet">
        ///     <listheader><description>Bullet list:</description></listheader>
        ///     <item><description>does not representing a number</description></item>
        ///     <item><description>exceeds the range of the target type <typeparamref name="T"/></description></item>
        ///     <item><description>exceeds the range from <paramref name="min"/> to <paramref name="max"/></description></item>
        /// </list></para>
        /// </summary>
        /// <typeparam name="T">The expected numeric type for the value contained in the parameter <paramref name="txt"/>.</typeparam>
        /// <param name="txt">The string in which the numeric value is to convert.</param>
        /// <param name="message">Out parameter which contains an error message string if this function returns <c>false</c>.</param>
        /// <param name="min">Minimum value.</param>
        /// <param name="max">Maximum value.</param>
        /// <returns><c>true</c> if conversion is successful, otherwise <c>false</c>.</returns>
        public static bool CheckNumber<T>(string txt, out string message, T min, T max) where T : IConvertible, IComparable<T>
        {
            // Empty or null text passes without any range check.
            if (txt != null && 0 < txt.Length)
            {
                T result;
                bool overflow;
                if (TryParseNumeric<T>(txt, out result, out overflow))
                {
                    // Both bounds are inclusive, so min and max themselves are accepted.
                    if (0 <= result.CompareTo(min) && result.CompareTo(max) <= 0)
                    {
                        message = string.Empty;
                        return true;
                    }
                    else
                    {
                        // The range message is formatted with the bounds, for example min 1 and
                        // max 65535 yields "Value needs to be in range of 1 to 65535.".
                        message = string.Format(Res.ErrorValueNotInRange, min, max);
                        return false;
                    }
                }
                else
                {
                    if (overflow)
                        message = Res.ErrorValueOutOfRange;
                    else
                        message = Res.ErrorInvalidValue;
                    return false;
                }
            }
            message = string.Empty;
            return true;
        }

        /// <summary>
        /// Parses through Int64 first, so only whole numbers are accepted and anything above Int64
        /// range counts as invalid rather than overflow; the value is then narrowed to T.
        /// </summary>
        public static bool TryParseNumeric<T>(string txt, out T numericValue, out bool overflow) where T : IConvertible
        {
            try
            {
                // Convert.ToInt64 returns 0 for a null string, so null parses successfully as
                // zero.
                Int64 largeInt = Convert.ToInt64(txt);
                IConvertible conv = largeInt;
                try
                {
                    // Narrowing throws OverflowException when the value does not fit T, for
                    // example 300 into a byte.
                    numericValue = (T)conv.ToType(typeof(T), null);
                    overflow = false;
                    return true;
                }
                catch (OverflowException)
                {
                    numericValue = default(T);
                    overflow = true;
                    return false;
                }
            }
            catch
            {
                numericValue = default(T);
                overflow = false;
                return false;
            }
        }
    }
}
