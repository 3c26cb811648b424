/*
 * Converts between bytes or UTF-8 text and the URL-safe Base64 form, which uses '-' and '_' in
 * place of '+' and '/' and drops trailing '=' padding. Encoding runs standard Base64, cuts off the
 * padding and swaps the two characters. Decoding swaps them back, restores the padding from the
 * length and passes the result to Convert.FromBase64String.
 */
using System;
using System.Text;

namespace ElreviaConverter
{
    public static class Base64UrlEncoder
    {
        private const char Base64Character62 = '+';

        private const char Base64Character63 = '/';

        private const string Base64DoublePadCharacter = "==";

        private const char Base64PadCharacter = '=';

        private const char Base64UrlCharacter62 = '-';

        private const char Base64UrlCharacter63 = '_';

        public static string Decode(string s)
        {
            return Encoding.UTF8.GetString(DecodeBytes(s));
        }

        public static byte[] DecodeBytes(string s)
        {
            if (s == null)
            {
                throw new ArgumentNullException("s");
            }
            s = s.Replace('-', '+');
            s = s.Replace('_', '/');
            // Padding is rebuilt from the length modulo 4: a 6-character input leaves 2 and gets
            // "==", and a 7-character input leaves 3 and gets "=".
            switch (s.Length % 4)
            {
                case 2:
                    s += "==";
                    break;
                case 3:
                    s += "=";
                    break;
                // A remainder of 1 cannot come from any whole number of bytes, so that input is
                // rejected.
                default:
                    throw new FormatException("Invalid Base64 URL encoding.");
                case 0:
                    break;
            }
            return Convert.FromBase64String(s);
        }

        public static string Encode(string s)
        {
            if (s == null)
            {
                throw new ArgumentNullException("s");
            }
            return Encode(Encoding.UTF8.GetBytes(s));
        }

        public static string Encode(byte[] bytes)
        {
            if (bytes == null)
            {
                throw new ArgumentNullException("bytes");
            }
            // Splitting on '=' keeps only the text before the padding, so "Zm8=" becomes "Zm8"
            // before the characters are swapped.
            return Convert.ToBase64String(bytes).Split('=')[0].Replace('+', '-').Replace('/', '_');
        }

        public static string Encode(byte[] bytes, int offset, int length)
        {
            if (bytes == null)
            {
                throw new ArgumentNullException("bytes");
            }
            return Convert.ToBase64String(bytes, offset, length).Split('=')[0].Replace('+', '-').Replace('/', '_');
        }
    }
}
