namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    public partial class __GlobalContext
    {
        public __Stringutils Stringutils;

        /// <summary>
        /// The string utilities' character routines that their callers in __Stringutils.cs name
        /// (eba/esg: length of a terminated STRING/WSTRING buffer; ffh: the STRING copy beside
        /// CopyStringChars; ToUpperChar: the upper-case fold that FindIgnoreCase compares through).
        /// </summary>
        public partial class __Stringutils
        {
            /// <summary>Characters before the first terminator (the whole buffer if there is none; 0 for the null object, a
            /// label without text, as IsTextEmpty reads it empty).</summary>
            public int eba(char[] text, IGlobalContext GlobalContext)
            {
                int length = 0;
                while (text != null && length < text.Length && text[length] != '\0')
                {
                    length++;
                }
                return length;
            }

            /// <summary>
            /// True when the buffer holds no text: it is the null object, has no characters, or
            /// begins with the terminator (callers skip a name or prefix that is empty).
            /// </summary>
            public bool IsTextEmpty(char[] text, IGlobalContext GlobalContext)
            {
                return text == ((__GlobalContext)GlobalContext).Stringutils.ObjectContainer.Payload || text.Length == 0 || text[0] == '\0';
            }

            /// <summary>The WSTRING form of eba.</summary>
            public int esg(char[] text, IGlobalContext GlobalContext)
            {
                return eba(text, GlobalContext);
            }

            /// <summary>
            /// Copies source into destination, truncating to destinationSize - 1 characters of
            /// 8 bits each, and always terminates. Returns the characters written with the terminator.
            /// </summary>
            public int ffh(char[] destination, int destinationSize, char[] source, IGlobalContext GlobalContext)
            {
                int count = System.Math.Min(destinationSize - 1, eba(source, GlobalContext));
                int index = 0;
                for (; index < count; index++)
                {
                    destination[index] = (char)(source[index] & 255);
                }
                destination[index] = '\0';
                return count + 1;
            }

            /// <summary>
            /// The upper-case partner of a-z, ä, ö and ü (32 code points below, as
            /// EqualsIgnoreCaseChar pairs them); any other character is returned as it is.
            /// </summary>
            public short ToUpperChar(short character, IGlobalContext GlobalContext)
            {
                if ((character > '`' && character < '{') || character == '\u00e4' || character == '\u00f6' || character == '\u00fc')
                {
                    return (short)(character - 32);
                }
                return character;
            }

            /// <summary>
            /// Converts a text in place to the 8-bit STRING form, each character up to the terminator masked to 8 bits as ffh
            /// copies. Callers: VisuController (its copy of the
            /// application name, guo, before it is used as a STRING) and AlarmTextFormatter (the "???" text before Printf
            /// prints it through the STRING slot, type code 16).
            /// </summary>
            public void gup(char[] text, IGlobalContext GlobalContext)
            {
                int length = eba(text, GlobalContext);
                for (int index = 0; index < length; index++)
                {
                    text[index] = (char)(text[index] & 255);
                }
            }
        }
    }
}
