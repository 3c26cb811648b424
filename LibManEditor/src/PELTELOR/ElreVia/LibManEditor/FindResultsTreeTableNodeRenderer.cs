/*
 * Draws the single-column find result cells that carry FindResultsNodeData. Each cell shows the
 * image vertically centred at the left, then the text on its back color, kept to one line and cut
 * off with an ellipsis. Preferred width and the editable area both offset the text by the image
 * width plus 4, while drawing uses plus 6. One shared StringFormat is used for all measuring and
 * drawing.
 */
using System;
using PELTELOR.ElreVia.Controls.Controls;
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.LibManEditor
{
    class FindResultsTreeTableNodeRenderer : ITreeTableViewRenderer
    {
        #region Private members

        /// <summary>
        /// Built once in the static constructor and shared by all instances, and never changed
        /// afterwards.
        /// </summary>
        static readonly StringFormat STRING_FORMAT;

        #endregion

        #region Construction

        static FindResultsTreeTableNodeRenderer()
        {
            // Starting from GenericTypographic avoids the default padding, so measured and drawn
            // widths match. Trailing spaces count toward the width, and a hotkey prefix of None
            // shows '&' literally.
            STRING_FORMAT = new StringFormat(StringFormat.GenericTypographic);
            STRING_FORMAT.Alignment = StringAlignment.Near;
            STRING_FORMAT.FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
            STRING_FORMAT.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            STRING_FORMAT.LineAlignment = StringAlignment.Center;
            STRING_FORMAT.Trimming = StringTrimming.EllipsisCharacter;
        }

        #endregion

        #region ITreeTableViewRenderer Members

        /// <summary>
        /// The width is the image width plus 4 plus the measured text width in the cell's font
        /// style; for example, a 16-pixel image and 80 pixels of text give 100.
        /// </summary>
        public int GetPreferredWidth(TreeTableViewNode node, int nColumnIndex, Graphics g)
        {
            if (node == null)
                throw new ArgumentNullException("node");
            if (g == null)
                throw new ArgumentNullException("g");
            TreeTableView view = node.View;
            if (view == null)
                throw new ArgumentException("The node is not associated with a view.");

            FindResultsNodeData data = node.CellValues[nColumnIndex] as FindResultsNodeData;
            int nPrefWidth = data.Image.Width + 4;
            using (Font font = new Font(view.Font, data.FontStyle))
            {
                nPrefWidth += (int)g.MeasureString(data.Text, font, -1, STRING_FORMAT).Width;
            }
            return nPrefWidth;
        }

        /// <summary>
        /// Returns the cell bounds with the image and a 4-pixel gap removed from the left.
        /// </summary>
        public Rectangle GetEditableArea(TreeTableViewNode node, int nColumnIndex, Graphics g)
        {
            if (node == null)
                throw new ArgumentNullException("node");
            FindResultsNodeData data = node.CellValues[nColumnIndex] as FindResultsNodeData;
            Rectangle boundsCell = node.GetBounds(nColumnIndex, CellBoundsPortion.Cell);
            boundsCell.X += data.Image.Width + 4;
            boundsCell.Width -= data.Image.Width + 4;
            return boundsCell;
        }

        public void DrawCell(TreeTableViewNode node, int nColumnIndex, Graphics g)
        {
            if (node == null)
                throw new ArgumentNullException("node");
            if (g == null)
                throw new ArgumentNullException("g");
            TreeTableView view = node.View;
            if (view == null)
                throw new ArgumentException("The node is not associated with a view.");

            FindResultsNodeData data = node.CellValues[nColumnIndex] as FindResultsNodeData;
            Rectangle boundsCell = node.GetBounds(nColumnIndex, CellBoundsPortion.Cell);
            if (data != null)
            {
                // Centres the image vertically; for a 20-pixel cell and a 16-pixel image, its top
                // sits 2 pixels below the cell top.
                Rectangle rectImage = new Rectangle(
                    boundsCell.Left,
                    boundsCell.Top + (boundsCell.Height - data.Image.Height) / 2,
                    data.Image.Width,
                    data.Image.Height);
                g.DrawImage(data.Image, rectImage);
                // The text area starts 6 pixels after the image, and only that area is filled with
                // the back color.
                boundsCell.X += data.Image.Width + 6;
                boundsCell.Width -= data.Image.Width + 6;
                using (Brush brushBackColor = new SolidBrush(data.BackColor))
                {
                    g.FillRectangle(brushBackColor, boundsCell);
                }
                using (Brush brushForeColor = new SolidBrush(data.ForeColor))
                {
                    using (Font fontText = new Font(view.Font, data.FontStyle))
                    {
                        g.DrawString(data.Text, fontText, brushForeColor, boundsCell, STRING_FORMAT);
                    }
                }
            }
        }

        /// <summary>
        /// A cell without FindResultsNodeData yields an empty string rather than throwing.
        /// </summary>
        public string GetStringRepresentation(TreeTableViewNode node, int nColumnIndex)
        {
            if (node == null)
                throw new ArgumentNullException("node");

            FindResultsNodeData data = node.CellValues[nColumnIndex] as FindResultsNodeData;
            if (data == null)
                return string.Empty;
            return data.Text;
        }

        #endregion
    }
}
