/*
 * Draws a label element as a bordered cell with a bold colon centered in its rightmost grid
 * column, and routes navigation only between the cell and its single text cell. One centered
 * StringFormat is built once in the static constructor and shared by all instances for that
 * drawing.
 */
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// Cell that contains a ICFCLabelElement.
	/// </summary>
	internal class CFCLabelElementCell
		: CFCBasicElementCell, ICFCLabelElementCell
	{
		#region Fields
		/// <summary>
		/// Shared by all label cells and not changed after the static constructor sets it up.
		/// </summary>
		private static readonly StringFormat s_stringFormat;
		#endregion

		#region Constructor

		static CFCLabelElementCell()
		{
			s_stringFormat = new StringFormat(StringFormat.GenericDefault);
			s_stringFormat.Alignment = StringAlignment.Center;
			s_stringFormat.LineAlignment = StringAlignment.Center;
		}
		
		public CFCLabelElementCell( GfxEdAdapter adapter, long nItemId )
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

			// The colon's area is the last GridSize pixels of the width over the full height; with
			// bounds (0, 0, 80, 20) and GridSize 12 it is (68, 0, 12, 20).
			Rectangle arrow = new Rectangle( r.Right - Adapter.GridSize, r.Top, Adapter.GridSize, r.Height );
			
			DrawBorder( e.Graphics, r );

			// A bold copy of the cell font and a brush are created on each paint and disposed by
			// the using blocks.
			using( Font font = new Font(Font, FontStyle.Bold) )
			using( Brush brush = new SolidBrush(DarkBackColor) )
			{
				e.Graphics.DrawString( ":", font, brush, arrow, s_stringFormat );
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
			// only to the left
			if( direction == GfxDirection.Left )
				return GetTextCellOfSimpleElement();

			return null;
		}

		public override GfxCell GetNeighborCellOfTextCell( CFCTextCell textCell, GfxDirection direction )
		{
			// Left from the text cell has no target; any other direction returns to this cell.
			if( direction == GfxDirection.Left )
			{
				// we have no neighbor for the text cell
				return null;
			}
			return this;
		}

		public override CFCTextCell GetTextCellForPinCell( CFCPinCell pinCell )
		{
			return GetTextCellOfSimpleElement();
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
