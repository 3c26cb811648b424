/*
 * Owner-draws the cells of a details-view list. Each cell takes its background, text colour and
 * font style from its row, and selected rows use the system highlight colours. Rows of type
 * ExtendedListViewItem can show a check box in their first cell, and ExtendedListViewChildItem
 * rows are indented there instead. Items of any other type are drawn in the regular font and the
 * window text colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
    /// <summary>
    /// The list of the PDO and SRDO editors: rows (ExtendedListViewItem) with their child rows
    /// (ExtendedListViewChildItem) indented below them; each cell is drawn with the font style and
    /// text brush that its item gives for the column.
    /// </summary>
    public class ExtendedListView : ListView
    {
        /// <summary>
        /// OwnerDraw makes the list call the draw handlers below. With HideSelection false,
        /// selected rows stay highlighted while the list has no focus.
        /// </summary>
        public ExtendedListView()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            OwnerDraw = true;
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            // Column headers keep the system's default look; only the cells are custom drawn.
            e.DrawDefault = true;
        }

        /// <summary>
        /// Left empty so that nothing is drawn for a row as a whole; every pixel of a row comes
        /// from OnDrawSubItem.
        /// </summary>
        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            FontStyle style = FontStyle.Regular;
            bool bCustom = false;
            Brush brush = SystemBrushes.WindowText;
            if (e.Item is ExtendedListViewItem)
            {
                // The style is used only when GetCustomFontStyle returns true; otherwise the
                // list's own font is drawn unchanged.
                bCustom = ((ExtendedListViewItem)e.Item).GetCustomFontStyle(e.ColumnIndex, out style);
                brush = ((ExtendedListViewItem)e.Item).GetCustomTextBrush(e.ColumnIndex);
            }
            else if (e.Item is ExtendedListViewChildItem)
            {
                bCustom = ((ExtendedListViewChildItem)e.Item).GetCustomFontStyle(e.ColumnIndex, out style);
                brush = ((ExtendedListViewChildItem)e.Item).GetCustomTextBrush(e.ColumnIndex);
            }
            Rectangle bounds = e.Bounds;
            // A selected row overrides the item's brush, so its text stays readable on the
            // highlight.
            if (e.Item.Selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, bounds);
                brush = SystemBrushes.HighlightText;
            }
            else
                e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
            if (e.ColumnIndex == 0)
            {
                // The first cell holds the check box of a row, the indent of a child row.
                int iIndent = e.Item is ExtendedListViewChildItem ? 32 : 0;
                // Only top rows get a check box. A child row keeps its 32-pixel indent, and a top
                // row with a box starts its text 18 pixels in, past the box.
                if (CheckBoxes && e.Item is ExtendedListViewItem)
                {
                    // Centres a box 13 pixels high: in a 17-pixel row it starts 2 pixels below the
                    // top and 2 pixels from the left edge.
                    CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(bounds.X + 2, bounds.Y + (bounds.Height - 13) / 2),
                        e.Item.Checked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                    iIndent = 18;
                }
                bounds = new Rectangle(bounds.X + iIndent, bounds.Y, bounds.Width - iIndent, bounds.Height);
            }
            if (!bCustom)
            {
                e.Graphics.DrawString(e.SubItem.Text, Font, brush, bounds, s_cellFormat);
                return;
            }
            // A styled font is made for each cell and disposed right after the text is drawn.
            using (Font font = new Font(Font, style))
            {
                e.Graphics.DrawString(e.SubItem.Text, font, brush, bounds, s_cellFormat);
            }
        }

        /// <summary>
        /// One format shared by all cells: text stays on one line and ends in an ellipsis when the
        /// column is too narrow.
        /// </summary>
        private static readonly StringFormat s_cellFormat = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
    }
}
