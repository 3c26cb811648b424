/*
 * Draws a jump element as a bordered body with a triangular handle in its leftmost grid column,
 * and links keyboard navigation between the cell, its single text cell and its first input pin.
 * The text cell comes from the shared GetTextCellOfSimpleElement helper, which serves as name
 * text, pin text and left neighbor alike, and no input assistant target is offered.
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
    /// Cell that contains a ICFCJumpElement.
    /// </summary>
    internal class CFCJumpElementCell
        : CFCBasicElementCell, ICFCJumpElementCell
    {
        #region Constructor

        public CFCJumpElementCell( GfxEdAdapter adapter, long nItemId )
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
            // Returning null means this cell has no input assistant target.
            return null;
        }

        #region Painting & Misc

        protected override void OnPaintCellLayer( PaintEventArgs e )
        {
            base.OnPaintCellLayer( e );

            Rectangle r = AbsoluteBounds;
            // The handle is the first GridSize pixels of the width and the body the rest; with
            // GridSize 12 and width 80 the body is 68 wide.
            Rectangle handle = new Rectangle( r.Left, r.Top, Adapter.GridSize, r.Height );
            Rectangle body = new Rectangle( r.Left + Adapter.GridSize, r.Top, r.Width - Adapter.GridSize, r.Height );

            // draw body border
            DrawBorder( e.Graphics, body );

            // draw handle
            Point[] points = new Point[3] { new Point( handle.Left, handle.Top ),
											new Point( handle.Right, ( handle.Top + handle.Bottom ) / 2 ),
											new Point( handle.Left, handle.Bottom ) };
            // The triangle points right toward the body with its tip at mid-height, so for a
            // handle from y 0 to 20 the tip is at y 10; brush and pen are disposed after use.
            using (Brush brush = new SolidBrush(BackColor))
            using (Pen pen = new Pen(DarkBackColor))
            {
                e.Graphics.FillPolygon(brush, points);
                e.Graphics.DrawPolygon(pen, points);
            }

            DrawBookmarkIfSet( e.Graphics, false );

            DrawBreakpointIfSet( e.Graphics, false );

            DrawCurrentStatementIfSet( e.Graphics, false );

            DrawExecutionOrder( e.Graphics, false );

			DrawMessageIndications( e.Graphics );
        }
        #endregion

        #region Neighbor cell implementation

        /// <summary>
        /// Only Left leads anywhere, to the text cell; other directions return null.
        /// </summary>
        public override GfxCell GetNeighborCell( GfxDirection direction, bool bAlternative )
        {
            // only to the left
            if( direction == GfxDirection.Left )
                return GetTextCellOfSimpleElement();

            return null;
        }

        public override GfxCell GetNeighborCellOfTextCell( CFCTextCell textCell, GfxDirection direction )
        {
            // From the text cell, Left goes to the first input pin's cell and every other
            // direction returns to this element cell.
            if( direction == GfxDirection.Left )
            {
                ICFCElement element = Adapter.Host.ImplementationObject.Find( this.ItemId ) as ICFCElement;
                return Adapter.GetCellForItem( element.Inputs[0].Id );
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
