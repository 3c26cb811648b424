// Stand-in for the IDE platform: shows a cell's value as text, in the colour and font style that
// the renderer gives for the node (the view applies them to its rows).
using System.Drawing;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class LabelTreeTableViewRenderer : ITreeTableViewRenderer
    {
        public static readonly LabelTreeTableViewRenderer NormalString = new LabelTreeTableViewRenderer();

        public LabelTreeTableViewRenderer()
        {
        }

        public LabelTreeTableViewRenderer(bool bPathEllipses)
        {
        }

        /// <summary>The text that the view shows for a cell's value.</summary>
        public virtual string GetText(object value) => value?.ToString() ?? string.Empty;

        protected virtual Brush GetForeColorBrush(TreeTableViewNode node, int nColumnIndex) => new SolidBrush(node.View.ForeColor);

        protected virtual FontStyle GetFontStyle(TreeTableViewNode node, int nColumnIndex) => FontStyle.Regular;

        protected virtual Brush GetBackColorBrush(TreeTableViewNode node, int nColumnIndex) => new SolidBrush(node.View.BackColor);

        /// <summary>Fills the cell's bounds with its back colour and draws its text with the node's colour and font style.</summary>
        public virtual void DrawCell(TreeTableViewNode node, int nModelColumnIndex, Graphics g)
        {
            using (Brush back = GetBackColorBrush(node, nModelColumnIndex))
                g.FillRectangle(back, node.GetBounds(nModelColumnIndex, CellBoundsPortion.CELL_CONTENT_AND_EDITOR_AND_LABEL));
            using (Brush brush = GetForeColorBrush(node, nModelColumnIndex))
            using (Font font = new Font(node.View.Font, GetFontStyle(node, nModelColumnIndex)))
                g.DrawString(GetText(node.CellValues[nModelColumnIndex]), font, brush, node.GetBounds(nModelColumnIndex, CellBoundsPortion.CELL_CONTENT_AND_EDITOR_AND_LABEL));
        }

        /// <summary>The colour of the cell's text, for the view's rows.</summary>
        public virtual int GetPreferredWidth(TreeTableViewNode node, int nColumnIndex, Graphics g)
        {
            using (Font font = new Font(node.View.Font, GetFontStyle(node, nColumnIndex)))
                return (int)g.MeasureString(GetText(node.CellValues[nColumnIndex]), font).Width;
        }

        public virtual Rectangle GetEditableArea(TreeTableViewNode node, int nColumnIndex, Graphics g) => node.GetBounds(nColumnIndex, CellBoundsPortion.CELL_CONTENT_AND_EDITOR_AND_LABEL);

        public virtual string GetStringRepresentation(TreeTableViewNode node, int nColumnIndex) => GetText(node.CellValues[nColumnIndex]);

        /// <summary>The text of a cell's value, as the renderer shows it.</summary>
        protected string ConvertToString(object value) => GetText(value);

        /// <summary>The format of a cell's text: one line, aligned as its column is.</summary>
        protected StringFormat GetStringFormat(TreeTableView view, int nColumnIndex)
        {
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
            System.Windows.Forms.HorizontalAlignment alignment = view.Model != null && nColumnIndex < view.Model.Columns.Count ? view.Model.Columns[nColumnIndex].Alignment : System.Windows.Forms.HorizontalAlignment.Left;
            format.Alignment = alignment == System.Windows.Forms.HorizontalAlignment.Center ? StringAlignment.Center : alignment == System.Windows.Forms.HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
            return format;
        }

        internal Color ForeColorOf(TreeTableViewNode node, int nColumnIndex)
        {
            using (Brush brush = GetForeColorBrush(node, nColumnIndex))
                return (brush as SolidBrush)?.Color ?? node.View.ForeColor;
        }

        internal FontStyle FontStyleOf(TreeTableViewNode node, int nColumnIndex) => GetFontStyle(node, nColumnIndex);
    }
}
