using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    /// <summary>
    /// Default character codes and layout values for a text editor.
    /// </summary>
    public class TextEditorDefaults
    {
        public short NewLineCharacter;

        public short CarriageReturnCharacter;

        public short SpaceCharacter;

        public short TabWidth;

        public long ActiveLineBackground;

        public short MaxLineNumberDigits;

        /// <summary>
        /// The codes that the editor writes into its error binding (GoTo, the key and mouse
        /// handlers): none (an earlier error cleared), the line below 0 or past the last line, the
        /// column below 0 or past the line length. Their values are this build's own, 0
        /// for none as the binding starts, the others in the order of the fields.
        /// </summary>
        public short NoError;

        public short LineBelowStart;

        public short LineAfterEnd;

        public short ColumnBelowStart;

        public short ColumnAfterEnd;

        public TextEditorDefaults(IGlobalContext GlobalContext)
        {
            // These are character codes: 10 is line feed, 13 is carriage return and 32 is space.
            NewLineCharacter = 10;
            CarriageReturnCharacter = 13;
            SpaceCharacter = 32;
            TabWidth = 4;
            // 16777215 is 0xFFFFFF, with all 24 colour bits set.
            ActiveLineBackground = 16777215;
            MaxLineNumberDigits = 4;
            NoError = 0;
            LineBelowStart = 1;
            LineAfterEnd = 2;
            ColumnBelowStart = 3;
            ColumnAfterEnd = 4;
        }

        /// <summary>
        /// __Init sets nothing. The defaults are assigned only in the constructor.
        /// </summary>
        public void __Init(IGlobalContext GlobalContext)
        {
            __GlobalContext __inst = (__GlobalContext)GlobalContext;
        }
    }
}
