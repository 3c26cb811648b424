/*
 * Implements the editor cell for a selector element, whose texts follow a fixed layout: Texts[0]
 * serves as the function-name text and as the text of every input pin, and Texts[k + 1] belongs to
 * output k. Painting, the input-assistant target and all navigation index into Texts, Inputs and
 * Outputs by that rule, which keeps movement between the element, its texts and its pins
 * consistent in every direction. Every lookup resolves the item id through the host's
 * implementation object on each call.
 */
namespace PELTELOR.ElreVia.CFCEditor
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.Controls;
    using PELTELOR.ElreVia.Controls.Controls;
    using PELTELOR.ElreVia.CFCObject;
    using PELTELOR.ElreVia.Core;

    using PELTELOR.ElreVia.Core.Messages;

    /// <summary>
    /// Element cell to implement a CFC selector element
    /// </summary>
    internal class CFCSelectorElementCell:
        CFCBasicElementCell,
        PELTELOR.ElreVia.CFCEditor.ICFCSelectorElementCell,
        PELTELOR.ElreVia.Controls.Controls.IGfxCell
    {
        #region Constructors

        /// <summary>
        /// Basic constructor
        /// </summary>
        /// <param name="adapter">the graphical editor adapter</param>
        /// <param name="nItemId">the id of the item this element cell is for</param>
        public CFCSelectorElementCell(GfxEdAdapter adapter, long nItemId)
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
        /// <returns>the first text cell in the GfxCell list</returns>
        protected override CFCTextCell GetInputAssistantTargetCell()
        {
            // Null is returned when the id does not resolve to an element or the element has no
            // texts.
            ICFCElement cfcElement = this.Adapter.Host.ImplementationObject.Find(ItemId) as ICFCElement;
            if (cfcElement == null || cfcElement.Texts.Count == 0)
                return null;

            ICFCText text = cfcElement.Texts[0] as ICFCText;
            return this.Adapter.GetCellForItem(text.Id) as CFCTextCell;
        }

        #endregion

        #region Drawing

        protected override void OnPaintCellLayer(PaintEventArgs e)
        {
            base.OnPaintCellLayer(e);

            // Get absolute element bounds
            Rectangle rectAbsBounds = this.AbsoluteBounds;
            // After the border, a vertical separator in the darker color is drawn half a grid step
            // right of the right edge of the Texts[0] cell, spanning the full element height.
            // Example: text cell at absolute X 40, width 60, GridSize 10 gives a line at x 105.
            DrawBorder(e.Graphics, rectAbsBounds);

            // Get text cell
            ICFCElement cfcElement = this.Adapter.Host.ImplementationObject.Find(ItemId) as ICFCElement;
            Debug.Assert(cfcElement != null);

            // Painting reads Texts[0] without a count check, so it requires the element to have at
            // least one text.
            ICFCText cfcText = cfcElement.Texts[0] as ICFCText;
            Debug.Assert(cfcText != null);

            GfxCell textCell = Adapter.GetCellForItem(cfcText.Id);
            Debug.Assert(textCell != null);

            Point pointAbsLocation = textCell.AbsoluteLocation;
            pointAbsLocation.X += textCell.Width;

            using (Pen pen = new Pen(DarkBackColor))
                e.Graphics.DrawLine(pen, pointAbsLocation.X + Adapter.GridSize / 2, rectAbsBounds.Top,
                    pointAbsLocation.X + Adapter.GridSize / 2, rectAbsBounds.Bottom);

            this.DrawBookmarkIfSet(e.Graphics, false);
            this.DrawMessageIndications(e.Graphics);
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Up and Left both lead to the Texts[0] cell; Right leads towards the first output when
        /// there is one; Down, and Right without outputs, give null.
        /// </summary>
        public override GfxCell GetNeighborCell(GfxDirection direction, bool bAlternative)
        {
            ICFCElement cfcElement = this.Adapter.Host.ImplementationObject.Find(ItemId) as ICFCElement;

            switch (direction)
            {
            case GfxDirection.Up:
            case GfxDirection.Left:
                {
                    ICFCText text = cfcElement.Texts[0] as ICFCText;
                    return this.Adapter.GetCellForItem(text.Id);
                }

            case GfxDirection.Right:
                if (cfcElement.Outputs.Count > 0)
                {
                    // Texts[1] is read as the text of the first output; when it is not modifiable
                    // the first output pin is used instead.
                    ICFCText text = cfcElement.Texts[1] as ICFCText;
                    if (text.Modifiable)
                        return this.Adapter.GetCellForItem(text.Id);
                    else
                    {
                        ICFCPin pin = cfcElement.Outputs[0] as ICFCPin;
                        return this.Adapter.GetCellForItem(pin.Id);
                    }
                }
                break;

            default:
                break;
            }

            // I do not (yet) know that
            return null;
        }

        /// <summary>
        /// The text is classified by its position in Texts: index 0 is the function name, 1 to
        /// Outputs.Count belong to outputs, and any other index returns null at once. Example with
        /// 3 outputs: index 2 gives nOutput 1; Up returns Texts[1], Down returns Texts[3], Right
        /// returns Outputs[1], Left returns this element.
        /// </summary>
        public override GfxCell GetNeighborCellOfTextCell(CFCTextCell textCell, GfxDirection direction)
        {
            int nOutput = -1;
            bool bFunctionName = false;

            ICFCElement cfcElement = this.Adapter.Host.ImplementationObject.Find(ItemId) as ICFCElement;
            ICFCText cfcText = this.Adapter.Host.ImplementationObject.Find(textCell.ItemId) as ICFCText;
            int nIndex = cfcElement.Texts.IndexOf(cfcText.Id);

            if (nIndex == 0)
                bFunctionName = true;
            else if (nIndex >= 1 && nIndex <= cfcElement.Outputs.Count)
                nOutput = nIndex - 1;
            else
                return null;

            switch (direction)
            {
            case GfxDirection.Left:
                if (nOutput >= 0)
                    return this;
                if (bFunctionName)
                    return this.Adapter.GetCellForItem(cfcElement.Inputs[0].Id);
                break;

            case GfxDirection.Right:
                if (nOutput >= 0)
                    return this.Adapter.GetCellForItem(cfcElement.Outputs[nOutput].Id);
                if (bFunctionName)
                    return this;
                break;

            case GfxDirection.Up:
                // Up stops at the first output and Down at the last, so vertical movement stays
                // among the output texts.
                if (nOutput >= 1 && nOutput < cfcElement.Outputs.Count)
                    return this.Adapter.GetCellForItem(cfcElement.Texts[nOutput].Id);
                break;

            case GfxDirection.Down:
                if (nOutput >= 0 && nOutput < cfcElement.Outputs.Count - 1)
                    return this.Adapter.GetCellForItem(cfcElement.Texts[nOutput + 2].Id);
                break;
            }

            // I do not (yet) know that
            return null;
        }

        /// <summary>
        /// Query the text cell associated with a specific pin cell
        /// </summary>
        /// <param name="pinCell">the pin cell the associated text cell is to query for</param>
        /// <returns>the associated text cell or null</returns>
        public override CFCTextCell GetTextCellForPinCell(CFCPinCell pinCell)
        {
            // An output pin at position i in its list maps to Texts[i + 1]; every non-output pin
            // maps to Texts[0]; a negative position gives null.
            ICFCPin cfcPin = this.Adapter.Host.ImplementationObject.Find(pinCell.ItemId) as ICFCPin;

            ICFCElement cfcElement = this.Adapter.Host.ImplementationObject.Find(ItemId) as ICFCElement;

            bool bOutput = (cfcPin.Direction == PinDirection.Output);

            int index = cfcPin.OwningList.IndexOf(cfcPin.Id);
            if (index < 0)
                return null;

            if (bOutput)
                return this.Adapter.GetCellForItem(cfcElement.Texts[index + 1].Id) as CFCTextCell;

            return this.Adapter.GetCellForItem(cfcElement.Texts[0].Id) as CFCTextCell;
        }

        #endregion

        #endregion

        #region Accessibility of cell bounds

        Rectangle IGfxCell.Bounds
        {
            get { return Bounds; }
        }

        string IGfxCell.Text
        {
            get { return Text; }
        }

        bool IGfxCell.Enabled
        {
            get { return Enabled; }
        }

        bool IGfxCell.Visible
        {
            get { return Visible; }
        }

        #endregion
    }
}
