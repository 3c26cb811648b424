namespace PELTELOR.ElreVia.CFCEditor
{
    using System.Drawing;
    using System.Windows.Forms;

    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.Controls;
    using PELTELOR.ElreVia.Controls.Controls;
    using PELTELOR.ElreVia.CFCObject;
    using PELTELOR.ElreVia.Core;

    using PELTELOR.ElreVia.Core.Messages;

    /// <summary>
    /// Element cell to implement a CFC comment element
    /// </summary>
    internal class CFCCommentElementCell:
        CFCBasicElementCell,
        PELTELOR.ElreVia.CFCEditor.ICFCCommentElementCell,
        PELTELOR.ElreVia.Controls.Controls.IGfxCell
    {
        #region Constructors

        /// <summary>
        /// Basic constructor
        /// </summary>
        /// <param name="adapter">the graphical editor adapter</param>
        /// <param name="nItemId">the id of the item this element cell is for</param>
        public CFCCommentElementCell(GfxEdAdapter adapter, long nItemId)
            : base(adapter, nItemId, false)
        {
        }

        #endregion

        #region Operations

        /// <summary>
        /// Get the name text cell for this element
        /// </summary>
        /// <returns>the text cell that contains the name</returns>
        internal override CFCTextCell GetNameTextCell()
        {
            return this.GetTextCellOfSimpleElement();
        }

        #endregion

        #region CFCBasicElementCell Overrides

        #region AssistantSupport overrides

        /// <summary>
        /// Determine the cell of the text on which the InputAssistant should operate
        /// </summary>
        /// <returns>null</returns>
        protected override CFCTextCell GetInputAssistantTargetCell()
        {
            // A comment element has no InputAssitant
            return null;
        }

        #endregion

        #region Drawing

        protected override void OnPaintCellLayer(PaintEventArgs e)
        {
            base.OnPaintCellLayer(e);

            // Draw a simple border around
            this.DrawBorder(e.Graphics, AbsoluteBounds);
            this.DrawBookmarkIfSet(e.Graphics, false);
            this.DrawMessageIndications(e.Graphics);
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Only Left is handled, and it moves focus to the comment's single text cell.
        /// </summary>
        public override GfxCell GetNeighborCell(GfxDirection direction, bool bAlternative)
        {
            switch (direction)
            {
            case GfxDirection.Left:
                return this.GetTextCellOfSimpleElement();
            }

            // I do not (yet) know that
            return null;
        }

        /// <summary>
        /// From the comment text, Left leads nowhere and every other direction returns to the
        /// element cell itself.
        /// </summary>
        public override GfxCell GetNeighborCellOfTextCell(CFCTextCell textCell, GfxDirection direction)
        {
            switch (direction)
            {
            case GfxDirection.Left:
                return null;

            default:
                {
                    return this;
                }
            }
        }

        /// <summary>
        /// Query the text cell associated with a specific pin cell
        /// </summary>
        /// <param name="pinCell">the pin cell the associated text cell is to query for</param>
        /// <returns>the associated text cell or null</returns>
        public override CFCTextCell GetTextCellForPinCell(CFCPinCell pinCell)
        {
            // Every pin maps to the single text of the comment element.
            return this.GetTextCellOfSimpleElement();
        }

        #endregion

        #endregion

        #region Accessibility of cell bounds

        System.Drawing.Rectangle IGfxCell.Bounds
        {
            get { return this.Bounds; }
        }

        string IGfxCell.Text
        {
            get { return this.Text; }
        }

        bool IGfxCell.Enabled
        {
            get { return this.Enabled; }
        }

        bool IGfxCell.Visible
        {
            get { return this.Visible; }
        }

        #endregion
    }
}
