// Stand-in for the IDE platform: a cell of a parameter line of a quick tip.
using System.Drawing;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class QuickTipParameterCell
    {
        public QuickTipParameterCell(string stText, FontStyle style)
        {
            Text = stText;
            Style = style;
        }

        public string Text { get; }

        public FontStyle Style { get; }
    }
}
