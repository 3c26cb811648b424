namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    /// <summary>
    /// The writer that the time parser hands GetLanguageText and WriteMayLabel (TimeInputParser's TryMatchLanguageText,
    /// TryMatchCurrent): it keeps the text that they render, and hvc gives it back for the parser to match against the
    /// input.
    /// </summary>
    public class LanguageTextBuffer : IBufferWriter
    {
        private char[] text;

        public LanguageTextBuffer(IGlobalContext GlobalContext)
        {
            text = new char[] { '\0' };
        }

        public void Render(char[] buffer, IGlobalContext GlobalContext)
        {
            text = buffer;
        }

        public char[] hvc(IGlobalContext GlobalContext)
        {
            return text;
        }
    }
}
