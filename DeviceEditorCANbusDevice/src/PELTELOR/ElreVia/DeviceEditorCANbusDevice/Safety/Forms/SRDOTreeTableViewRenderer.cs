/*
 * Draws SRDO tree table cells in one of three modes, each exposed as a shared static instance. In
 * BOLD_LABEL mode, label-node rows (SRDOMappingLabelNode) are drawn in bold, and in BUTTON mode
 * they are drawn as push buttons. All other rows and modes fall through to the base label
 * renderer. In a read-only view, every row except label nodes gets gray text.
 */
using PELTELOR.ElreVia.Controls.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;
using Math = System.Math;


namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Forms
{
    /// <summary>
    /// extended TreeTableViewRenderer to display that first mapping entry as Button
    /// </summary>
    class SRDOTreeTableViewRenderer : LabelTreeTableViewRenderer
    {
        /// <summary>
        /// All three instances are created with path ellipses turned off.
        /// </summary>
        private static ITreeTableViewRenderer s_BoldLabel = new SRDOTreeTableViewRenderer(RenderMode.BOLD_LABEL, false);
        private static ITreeTableViewRenderer s_Button = new SRDOTreeTableViewRenderer(RenderMode.BUTTON, false);
        private static ITreeTableViewRenderer s_Label = new SRDOTreeTableViewRenderer(RenderMode.LABEL, false);

        public enum RenderMode
        {
            BUTTON,
            BOLD_LABEL,
            LABEL
        }

        private RenderMode _eMode;

        public SRDOTreeTableViewRenderer(RenderMode eMode, bool bPathEllipses)
            : base(bPathEllipses)
        {
            _eMode = eMode;
        }

        public static ITreeTableViewRenderer BoldLabel
        {
            get { return s_BoldLabel; }
        }
        
        public static ITreeTableViewRenderer Button
        {
            get { return s_Button; }
        }

        public static ITreeTableViewRenderer Label
        {
            get { return s_Label; }
        }

        protected override System.Drawing.Brush GetForeColorBrush(TreeTableViewNode node, int nColumnIndex)
        {
            if (node.View.ReadOnly &&
                !(node.View.GetModelNode(node) is SRDOMappingLabelNode))
            {
                // A new brush is created on each call; DrawButton disposes the brush it receives
                // through its using block.
                return new SolidBrush(Color.Gray);
            }
            return base.GetForeColorBrush(node, nColumnIndex);
        }

        protected override FontStyle GetFontStyle(TreeTableViewNode node, int nColumnIndex)
        {
            // Bold applies only to label-node rows, and only for the BOLD_LABEL instance.
            if (_eMode == RenderMode.BOLD_LABEL &&
                node.View.GetModelNode(node) is SRDOMappingLabelNode)
            {
                return FontStyle.Bold;
            }
            else return base.GetFontStyle(node, nColumnIndex);
        }

        #region ITreeTableViewRenderer Members

        public override void DrawCell(TreeTableViewNode node, int nModelColumnIndex, Graphics g)
        {
            // Only BUTTON mode draws a button, and only for label-node rows.
            switch (_eMode)
            {
                case RenderMode.BUTTON:
                    ITreeTableNode treeNode = node.View.GetModelNode(node);
                    if (treeNode is SRDOMappingLabelNode)
                    {
                        DrawButton(node, nModelColumnIndex, g);
                    }
                    else base.DrawCell(node, nModelColumnIndex, g);
                    break;
                default:
                    base.DrawCell(node, nModelColumnIndex, g);
                    break;
            }
        }

        /// <summary>
        /// Throws when the node is null or has no view, and draws nothing when the cell text is
        /// null or the cell rectangle has no area.
        /// </summary>
        public void DrawButton(TreeTableViewNode node, int nColumnIndex, Graphics g)
        {
            if (node == null)
                throw new ArgumentNullException("node");
            TreeTableView view = node.View;
            if (view == null)
                throw new ArgumentException("The node is not associated with a view.");
            ITreeTableNode mNode = view.GetModelNode(node);
            string stText = ConvertToString(node.CellValues[nColumnIndex]);
            if (stText != null)
            {
                Rectangle rect = node.GetBounds(nColumnIndex, CellBoundsPortion.CELL_CONTENT_AND_EDITOR_AND_LABEL);
                StringFormat format = GetStringFormat(view, nColumnIndex);

                if (rect.Width <= 0 || rect.Height <= 0)
                {
                    return;
                }
                using (Brush backBrush = GetBackColorBrush(node, nColumnIndex))
                {
                    g.FillRectangle(backBrush, rect);
                }
                // The button is the measured model value plus 10 pixels wide, clamped to the cell
                // width, and as tall as the cell.
                SizeF size = g.MeasureString(mNode.GetValue(nColumnIndex) as string, view.Font);
                Rectangle buttonRect = new Rectangle
                {
                    Width = Math.Min((int)size.Width + 10, rect.Width),
                    Height = rect.Height
                };
                // The button is left-aligned unless the column is centered and the button is
                // narrower than the cell. For example, with rect X 0, Width 101 and button Width
                // 41, X becomes (int)(50 - 20) = 30.
                if (buttonRect.Width == rect.Width || format.Alignment != StringAlignment.Center)
                {
                    buttonRect.X = rect.X;
                }
                else
                {
                    buttonRect.X = rect.X + (int)((rect.Width - 1) / 2.0f - (buttonRect.Width - 1) / 2.0f);
                }
                buttonRect.Y = rect.Y;
                // The button is drawn pushed while the cell is being edited and raised otherwise.
                if (node.IsEditing(nColumnIndex))
                {
                    ControlPaint.DrawButton(g, buttonRect, ButtonState.Pushed);
                }
                else
                {
                    ControlPaint.DrawButton(g, buttonRect, ButtonState.Normal);
                }
                using (Brush foreBrush = GetForeColorBrush(node, nColumnIndex))
                {
                    using (Font font = new Font(view.Font, GetFontStyle(node, nColumnIndex)))
                    {
                        // The text is laid out across the whole cell rectangle with the column's
                        // string format, not within the button rectangle.
                        g.DrawString(stText, font, foreBrush, rect, format);
                    }
                }
            }
        }

        #endregion
    }
}
