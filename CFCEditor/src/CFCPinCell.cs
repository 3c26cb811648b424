/*
 * Draws one pin of a CFC element in the graphical editor and handles keyboard movement from it.
 * The cell stores only its item id and looks the pin up in the host's implementation object on
 * each paint, navigation or accessor call, so direction, negation and set/reset flags always come
 * from the model. Painting is split into layers: the below-cell layer draws a fading shadow along
 * the pin stub when the pin, a pin connected to it, or a collision is flagged; the cell layer
 * draws the stub, negation circle, in/out arrows and the S/R/REF label; DrawPadLock draws a lock
 * image for a selected pin and keeps the owning control's padlock rectangle table in step. The
 * stub extents are computed the same way in OnPaintCellLayer and OnPaintBelowCellLayer, so a
 * change to one needs the same change in the other.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor
{
	internal class CFCPinCell
		: CFCCell
		, PELTELOR.ElreVia.CFCEditor.ICFCPinCell
        , PELTELOR.ElreVia.Controls.Controls.IGfxCell
	{
        /// <summary>
        /// Set from outside through IsCollisionDetected; it switches the shadow to the collision
        /// color and makes the shadow appear even when nothing is selected.
        /// </summary>
        private bool _bIsCollisionDetected = false;
		/// <summary>
		/// Pen for the pin stub and the in/out arrows; it is only stored here, so it has to be set
		/// before the first paint because DrawLine does not accept a null pen.
		/// </summary>
		private Pen _pen;
        private readonly Pen COLLISION_PEN = Pens.Red;
        /// <summary>
        /// Shared by all pin cells and configured once in the static constructor.
        /// </summary>
        private static readonly StringFormat s_stringFormat;
        /// <summary>
        /// When set, the stub keeps only a quarter of the cell width instead of half, as if room
        /// were left for an attached connection line.
        /// </summary>
        private bool _bPretendsToBeConnected;
        private Image _imgPadLock;
        /// <summary>
        /// Last padlock rectangle drawn, in absolute coordinates; it is set to empty when the pin
        /// is painted unselected, and is exposed through PadLockRectangle.
        /// </summary>
        private Rectangle _rectPadLock = Rectangle.Empty;

        static CFCPinCell()
        {
            // Far alignment on both axes makes the point passed to DrawString the bottom-right
            // corner of the label, so the S/R/REF text ends at the stub's right end and sits just
            // above the stub line.
            s_stringFormat = new StringFormat(StringFormat.GenericDefault);
            s_stringFormat.Alignment = StringAlignment.Far;
            s_stringFormat.LineAlignment = StringAlignment.Far;
        }

		public CFCPinCell(GfxEdAdapter adapter, long nItemId)
            : base(adapter, nItemId)
		{
            // Loaded once per cell from the assembly resources; DrawPadLock draws nothing when
            // this is null.
            _imgPadLock = SystemInstances.Engine.ResourceManager.GetBitmap(this.GetType(),
                "PELTELOR.ElreVia.CFCEditor.Resources.Padlock.png");
		}

		/// <summary>
		/// An origin-based rectangle of the cell's own size, i.e. the whole cell in client
		/// coordinates with no inner margin.
		/// </summary>
		public override Rectangle DisplayRectangle
		{
			get
			{
				return new Rectangle(Point.Empty, this.Size);
			}
		}

		/// <summary>
		/// Reports the current size, so layout code asking for a preferred size keeps the pin at
		/// the size it already has.
		/// </summary>
		public override Size PreferredSize
		{
			get
			{
				return this.Size;
			}
		}

		/// <summary>
		/// Pins stay where their element places them: the user can select them but neither drag nor
		/// resize them.
		/// </summary>
		public override bool UserCanMove
		{
			get
			{
				return false;
			}
		}
		
		public override bool UserCanResize
		{
			get
			{
				return false;
			}
		}

        public override bool UserCanSelect
        {
            get
            {
                return true;
            }
        }
        #region Assist support
        /// <summary>
        /// Assist is not used with pins.
        /// </summary>
        /// <returns></returns>
        protected override CFCTextCell GetInputAssistantTargetCell()
        {
            return null;
        }

        #endregion

        public bool IsCollisionDetected
        {
            get
            {
                return _bIsCollisionDetected;
            }

            set
            {
                _bIsCollisionDetected = value;
            }
        }

		public Pen Pen
		{
			get
			{
				return _pen;
			}

			set
			{
				_pen = value;
			}
		}

        public bool PretendsToBeConnected
        {
            get
            {
                return _bPretendsToBeConnected;
            }

            set
            {
                _bPretendsToBeConnected = value;
            }
        }

        #region Drawing

        protected override void OnPaintCellLayer(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaintCellLayer(e);

			ICFCPin cfcPin = Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCPin;
			Debug.Assert(cfcPin != null);

			Rectangle rectAbsBounds = this.AbsoluteBounds;
			int nYCenter = (rectAbsBounds.Top + rectAbsBounds.Bottom) / 2;

			int nExecLeft, nExecRight;

			// Input and in/out pins draw their stub in the right half of the cell, output pins in
			// the left half. Example: Left 100, Width 20 gives an input stub from 110 to 120 (115
			// to 120 when PretendsToBeConnected) and an output stub from 100 to 110 (100 to 105).
			if (cfcPin.Direction == PinDirection.Input || cfcPin.Direction == PinDirection.InOut)
			{
				if (this.PretendsToBeConnected)
					nExecLeft = rectAbsBounds.Left + rectAbsBounds.Width / 2 + rectAbsBounds.Width / 4;
				else
					nExecLeft = rectAbsBounds.Left + rectAbsBounds.Width / 2;

				nExecRight = rectAbsBounds.Right;
			}
			else
			{
				nExecLeft = rectAbsBounds.Left;

				if (this.PretendsToBeConnected)
					nExecRight = rectAbsBounds.Left + rectAbsBounds.Width / 2 - rectAbsBounds.Width / 4;
				else
					nExecRight = rectAbsBounds.Left + rectAbsBounds.Width / 2;
			}

			// The selection highlight is an 8-pixel-high bar centred on the stub line over the
			// stub's x range.
			if (this.Selected)
            {
                using (Brush brush = new SolidBrush(SelectedDarkBackColor))
				    e.Graphics.FillRectangle(brush, nExecLeft, nYCenter - 4, nExecRight - nExecLeft, 8);
            }

			// A negated pin is drawn as a circle instead of a line, with the stub length as
			// diameter (rounded down to even), filled with the selection or normal background
			// before the outline. Example: stub 110 to 120 gives radius 5 and a circle from y
			// center-5 to center+5.
			if (cfcPin.Negated)
			{
				int nRad = (nExecRight - nExecLeft) / 2;

                using (Brush brush = new SolidBrush(this.Selected ? SelectedBackColor : this.BackColor))
				    e.Graphics.FillEllipse(brush, nExecLeft, nYCenter - nRad, 2 * nRad, 2 * nRad);

				e.Graphics.DrawEllipse(PELTELOR.ElreVia.CFCEditor.Common.PEN_DEFAULT, nExecLeft, nYCenter - nRad, 2 * nRad, 2 * nRad);
			}
			else
			{
				e.Graphics.DrawLine(this._pen, nExecLeft, nYCenter, nExecRight, nYCenter);

				if (cfcPin.Direction == PinDirection.InOut)
				{
					e.Graphics.DrawLine(this._pen, nExecLeft - 1, nYCenter - 4, nExecRight - 1, nYCenter - 4);
					e.Graphics.DrawLine(this._pen, nExecLeft - 1, nYCenter - 4, nExecLeft + 1, nYCenter - 6);
					e.Graphics.DrawLine(this._pen, nExecLeft - 1, nYCenter - 4, nExecLeft + 1, nYCenter - 2);
					e.Graphics.DrawLine(this._pen, nExecRight - 1, nYCenter - 4, nExecRight - 3, nYCenter - 6);
					e.Graphics.DrawLine(this._pen, nExecRight - 1, nYCenter - 4, nExecRight - 3, nYCenter - 2);
				}
			}

            SetResetRef setResetRef;

            // Pins implementing ICFCPin2 supply the SetResetRef value directly; for others the
            // SetReset value is cast, so the two enums are mapped by their numeric values.
            if (cfcPin is ICFCPin2)
                setResetRef = ((ICFCPin2)cfcPin).SetResetRef;
            else
                setResetRef = (SetResetRef)cfcPin.SetReset;

            string stSetReset;
            // Any value other than Set, Reset or Ref yields an empty string, so DrawString still
            // runs but shows nothing.
            switch (setResetRef)
            {
                case SetResetRef.Set:
                    stSetReset = "S";
                    break;
                case SetResetRef.Reset:
                    stSetReset = "R";
                    break;
                case SetResetRef.Ref:
                    stSetReset = "REF";
                    break;
                default:
                    stSetReset = string.Empty;
                    break;
            }

			// The label font is 70% of the cell font size, e.g. 10 points becomes 7; the font is
			// disposed right after drawing.
			using (Font font = new Font(this.Font.FontFamily, this.Font.Size * 7 / 10.0f))
				e.Graphics.DrawString(stSetReset, font, Brushes.Black, nExecRight, nYCenter - 1, s_stringFormat);
		}

        /// <summary>
        /// Left from an output pin, or right from an input/in-out pin, goes to the associated text
        /// cell when that text is modifiable and otherwise to the owning element cell; up and down
        /// step to the neighbouring pin in the same pin list. Every other combination returns null.
        /// </summary>
        public override GfxCell GetNeighborCell(GfxDirection direction, bool bAlternative)
        {
            ICFCPin cfcPin = Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCPin;
            // Parent is cast directly, so a pin cell has to sit inside a CFCBasicElementCell for
            // navigation to work.
            CFCBasicElementCell elementCell = (CFCBasicElementCell)Parent;
            
            // Determine associated text cell - if any
            CFCTextCell textCell = elementCell.GetTextCellForPinCell(this);
            ICFCText cfcText = textCell != null ? Adapter.Host.ImplementationObject.Find(textCell.ItemId) as ICFCText : null;

            // Simple element cells have no exit cell - direct sucessors of this pin cell are named
            ICFCItem cfcOwner = (ICFCItem)cfcPin.OwningList.Owner;

            switch (direction)
            {
                case GfxDirection.Left:
                    if (cfcPin.Direction == PinDirection.Output)
					{
						if (cfcText != null && cfcText.Modifiable)
							return textCell;

                        return elementCell;
					}

                    break;
                case GfxDirection.Right:
                    if (cfcPin.Direction == PinDirection.Input || cfcPin.Direction == PinDirection.InOut)
					{
						if (cfcText != null && cfcText.Modifiable)
							return textCell;

                        return elementCell;
					}

                    break;
                case GfxDirection.Up:
                case GfxDirection.Down:
                    // Example: the pin at index 0 moving Up gives -1 and the last pin moving Down
                    // gives Count; both return null, so movement stops at the list ends instead of
                    // wrapping.
                    int nIndex = cfcPin.OwningList.IndexOf(cfcPin.Id);

                    if (direction == GfxDirection.Up)
                        nIndex--;
                    else
                        nIndex++;

                    if (nIndex >= 0 && nIndex < cfcPin.OwningList.Count)
                        return Adapter.GetCellForItem(cfcPin.OwningList[nIndex].Id);

                    break;
            }

            // I do not (yet) know that
            return null;
        }
		#region Accessors
		/// <summary>
		/// These accessors read the model on each call instead of caching, so they reflect changes
		/// made to the pin after the cell was created; the assertions check only in debug builds.
		/// </summary>
		bool PELTELOR.ElreVia.CFCEditor.ICFCPinCell.Negated
		{
			get
			{
				
				ICFCPin cfcPin = Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCPin;
				Debug.Assert(cfcPin != null);
				return cfcPin.Negated;
			}
		}

		SetReset PELTELOR.ElreVia.CFCEditor.ICFCPinCell.SetReset
		{
			get
			{
				ICFCPin cfcPin = Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCPin;
				Debug.Assert(cfcPin != null);
				return cfcPin.SetReset;
			}
		}

        SetResetRef PELTELOR.ElreVia.CFCEditor.ICFCPinCell.SetResetRef
        {
            get
            {
                ICFCPin cfcPin = Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCPin;
                Debug.Assert(cfcPin != null);
                if (cfcPin is ICFCPin2)
                    return ((ICFCPin2)cfcPin).SetResetRef;
                return (SetResetRef)cfcPin.SetReset;
            }
        }
        #endregion //Accessors
        /// <summary>
        /// Draws SHADOW_WIDTH line pairs, one above and one below the segment, starting
        /// SHADOW_DISTANCE away and moving one pixel outward per step while alpha falls linearly.
        /// Example: with a width of 4 the alphas are 255, 192, 128 and 64.
        /// </summary>
        protected void DrawLineShadow(Graphics g, Point firstPoint, Point secondPoint)
        {
            Debug.Assert(g != null);
            Color colorToUse = this._bIsCollisionDetected ?
                Common.SHADOW_COLLISION_COLOR : Common.SHADOW_COLOR;
            for (int i = 0; i < Common.SHADOW_WIDTH; i++)
            {
                using (Pen pen = new Pen(Color.FromArgb(255 - ((255 * i) / Common.SHADOW_WIDTH), colorToUse)))
                {
                    g.DrawLine(pen,
                        firstPoint.X,
                        firstPoint.Y - Common.SHADOW_DISTANCE - i,
                        secondPoint.X,
                        secondPoint.Y - Common.SHADOW_DISTANCE - i);
                    g.DrawLine(pen,
                        firstPoint.X,
                        firstPoint.Y + Common.SHADOW_DISTANCE + i,
                        secondPoint.X,
                        secondPoint.Y + Common.SHADOW_DISTANCE + i);
                }
            }
        }

        /// <summary>
        /// Paints the base above-cell layer first; the padlock is drawn only for a selected pin
        /// that resolves to an ICFCPin and has an image, positioned from the left edge for Input
        /// pins and from the right edge for every other direction, raised so it overlaps the cell
        /// top by 5 pixels.
        /// </summary>
        internal void DrawPadLock(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaintAboveCellLayer(e);

            Rectangle rectAbsBounds = AbsoluteBounds;
            if (Selected)
            {
                ICFCPin cfcPin = Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCPin;
                if (_imgPadLock != null && cfcPin!=null)
                {
                    if (cfcPin.Direction == PinDirection.Input)
                    {
                        _rectPadLock = new System.Drawing.Rectangle(
                            rectAbsBounds.Left - _imgPadLock.Size.Width + Adapter.GridSize / 2-2,
                           rectAbsBounds.Top - _imgPadLock.Height + 5,
                           _imgPadLock.Width, _imgPadLock.Height);
                    }
                    else
                    {
                        _rectPadLock = new System.Drawing.Rectangle(
                            rectAbsBounds.Right + _imgPadLock.Size.Width - Adapter.GridSize +2,
                           rectAbsBounds.Top - _imgPadLock.Height + 5,
                           _imgPadLock.Width, _imgPadLock.Height);
                    }                   

                    e.Graphics.DrawImage(_imgPadLock, _rectPadLock);
                }
            }
            else
                _rectPadLock = System.Drawing.Rectangle.Empty;
            
            // Register cell
            
            if (Control is CFCGfxEdControl)
            {
                Rectangle rectOld;

                if (((CFCGfxEdControl)Control).PadLockRectangles.TryGetValue(this.ItemId, out rectOld))
                {
                    if (!_rectPadLock.IsEmpty)
                        ((CFCGfxEdControl)Control).PadLockRectangles[ItemId] = _rectPadLock;
                    else
                        ((CFCGfxEdControl)Control).PadLockRectangles.Remove(ItemId);
                }
                else
                {
                    if (!_rectPadLock.IsEmpty)
                        ((CFCGfxEdControl)Control).PadLockRectangles.Add(ItemId, _rectPadLock);
                }
            }           
        }
        internal Rectangle PadLockRectangle
        {
            get { return _rectPadLock; }
        }

        /// <summary>
        /// The shadow is drawn when this pin is selected, when the pin at the other end of any of
        /// its connections is selected, or when a collision is flagged.
        /// </summary>
        protected override void OnPaintBelowCellLayer(PaintEventArgs e)
        {
            base.OnPaintBelowCellLayer(e);

            ICFCPin cfcPin = Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCPin;
            Debug.Assert(cfcPin != null);
            bool bConnectedSelectedCellFound = false;
            IList<ICFCConnection> connections = PELTELOR.ElreVia.CFCEditor.Common.GetAssociatedConnections
                                                (Adapter.Host.ImplementationObject, cfcPin);
            if (connections != null)
            {
                foreach (ICFCConnection curConnection in connections)
                {
                    GfxCell connectedCell = null;

                    // Two connections are connected to a pin - use the other one
                    if (curConnection.SourcePinId == this.ItemId)
                        connectedCell = Adapter.GetCellForItem(curConnection.DestinationPinId);
                    else
                        connectedCell = Adapter.GetCellForItem(curConnection.SourcePinId);

                    if (connectedCell != null && connectedCell.Selected)
                    {
                        bConnectedSelectedCellFound = true;
                        break;
                    }
                }
            }

            if (this.Selected || bConnectedSelectedCellFound || this.IsCollisionDetected)
            {
                int nStartX, nEndX;
                Rectangle rectAbsBounds = AbsoluteBounds;
                int nYCenter = (rectAbsBounds.Top + rectAbsBounds.Bottom) / 2;
                // Same stub extents as in OnPaintCellLayer, but the outer end is pulled in by one
                // pixel: the right end for input and in/out pins, the left end for output pins.
                if (cfcPin.Direction == PinDirection.Input || cfcPin.Direction == PinDirection.InOut)
                {
                    if (this.PretendsToBeConnected)
                        nStartX = rectAbsBounds.Left + rectAbsBounds.Width / 2 +
                            rectAbsBounds.Width / 4;
                    else
                        nStartX = rectAbsBounds.Left + rectAbsBounds.Width / 2;
                    nEndX = rectAbsBounds.Right;
                    nEndX--;
                }
                else
                {
                    nStartX = rectAbsBounds.Left;
                    if (this.PretendsToBeConnected)
                        nEndX = rectAbsBounds.Left + rectAbsBounds.Width / 2 -
                            rectAbsBounds.Width / 4;
                    else
                        nEndX = rectAbsBounds.Left + rectAbsBounds.Width / 2;
                    nStartX++;
                }

                DrawLineShadow(e.Graphics, new Point(nStartX, nYCenter), new Point(nEndX, nYCenter));
            }
        }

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

        #endregion
    }
}
