using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>The cell of a sink of a connection mark: an arrow coming from the source, the name, its output pin on the right.</summary>
	internal class CFCSinkConnectionMarkCell
		: CFCBasicElementCell
	{
		public CFCSinkConnectionMarkCell(GfxEdAdapter adapter, long nItemId)
			: base(adapter, nItemId, false)
		{
		}

		internal override CFCTextCell GetNameTextCell()
		{
			return GetTextCellOfSimpleElement();
		}

		protected override CFCTextCell GetInputAssistantTargetCell()
		{
			return null;
		}

		/// <summary>The name in a frame with an arrow on the left side.</summary>
		protected override void OnPaintCellLayer(PaintEventArgs e)
		{
			base.OnPaintCellLayer(e);

			Rectangle r = AbsoluteBounds;
			int grid = Adapter.GridSize;
			// a frame whose left end is notched like an arrow tail one grid unit deep
			Point[] points = new Point[5] { new Point(r.Left, r.Top), new Point(r.Right, r.Top),
				new Point(r.Right, r.Bottom), new Point(r.Left, r.Bottom), new Point(r.Left + grid, (r.Top + r.Bottom) / 2) };
			using (Brush brush = new SolidBrush(BackColor))
			using (Pen pen = new Pen(DarkBackColor))
			{
				e.Graphics.FillPolygon(brush, points);
				e.Graphics.DrawPolygon(pen, points);
			}

			DrawMessageIndications(e.Graphics);
		}

		public override GfxCell GetNeighborCell(GfxDirection direction, bool bAlternative)
		{
			if (direction == GfxDirection.Right)
			{
				ICFCElement element = Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCElement;
				return element != null && element.Outputs.Count > 0 ? Adapter.GetCellForItem(element.Outputs[0].Id) : null;
			}
			return GetTextCellOfSimpleElement();
		}

		public override GfxCell GetNeighborCellOfTextCell(CFCTextCell textCell, GfxDirection direction)
		{
			return direction == GfxDirection.Right ? GetNeighborCell(direction, false) : this;
		}

		public override CFCTextCell GetTextCellForPinCell(CFCPinCell pinCell)
		{
			return GetTextCellOfSimpleElement();
		}
	}
}
