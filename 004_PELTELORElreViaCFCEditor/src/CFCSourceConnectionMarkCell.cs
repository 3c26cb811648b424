using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>The cell of the source of a connection mark: its input pin on the left, the name, an arrow pointing on to the sinks.</summary>
	internal class CFCSourceConnectionMarkCell
		: CFCBasicElementCell
	{
		public CFCSourceConnectionMarkCell(GfxEdAdapter adapter, long nItemId)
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

		/// <summary>The name in a frame with an arrow on the right side.</summary>
		protected override void OnPaintCellLayer(PaintEventArgs e)
		{
			base.OnPaintCellLayer(e);

			Rectangle r = AbsoluteBounds;
			int grid = Adapter.GridSize;
			// a frame whose right end is an arrow head one grid unit long
			Point[] points = new Point[5] { new Point(r.Left, r.Top), new Point(r.Right - grid, r.Top),
				new Point(r.Right, (r.Top + r.Bottom) / 2), new Point(r.Right - grid, r.Bottom), new Point(r.Left, r.Bottom) };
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
			if (direction == GfxDirection.Left)
			{
				ICFCElement element = Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCElement;
				return element != null && element.Inputs.Count > 0 ? Adapter.GetCellForItem(element.Inputs[0].Id) : null;
			}
			return GetTextCellOfSimpleElement();
		}

		public override GfxCell GetNeighborCellOfTextCell(CFCTextCell textCell, GfxDirection direction)
		{
			return direction == GfxDirection.Left ? GetNeighborCell(direction, false) : this;
		}

		public override CFCTextCell GetTextCellForPinCell(CFCPinCell pinCell)
		{
			return GetTextCellOfSimpleElement();
		}
	}
}
