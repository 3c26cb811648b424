/*
 * Maps the sixteen byte values 0x0 through 0xF to display texts taken from the Strings resources,
 * in two parallel lists: one for hex texts and one for mode texts. Each class fills itself in its
 * constructor with KeyValuePair entries, where the text is the Key and the byte is the Value. Each
 * class's GetText does the reverse lookup from byte to text. Because both classes derive from
 * List, callers can also enumerate, index or bind to the entries directly.
 */
using System.Collections.Generic;


namespace PELTELOR.ElreVia.DeviceEditorASInterface.EditorPages
{
    /// <summary>
    /// List of text/byte pairs for the hex values 0x0–0xF, with the resource text as Key.
    /// </summary>
    public class HexValueList : List<KeyValuePair<string, byte>>
    {
        /// <summary>
        /// Entries go in ascending value order, so after construction the index of each entry
        /// equals its byte value.
        /// </summary>
        public HexValueList()
        {
            Add(new KeyValuePair<string, byte>(Strings.hex00, 0x0));
            Add(new KeyValuePair<string, byte>(Strings.hex01, 0x1));
            Add(new KeyValuePair<string, byte>(Strings.hex02, 0x2));
            Add(new KeyValuePair<string, byte>(Strings.hex03, 0x3));
            Add(new KeyValuePair<string, byte>(Strings.hex04, 0x4));
            Add(new KeyValuePair<string, byte>(Strings.hex05, 0x5));
            Add(new KeyValuePair<string, byte>(Strings.hex06, 0x6));
            Add(new KeyValuePair<string, byte>(Strings.hex07, 0x7));
            Add(new KeyValuePair<string, byte>(Strings.hex08, 0x8));
            Add(new KeyValuePair<string, byte>(Strings.hex09, 0x9));
            Add(new KeyValuePair<string, byte>(Strings.hex0A, 0xA));
            Add(new KeyValuePair<string, byte>(Strings.hex0B, 0xB));
            Add(new KeyValuePair<string, byte>(Strings.hex0C, 0xC));
            Add(new KeyValuePair<string, byte>(Strings.hex0D, 0xD));
            Add(new KeyValuePair<string, byte>(Strings.hex0E, 0xE));
            Add(new KeyValuePair<string, byte>(Strings.hex0F, 0xF));
        }

        /// <summary>
        /// Linear scan that returns the Key of the first pair whose Value matches. For example,
        /// 0x0A returns Strings.hex0A. If entries were added later with a repeated value, the
        /// earlier entry wins.
        /// </summary>
        internal string GetText(byte value)
        {
            foreach (KeyValuePair<string, byte> pair in this)
            {
                if (pair.Value == value)
                {
                    return (pair.Key);
                }
            }
            // Unknown values, such as 0x10 or above, yield an empty string rather than an
            // exception, so callers must handle an empty result.
            return (string.Empty);
        }
    }

    /// <summary>
    /// Same shape as HexValueList, but paired with the Strings.mode texts for 0x0–0xF.
    /// </summary>
    public class ModeValueList : List<KeyValuePair<string, byte>>
    {
        public ModeValueList()
        {
            Add(new KeyValuePair<string, byte>(Strings.mode00, 0x0));
            Add(new KeyValuePair<string, byte>(Strings.mode01, 0x1));
            Add(new KeyValuePair<string, byte>(Strings.mode02, 0x2));
            Add(new KeyValuePair<string, byte>(Strings.mode03, 0x3));
            Add(new KeyValuePair<string, byte>(Strings.mode04, 0x4));
            Add(new KeyValuePair<string, byte>(Strings.mode05, 0x5));
            Add(new KeyValuePair<string, byte>(Strings.mode06, 0x6));
            Add(new KeyValuePair<string, byte>(Strings.mode07, 0x7));
            Add(new KeyValuePair<string, byte>(Strings.mode08, 0x8));
            Add(new KeyValuePair<string, byte>(Strings.mode09, 0x9));
            Add(new KeyValuePair<string, byte>(Strings.mode0A, 0xA));
            Add(new KeyValuePair<string, byte>(Strings.mode0B, 0xB));
            Add(new KeyValuePair<string, byte>(Strings.mode0C, 0xC));
            Add(new KeyValuePair<string, byte>(Strings.mode0D, 0xD));
            Add(new KeyValuePair<string, byte>(Strings.mode0E, 0xE));
            Add(new KeyValuePair<string, byte>(Strings.mode0F, 0xF));
        }

        /// <summary>
        /// Same lookup as HexValueList.GetText: first match wins, and a missing value gives
        /// string.Empty.
        /// </summary>
        internal string GetText(byte value)
        {
            foreach (KeyValuePair<string, byte> pair in this)
            {
                if (pair.Value == value)
                {
                    return (pair.Key);
                }
            }
            return (string.Empty);
        }
    }
}
