/*
 * Draws and looks up the shared parts of simple CFC element cells in the graphical editor. Each
 * cell finds its model element by ItemId through Adapter.Host.ImplementationObject. It paints a
 * border that shows whether the cell sits inside its page area, and it supplies optional overlays
 * for execution order, bookmark, breakpoint, current statement and message indications. Subclasses
 * pick which overlays to call from their paint handler and supply text-cell navigation through the
 * abstract methods, which the explicit ICFCBasicElementCell members forward to after casting. In
 * this class the Added, Deleted, Changed and Accepted flags, set from outside, affect only the
 * border's color and width.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Bookmarks;
using PELTELOR.ElreVia.Breakpoints;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.InputAssistant;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.Utilities;
using VarDecl = PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.CFCEditor
{
	internal abstract class CFCBasicElementCell : CFCCell, ICFCBasicElementCell
	{
		/// <summary>
		/// Set once by the constructor. When true, DisplayRectangle grows by one grid unit to the
		/// left and downward.
		/// </summary>
		private bool _bHasExecutionOrder;
		/// <summary>
		/// Compare-state flags. DrawBorder checks the first four in the order Added, Deleted,
		/// Changed, Accepted, and the first one set picks the outline color.
		/// </summary>
		protected bool _bAdded;
		protected bool _bDeleted;
		protected bool _bChanged;
		protected bool _bAccepted;
		protected bool _bDeletedAfter;
		protected bool _bDeletedBefore;

		public bool GroupEnabled { get; set; }

		private static readonly Pen EXECUTIONORDER_FOREGROUND_PEN = new Pen(Color.DarkGreen);
		/// <summary>
		/// Centers the execution-order number in its badge both ways; it is configured in the
		/// static constructor.
		/// </summary>
		private static readonly StringFormat s_stringFormat;
		private static readonly Brush EXECUTIONORDER_FOREGROUND_BRUSH = new SolidBrush(Color.DarkGreen);
		private static readonly Brush EXECUTIONORDER_BACKGROUND_BRUSH = new SolidBrush(Color.FromArgb(234, 247, 226));
		public abstract CFCTextCell GetTextCellForPinCell(CFCPinCell pinCell);
		public abstract GfxCell GetNeighborCellOfTextCell(CFCTextCell textCell, GfxDirection direction);
		internal abstract CFCTextCell GetNameTextCell();

		static CFCBasicElementCell()
		{
			s_stringFormat = new StringFormat(StringFormat.GenericDefault);
			s_stringFormat.Alignment = StringAlignment.Center;
			s_stringFormat.LineAlignment = StringAlignment.Center;
		}

		/// <summary>
		/// bHasExecutionOrder only widens DisplayRectangle; a subclass must still call
		/// DrawExecutionOrder to paint the badge.
		/// </summary>
		public CFCBasicElementCell(GfxEdAdapter adapter, long nItemId, bool bHasExecutionOrder)
			: base(adapter, nItemId)
		{
			this._bHasExecutionOrder = bHasExecutionOrder;
		}

		/// <summary>
		/// Example: with Size 80x40 and GridSize 10, an execution-order cell reports (-10, 0, 90,
		/// 50). The right edge stays at 80, and the area gains one grid unit on the left and at the
		/// bottom.
		/// </summary>
		public override Rectangle DisplayRectangle
		{
			get
			{
				Rectangle result = new Rectangle(Point.Empty, this.Size);
				if (this._bHasExecutionOrder)
				{
					result.X -= this.Adapter.GridSize;
					result.Width += this.Adapter.GridSize;
					result.Height += this.Adapter.GridSize;
				}
				return result;
			}
		}

		public override Size PreferredSize
		{
			get { return this.Size; }
		}

		public override bool UserCanMove
		{
			get { return true; }
		}

		public override bool UserCanResize
		{
			get { return false; }
		}

		public override bool UserCanSelect
		{
			get { return true; }
		}

		/// <summary>
		/// The cast uses 'as', so a pin cell of another implementation reaches the abstract method
		/// as null.
		/// </summary>
		ICFCTextCell ICFCBasicElementCell.GetTextCellForPinCell(ICFCPinCell pinCell)
		{
			return this.GetTextCellForPinCell(pinCell as CFCPinCell);
		}

		/// <summary>
		/// NeighborDirection is cast by numeric value to GfxDirection, so the two enums must keep
		/// matching values.
		/// </summary>
		IGfxCell ICFCBasicElementCell.GetNeighborCellOfTextCell(ICFCTextCell textCell, NeighborDirection direction)
		{
			return this.GetNeighborCellOfTextCell(textCell as CFCTextCell, (GfxDirection)direction) as IGfxCell;
		}

		ICFCTextCell ICFCBasicElementCell.NameTextCell
		{
			get { return this.GetNameTextCell(); }
		}

		/// <summary>
		/// Page width, height and margin come from the owning page in grid units, fall back to
		/// option defaults when zero or negative, and are then scaled to pixels by GridSize. If the
		/// element or its page cannot be found, the area check is skipped and the normal border is
		/// drawn.
		/// </summary>
		protected void DrawBorder(Graphics g, Rectangle rect)
		{
			Debug.Assert(g != null);
			bool invalidArea = false;
			ICFCElement2 element = this.Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCElement2;
			if (element != null)
			{
				ICFCPage owningPage = element.OwningPage;
				if (owningPage != null)
				{
					int pageWidth = owningPage.Bounds.Width;
					if (pageWidth <= 0)
						pageWidth = OptionsHelper.DefaultPageWidth;
					int pageHeight = owningPage.Bounds.Height;
					if (pageHeight <= 0)
						pageHeight = OptionsHelper.DefaultPageHeight;
					int marginWidth = owningPage.MarginWidth;
					if (marginWidth <= 0)
						marginWidth = OptionsHelper.DefaultMarginWidth;
					pageWidth *= this.Adapter.GridSize;
					pageHeight *= this.Adapter.GridSize;
					marginWidth *= this.Adapter.GridSize;

					Rectangle pageArea;
					// Example: page width 100, margin 5 and GridSize 10 give 1000 and 50 pixels.
					// Header and the default case span x 50..950, LeftColumn 0..50, RightColumn
					// 950..1000 and EnableInput 0..950.
					switch (element.PageArea)
					{
						case PageArea.Header:
							pageArea = new Rectangle(marginWidth, 0, pageWidth - 2 * marginWidth, pageHeight);
							break;

						case PageArea.LeftColumn:
							pageArea = new Rectangle(0, 0, marginWidth, pageHeight);
							break;

						case PageArea.RightColumn:
							pageArea = new Rectangle(pageWidth - marginWidth, 0, marginWidth, pageHeight);
							break;

						case PageArea.EnableInput:
							pageArea = new Rectangle(0, 0, marginWidth + pageWidth - 2 * marginWidth, pageHeight);
							break;

						default:
							pageArea = new Rectangle(marginWidth, 0, pageWidth - 2 * marginWidth, pageHeight);
							break;

					}
					// Contains requires the whole cell inside the area, so a cell that only
					// overlaps a boundary is marked invalid.
					if (!pageArea.Contains(this.AbsoluteBounds))
					{
						invalidArea = true;
					}
				}
			}

			Color backColor = this.Selected ? this.SelectedBackColor : this.BackColor;
			Color darkBackColor = this.Selected ? this.SelectedDarkBackColor : this.DarkBackColor;
			// Compare-state colors replace only the outline color and apply only while the cell is
			// unselected; the first flag set wins.
			if (!this.Selected)
			{
				if (this._bAdded)
					darkBackColor = Color.Green;
				else if (this._bDeleted)
					darkBackColor = Color.Blue;
				else if (this._bChanged)
					darkBackColor = Color.Red;
				else if (this._bAccepted)
					darkBackColor = Color.Gold;
			}
         // In print mode the red hatching is suppressed and the normal border is drawn even for
         // misplaced cells.
         if (invalidArea && (!this.Adapter.PrintMode))
         {
            using (Brush invalidBrush = new HatchBrush(
               HatchStyle.BackwardDiagonal, Color.Red, backColor))
            using (Pen invalidPen = new Pen(Color.Red))
            {
               g.FillRectangle(invalidBrush, rect);
               g.DrawRectangle(invalidPen, rect);
            }
         }
         else
			{
            // A 3-pixel outline marks selection or any compare state; plain cells get 1 pixel.
            float penSize = (this.Selected || _bAccepted || _bAdded || _bChanged || _bDeleted) ? 3 : 1;
				using (Brush brush = new SolidBrush(backColor))
				using (Pen pen = new Pen(darkBackColor, penSize))
				{
					g.FillRectangle(brush, rect);
					g.DrawRectangle(pen, rect);
				}
			}

			// Group membership is drawn as a second, thick outline over the normal one. It uses
			// the selection outline color but keeps the unselected fill.
			if (this.GroupEnabled && !this.Selected)
			{
				backColor = this.SelectedBackColor;
				darkBackColor = this.SelectedDarkBackColor;
				float penSize = 3f;
				using (Brush brush = new SolidBrush(backColor))
				using (Pen pen = new Pen(darkBackColor, penSize))
				{
					g.DrawRectangle(pen, rect);
				}
			}
		}

		/// <summary>
		/// Paints the element's execution order in a rounded badge that straddles the top edge,
		/// ending one grid unit right of the cell. bOffset moves it down one grid unit. Example:
		/// GridSize 10 and bounds with Right 200 and Top 100 give a badge at (190, 94, 10, 10).
		/// Numbers above 99 get a double-width badge spanning 190..210. The text uses four fifths
		/// of the cell's font size.
		/// </summary>
		protected void DrawExecutionOrder(Graphics g, bool bOffset)
		{
			Debug.Assert(g != null);

			ICFCItem element = this.Adapter.Host.ImplementationObject.Find(this.ItemId);
			int nExecutionOrder = this.Adapter.Host.ImplementationObject.GetExecutionOrder(element);

			Rectangle absBounds = this.AbsoluteBounds;
			Rectangle elementRect = new Rectangle(
				absBounds.Right - this.Adapter.GridSize,
				absBounds.Top - this.Adapter.GridSize / 2 - 1,
				nExecutionOrder > 99 ? 2 * this.Adapter.GridSize : this.Adapter.GridSize,
				this.Adapter.GridSize
			);
			if (bOffset)
				elementRect.Offset(0, this.Adapter.GridSize);
			GraphicsHelper.FillRoundRectangle(g, EXECUTIONORDER_BACKGROUND_BRUSH, elementRect, 3);
			GraphicsHelper.DrawRoundRectangle(g, EXECUTIONORDER_FOREGROUND_PEN, elementRect, 3);
			using (Font font = new Font(this.Font.FontFamily, 4 * this.Font.Size / 5))
				g.DrawString(nExecutionOrder.ToString(), font, EXECUTIONORDER_FOREGROUND_BRUSH, elementRect, s_stringFormat);
		}

		/// <summary>
		/// Draws a cyan square in the top-left grid square, inset one pixel at top and bottom, when
		/// a bookmark exists at sub-position 0 of this item. Nothing is drawn if no bookmark
		/// manager is registered.
		/// </summary>
		protected void DrawBookmarkIfSet(Graphics g, bool bOffset)
		{
			if (ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IBookmarkManager).FullName))
			{
				IBookmarkManager bookmarkManager = (IBookmarkManager)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IBookmarkManager).FullName);
				Debug.Assert(bookmarkManager != null);
				if (bookmarkManager.GetBookmark(this.Adapter.Host.ProjectHandle, this.Adapter.Host.ObjectGuid, PositionHelper.CombinePosition(this.ItemId, 0)) != null)
				{
					Rectangle absBounds = this.AbsoluteBounds;
					Rectangle elementRect = new Rectangle(
						absBounds.Left,
						absBounds.Top + 1,
						this.Adapter.GridSize,
						this.Adapter.GridSize - 2
					);
					if (bOffset)
						elementRect.Offset(0, this.Adapter.GridSize);
					g.FillRectangle(Brushes.Cyan, elementRect);
					g.DrawRectangle(Pens.DarkCyan, elementRect);
				}
			}
		}

		/// <summary>
		/// Nothing is drawn while no online application is set.
		/// </summary>
		protected void DrawBreakpointIfSet(Graphics g, bool bOffset)
		{
			if (this.Adapter.Host.OnlineState.OnlineApplication == Guid.Empty)
				return;

			if (ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IBPManager).FullName))
			{
				IBPManager bpManager = (IBPManager)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IBPManager).FullName);
				Debug.Assert(bpManager != null);
				IBP[] bps = bpManager.GetBreakpoints(this.Adapter.Host.OnlineState.OnlineApplication, this.Adapter.Host.ProjectHandle, this.Adapter.Host.ObjectGuid, this.Adapter.Host.OnlineState.InstancePath);
				IBP correctBp = null;
				if (bps != null)
				{
					// The first breakpoint whose position splits to this ItemId is used, whatever
					// its sub-position.
					foreach (IBP bp in bps)
					{
						long lId;
						short nSubPosition;
						PositionHelper.SplitPosition(bp.Position, out lId, out nSubPosition);
						if (lId == this.ItemId)
						{
							correctBp = bp;
							break;
						}
					}
				}

				if (correctBp != null)
				{
					Rectangle absBounds = this.AbsoluteBounds;
					// The circle is centered in the top-left grid square with radius GridSize/2 -
					// 2; for example, GridSize 10 gives a 6x6 rectangle.
					Point center = new Point(absBounds.Left + this.Adapter.GridSize / 2, absBounds.Top + this.Adapter.GridSize / 2);
					int bpRadius = this.Adapter.GridSize / 2 - 2;
					Rectangle elementRect = new Rectangle(center.X - bpRadius, center.Y - bpRadius, 2 * bpRadius, 2 * bpRadius);
					if (bOffset)
						elementRect.Offset(0, this.Adapter.GridSize);
					// Managers that implement IBPManager3 paint through their own helper.
					// Otherwise an enabled breakpoint is filled dark red and a disabled one light
					// gray, both with a dark red outline.
					if (bpManager is IBPManager3)
					{
						IBPHelper bpHelper = (bpManager as IBPManager3).CreateBreakpointHelper();
						bpHelper.PaintBreakpoint(correctBp, g, elementRect);
					}
					else if (correctBp.IsEnabled)
					{
						g.FillEllipse(Brushes.DarkRed, elementRect);
						g.DrawEllipse(Pens.DarkRed, elementRect);
					}
					else
					{
						g.FillEllipse(Brushes.LightGray, elementRect);
						g.DrawEllipse(Pens.DarkRed, elementRect);
					}
				}
			}
		}

		protected void DrawCurrentStatementIfSet(Graphics g, bool bOffset)
		{
			// Drawn only when this item is the adapter's current position and inline monitoring is
			// active.
			if (this.Adapter.CurrentPositionId == this.ItemId && this.Adapter.InlineMonitoring != null)
			{
				Rectangle absBounds = this.AbsoluteBounds;
				int numX = this.AbsoluteBounds.X + this.Adapter.GridSize / 2 - 4;
				int numY = this.AbsoluteBounds.Y + this.Adapter.GridSize / 2 - 4;
				if (bOffset)
					numY += this.Adapter.GridSize;
				// A closed arrow pointing right, 8 pixels square, whose left edge starts 4 pixels
				// before the center of the top-left grid square; the last point repeats the first.
				Point[] points = new Point[8]
				{
					new Point(numX, numY + 2),
					new Point(numX + 4, numY + 2),
					new Point(numX + 4, numY),
					new Point(numX + 8, numY + 4),
					new Point(numX + 4, numY + 8),
					new Point(numX + 4, numY + 6),
					new Point(numX, numY + 6),
					new Point(numX, numY + 2),
				};
				g.FillPolygon(Brushes.Yellow, points);
				g.DrawPolygon(Pens.Black, points);
			}
		}

		protected override void OnSelectedChanged(EventArgs e)
		{
			base.OnSelectedChanged(e);
			// Repaints so DrawBorder picks up the selection colors.
			this.Invalidate();
		}

		protected CFCTextCell GetInputAssistantTargetCell(bool bComplex)
		{
			ICFCElement element = this.Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCElement;
			if (element == null)
				return null;

			// In a complex element the texts for its inputs and outputs come first; for example, 2
			// inputs and 1 output give index 3. Simple elements use Texts[0].
			int nIndex = bComplex ? element.Inputs.Count + element.Outputs.Count : 0;
			// Assumes the text at that index is an ICFCText; a mismatch makes text null before
			// text.Id is read.
			ICFCText text = element.Texts[nIndex] as ICFCText;
			return this.Adapter.GetCellForItem(text.Id) as CFCTextCell;
		}

		/// <summary>
		/// Unlike the method above, this does not check for a missing element, so ItemId must
		/// resolve to an ICFCElement with at least one text.
		/// </summary>
		protected CFCTextCell GetTextCellOfSimpleElement()
		{
			ICFCElement element = this.Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCElement;
			ICFCText text = element.Texts[0] as ICFCText;
			return this.Adapter.GetCellForItem(text.Id) as CFCTextCell;
		}

		protected void DrawMessageIndications(Graphics g)
		{
			// Works only when the control's parent is a CFCEditor. It gathers that editor's
			// indications whose ItemId matches this cell and lets the name text cell draw them.
			if (this.Adapter.Control.Parent is CFCEditor)
			{
				CFCEditor cfcEditor = this.Adapter.Control.Parent as CFCEditor;
				MessageIndicationController controller = cfcEditor.MessageIndicationController;
				Predicate<MessageIndication> isForCell = (p => p.ItemId == this.ItemId);
				IEnumerable<MessageIndication> indications = controller.GetMessageIndications(isForCell);
				if (indications.Any())
				{
					CFCTextCell textCell = this.GetNameTextCell();
					if (textCell != null)
						textCell.DrawMessageIndication(g, indications);
				}
			}
		}

		public bool Added
		{
			get { return this._bAdded; }
			set { this._bAdded = value; }
		}



		#region ICFCBasicElementCell Members

		public bool Deleted
		{
			get { return this._bDeleted; }
			set { this._bDeleted = value; }
		}

		public bool Changed
		{
			get { return this._bChanged; }
			set { this._bChanged = value; }
		}

		public bool Accepted
		{
			get { return this._bAccepted; }
			set { this._bAccepted = value; }
		}

		public bool DeletedAfter
		{
			get { return this._bDeletedAfter; }
			set { this._bDeletedAfter = value; }
		}

		public bool DeletedBefore
		{
			get { return this._bDeletedBefore; }
			set { this._bDeletedBefore = value; }
		}

		/// <summary>
		/// Pin limits are read from the model element on each access; the assert catches a missing
		/// element only in debug builds.
		/// </summary>
		int ICFCBasicElementCell.MaxInputPinCount
		{
			get
			{
				ICFCElement element = this.Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCElement;
				Debug.Assert(element != null);
				return element.MaxInputPinCount;
			}
		}

		int ICFCBasicElementCell.MaxOutputPinCount
		{
			get
			{
				ICFCElement element = this.Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCElement;
				Debug.Assert(element != null);
				return element.MaxOutputPinCount;
			}
		}

		int ICFCBasicElementCell.MinInputPinCount
		{
			get
			{
				ICFCElement element = this.Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCElement;
				Debug.Assert(element != null);
				return element.MinInputPinCount;
			}
		}

		int ICFCBasicElementCell.MinOutputPinCount
		{
			get
			{
				ICFCElement element = this.Adapter.Host.ImplementationObject.Find(this.ItemId) as ICFCElement;
				Debug.Assert(element != null);
				return element.MinOutputPinCount;
			}
		}

		#endregion

		#region IGfxCell Members

		/// <summary>
		/// These IGfxCell members forward to the base cell's values.
		/// </summary>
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
