/*
 * Draws a return element as a bordered body flanked by two triangular handles, each one grid unit
 * wide, and keeps navigation minimal. The cell itself has no neighbors and no text for a pin; only
 * its text cell links, left to the first input pin and in every other direction back to this cell.
 */
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// Cell that contains a ICFCReturnElement.
	/// </summary>
	internal class CFCReturnElementCell
		: CFCBasicElementCell, ICFCReturnElementCell
	{
		#region Constructor

		public CFCReturnElementCell( GfxEdAdapter adapter, long nItemId )
			: base( adapter, nItemId, true )
		{
		}
		#endregion

		internal override CFCTextCell GetNameTextCell()
		{
			return GetTextCellOfSimpleElement();
		}
		
		protected override CFCTextCell GetInputAssistantTargetCell()
		{
			return null;
		}		
		#region Painting & Misc

		protected override void OnPaintCellLayer( PaintEventArgs e )
		{
			base.OnPaintCellLayer( e );

			Rectangle r = AbsoluteBounds;
			Rectangle left = new Rectangle( r.Left, r.Top, Adapter.GridSize, r.Height );
			Rectangle right = new Rectangle( r.Right - Adapter.GridSize, r.Top, Adapter.GridSize, r.Height );
			// The body excludes both handle columns, so with width 80 and GridSize 12 it starts 12
			// pixels in and is 56 wide.
			Rectangle body = new Rectangle( r.Left + Adapter.GridSize, r.Top, r.Width - 2 * Adapter.GridSize, r.Height );
			
			// draw body border
			DrawBorder( e.Graphics, body );
			
			// draw handles
			Point[] pointsLeft = new Point[3] { new Point( left.Right, left.Top ), 
									new Point( left.Left, ( left.Top + left.Bottom ) / 2 ), 
									new Point( left.Right, left.Bottom ) };

			// The left triangle's tip is at its left edge and the right triangle's at its right
			// edge, both at mid-height, so the handles point outward on both sides.
			Point[] pointsRight = new Point[3] { new Point( right.Left, right.Top ), 
													 new Point( right.Right, ( right.Top + right.Bottom ) / 2 ), 
													 new Point( right.Left, right.Bottom ) };
            // Both handles share one brush and pen and are filled first, then outlined, so the
            // outline stays visible.
            using (Brush brush = new SolidBrush(BackColor))
            using (Pen pen = new Pen(DarkBackColor))
            {
                e.Graphics.FillPolygon(brush, pointsLeft);
                e.Graphics.FillPolygon(brush, pointsRight);

                e.Graphics.DrawPolygon(pen, pointsLeft);
                e.Graphics.DrawPolygon(pen, pointsRight);
            }
			DrawBookmarkIfSet( e.Graphics, false );

			DrawBreakpointIfSet( e.Graphics, false );

			DrawCurrentStatementIfSet( e.Graphics, false );

			DrawExecutionOrder( e.Graphics, false );

			DrawMessageIndications( e.Graphics );
		}
		#endregion

		#region Neighbor cell implementation

		public override GfxCell GetNeighborCell( GfxDirection direction, bool bAlternative )
		{
			// nothing connected
			return null;
		}

		public override GfxCell GetNeighborCellOfTextCell( CFCTextCell textCell, GfxDirection direction )
		{
			// Left from the text cell goes to the first input pin's cell; any other direction
			// returns to this cell.
			if( direction == GfxDirection.Left )
			{
				ICFCElement element = Adapter.Host.ImplementationObject.Find( this.ItemId ) as ICFCElement;
				return Adapter.GetCellForItem( element.Inputs[0].Id );
			}
			return this;
		}

		public override CFCTextCell GetTextCellForPinCell( CFCPinCell pinCell )
		{
			// nothing connected
			return null;
		}

		#endregion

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
