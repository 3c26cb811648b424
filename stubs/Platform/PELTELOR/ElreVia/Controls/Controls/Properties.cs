// Stand-in for the IDE platform: the look of the text editor: its font and the style of each token class.
using System.Drawing;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class Properties
    {
        public Font Font { get; set; } = new Font(FontFamily.GenericMonospace, 10f);

        /// <summary>The style of each token class id (see AbstractTokenMarker); null: plain text.</summary>
        public SyntaxStyle[] SyntaxStyles { get; } = new SyntaxStyle[256];
    }
}
