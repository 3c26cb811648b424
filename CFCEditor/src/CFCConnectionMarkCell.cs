using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>The common part of the cells of a connection mark's source and sinks: the name in a frame, and one pin.</summary>
	internal abstract class CFCConnectionMarkCell
		: CFCBasicElementCell
	{
		protected CFCConnectionMarkCell(GfxEdAdapter adapter, long nItemId)
			: base(adapter, nItemId, false)
		{
		}

		/// <summary>The side of the cell that its pin is on.</summary>
		protected abstract GfxDirection PinSide { get; }

		/// <summary>The pins of the element, of which the first is the cell's pin.</summary>
		protected abstract ICFCItemList GetPins(ICFCElement element);

		/// <summary>The corners of the frame in the bounds r.</summary>
		protected abstract Point[] GetFrame(Rectangle r, int grid);

		internal override CFCTextCell GetNameTextCell()
		{
			return GetTextCellOfSimpleElement();
		}

		protected override CFCTextCell GetInputAssistantTargetCell()
		{
			return null;
		}

		protected override void OnPaintCellLayer(PaintEventArgs e)
		{
			base.OnPaintCellLayer(e);

			Point[] points = GetFrame(AbsoluteBounds, Adapter.GridSize);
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
			if (direction == PinSide)
			{
				ICFCElement element = Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCElement;
				return element != null && GetPins(element).Count > 0 ? Adapter.GetCellForItem(GetPins(element)[0].Id) : null;
			}
			return GetTextCellOfSimpleElement();
		}

		public override GfxCell GetNeighborCellOfTextCell(CFCTextCell textCell, GfxDirection direction)
		{
			return direction == PinSide ? GetNeighborCell(direction, false) : this;
		}

		public override CFCTextCell GetTextCellForPinCell(CFCPinCell pinCell)
		{
			return GetTextCellOfSimpleElement();
		}
	}
}
