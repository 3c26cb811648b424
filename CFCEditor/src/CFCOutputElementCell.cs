/*
 * Represents a CFC output element, mirroring the input cell: one text, with an input pin to its
 * left. It is created with execution order, so its display area is enlarged to make room for the
 * badge. It paints the border and all overlays at their unshifted positions. Navigation goes left
 * from the cell to its text and left from the text to the first input pin's cell; other directions
 * return null from the cell or this cell from the text.
 */
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Bookmarks;
using PELTELOR.ElreVia.Breakpoints;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.InputAssistant;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.ImplementationObject;
using PELTELOR.ElreVia.ProjectCompare;
using VarDecl = PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.CFCEditor
{
	internal class CFCOutputElementCell :CFCBasicElementCell, ICFCOutputElementCell
	{
		public CFCOutputElementCell(GfxEdAdapter adapter, long nItemId)
			: base(adapter, nItemId, true)
		{
		}

		internal override CFCTextCell GetNameTextCell()
		{
			return this.GetTextCellOfSimpleElement();
		}

		protected override CFCTextCell GetInputAssistantTargetCell()
		{
			return this.GetInputAssistantTargetCell(false);
		}

		protected override void OnPaintCellLayer(PaintEventArgs e)
		{
			base.OnPaintCellLayer(e);

			//Draw border
			this.DrawBorder(e.Graphics, this.AbsoluteBounds);
			this.DrawBookmarkIfSet(e.Graphics, false);
			// Bookmark, breakpoint and current-statement marks share the top-left grid square, so
			// each later call paints over the earlier ones.
			this.DrawBreakpointIfSet(e.Graphics, false);
			this.DrawCurrentStatementIfSet(e.Graphics, false);
			this.DrawExecutionOrder(e.Graphics, false);
			this.DrawMessageIndications(e.Graphics);
		}

		public override GfxCell GetNeighborCell(GfxDirection direction, bool bAlternative)
		{
			// Only Left leads anywhere; every other direction returns null, and bAlternative is
			// ignored.
			if (direction == GfxDirection.Left)
			{
				return this.GetTextCellOfSimpleElement();
			}
			return null;
		}

		public override GfxCell GetNeighborCellOfTextCell(CFCTextCell textCell, GfxDirection direction)
		{
			// Assumes the element has at least one input. textCell is not used.
			if (direction == GfxDirection.Left)
			{
				ICFCElement element = this.Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCElement;
				return this.Adapter.GetCellForItem(element.Inputs[0].Id);
			}
			return this;
		}

		public override CFCTextCell GetTextCellForPinCell(CFCPinCell pinCell)
		{
			return this.GetTextCellOfSimpleElement();
		}


		#region IGfxCell Members

		Rectangle IGfxCell.Bounds
		{
			get { return base.Bounds; }
		}

		string IGfxCell.Text
		{
			get { return base.Text; }
		}

		bool IGfxCell.Enabled
		{
			get { return base.Enabled; }
		}

		bool IGfxCell.Visible
		{
			get { return base.Visible; }
		}

		#endregion
	}
}
