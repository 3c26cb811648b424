using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>The outline of a cell that is dragged: it stands for the cell where the drop will put it.</summary>
	internal class CFCProxyCell : GfxCell
	{
		public CFCProxyCell(CFCCell cell)
		{
			Cell = cell;
			Bounds = cell.AbsoluteBounds;
		}

		/// <summary>The cell that is dragged.</summary>
		internal CFCCell Cell { get; }

		protected override void OnPaintCellLayer(PaintEventArgs e)
		{
			using (Pen pen = new Pen(SystemColors.WindowText) { DashStyle = DashStyle.Dash })
				e.Graphics.DrawRectangle(pen, AbsoluteBounds);
		}
	}
}
