// Stand-in for the IDE platform: a header line of a quick tip (the text and its font style).
using System.Drawing;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class QuickTipHeaderLine
    {
        public QuickTipHeaderLine(string stText, FontStyle style)
        {
            Text = stText;
            Style = style;
        }

        public string Text { get; }

        public FontStyle Style { get; }
    }
}
