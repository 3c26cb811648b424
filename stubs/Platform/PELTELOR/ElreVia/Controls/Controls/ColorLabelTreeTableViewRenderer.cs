// Stand-in for the IDE platform: shows a colour cell as a swatch of the colour beside its name.
using System.Drawing;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class ColorLabelTreeTableViewRenderer : LabelTreeTableViewRenderer
    {
        public static readonly ColorLabelTreeTableViewRenderer ColorLabel = new ColorLabelTreeTableViewRenderer();

        public override string GetText(object value) => value is Color ? ((Color)value).Name : base.GetText(value);

        public override void DrawCell(TreeTableViewNode node, int nModelColumnIndex, Graphics g)
        {
            base.DrawCell(node, nModelColumnIndex, g);
            object value = node.CellValues[nModelColumnIndex];
            if (!(value is Color))
                return;
            Rectangle bounds = node.GetBounds(nModelColumnIndex, CellBoundsPortion.CELL_CONTENT_AND_EDITOR_AND_LABEL);
            Rectangle swatch = new Rectangle(bounds.Right - bounds.Height, bounds.Top + 2, bounds.Height - 4, bounds.Height - 4);
            using (Brush brush = new SolidBrush((Color)value))
                g.FillRectangle(brush, swatch);
            g.DrawRectangle(Pens.Black, swatch);
        }
    }
}
