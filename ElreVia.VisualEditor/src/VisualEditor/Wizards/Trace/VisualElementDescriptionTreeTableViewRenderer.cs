/*
 * Draws tree-table cells that hold a visual element description as its icon followed by its
 * display name. Leaf rows whose first column is false get grey text. The renderer reports a fixed
 * preferred width set at construction, and DrawCell gets its text brush from GetForeColorBrush.
 */
namespace PELTELOR.ElreVia.VisualEditor.Wizards.Trace
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using PELTELOR.ElreVia.VisualEditor.Wizards.Common;
	using PELTELOR.ElreVia.Controls.Controls;

	internal sealed class VisualElementDescriptionTreeTableViewRenderer : LabelTreeTableViewRenderer
	{
		int _iMinWidth;
		internal VisualElementDescriptionTreeTableViewRenderer(
			int iMinWidth)
			: base(true)
		{
			_iMinWidth = iMinWidth;
		}

		public override int GetPreferredWidth(TreeTableViewNode node, int nColumnIndex, Graphics g)
		{
			return _iMinWidth;
		}

		protected override Brush GetForeColorBrush(TreeTableViewNode node, int nColumnIndex)
		{
            // Rows with child nodes keep the base colour, so only leaf rows are checked against
            // the flag.
            if (node.GetNodeCount(true) > 0)
                return base.GetForeColorBrush(node, nColumnIndex);

			// Column 0 of a leaf row must hold a bool, because the cast throws otherwise.
			if (((bool)node.CellValues[0]) == false)
                return new SolidBrush(Color.DarkGray);

            return base.GetForeColorBrush(node, nColumnIndex);
		}

		public override void DrawCell(TreeTableViewNode node, int nColumnIndex, Graphics g)
		{
			if (node == null)
				throw new ArgumentNullException("node");
			if (g == null)
				throw new ArgumentNullException("g");

			TreeTableView view = node.View;
			if (view == null)
				throw new ArgumentException("The node is not associated with a view.");

            VisualElementDescription cellValue = node.CellValues[nColumnIndex] as VisualElementDescription;

            if (cellValue != null)
			{
				Rectangle bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Content);

				Icon icon = cellValue.Icon;

                Brush foreColorBrush = GetForeColorBrush(node, nColumnIndex);
                
				if (icon != null)
				{
					Size iconSize = icon.Size;
					g.DrawIcon(icon, bounds.Left, bounds.Top);
                    // The name starts right after the icon, so a 16-pixel icon at left 10 puts the
                    // text at 20.
                    g.DrawString(cellValue.DisplayName, view.Font, foreColorBrush, bounds.Left + iconSize.Width, bounds.Top);
				}
				else
                    g.DrawString(cellValue.DisplayName, view.Font, foreColorBrush, bounds.Left, bounds.Top);
                
			}
		}



	}
}
