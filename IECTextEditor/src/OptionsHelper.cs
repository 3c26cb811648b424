using System.Drawing;

namespace PELTELOR.ElreVia.IECTextEditor
{
    /// <summary>The text editor's options that printing uses.</summary>
    internal static class OptionsHelper
    {
        /// <summary>The font of the text.</summary>
        internal static Font Font => new Font(FontFamily.GenericMonospace, 10f);
    }
}
