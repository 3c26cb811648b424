/*
 * Keeps the state of a list element that draws a background region, an optional ListPanel child
 * and a run of rows inside a four-corner display rectangle, shifted by a scroll offset. Setter
 * methods store geometry, row range, row step, styles and flags into public fields. Initialize
 * then configures ListPanel from OriginalRect and StepSize, so those must be set before it. Paint
 * runs TrySetWidth, which draws the background and then walks rows through PaintCell, and then
 * TrySetLeft, which draws the overlay and, when ScrollEnabled, ListPanel. Copies made through
 * __getDeepCopy and __MOVE duplicate the structured members but share Visualisation, ClientData,
 * TextBuffer and Selection by reference.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public class ScrollableListElement : IWinControlBase
	{
		/// <summary>
		/// Row height in rectangle units, set by TrySetTabIndex; Update advances each row's Y by
		/// it, and Initialize and Update pass it to ListPanel as Extra2.
		/// </summary>
		public short StepSize;
		/// <summary>
		/// Rectangle indexed by the Constants2 corner constants, set by TrySetCursor; rows and the
		/// background are laid out from it, and TrySetOpacity hit-tests against its horizontal
		/// span.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots DisplayRect;
		/// <summary>
		/// Set by TrySetLocked; when true, Update lays out ListPanel and moves the first row down
		/// one StepSize, and TrySetLeft paints ListPanel.
		/// </summary>
		public bool ScrollEnabled;
		/// <summary>
		/// Set by SetFocusable; together with ColumnIndex it decides whether Update places
		/// ListPanel at the scrolled row edge plus SecondOffset.
		/// </summary>
		public bool ClipFlag;
		/// <summary>
		/// Set by TrySetZOrder; Update's row loop stops after the first row whose bottom Y exceeds
		/// it.
		/// </summary>
		public short MaxY;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme Layout;
		/// <summary>
		/// Child element that Initialize configures and Update repositions; GetChildren returns
		/// this same instance.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ButtonElement ListPanel;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform Style;
		public PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC Visualisation;
		/// <summary>
		/// Shared reference, null until SetClientData; both paint helpers read
		/// ClientData.GlobalData.ChartMath when Visible, so it must be set before painting a
		/// visible element.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ClientData;
		/// <summary>
		/// Gates Update and both paint helpers; set by SetVisible.
		/// </summary>
		public bool Visible;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook Binding;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle Handler;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ElementLayout;
		/// <summary>
		/// Index of the first row painted; TrySetWidth paints at most RowCount rows from here, and
		/// Update's loop starts here.
		/// </summary>
		public short FirstRow;
		public short RowCount;
		/// <summary>
		/// Caption array; GetText returns this reference and Update hands the same array to
		/// ListPanel.
		/// </summary>
		public char[] TextBuffer;
		public bool ShowFlag;
		public ValueWinControl Selection;
		public short ColumnIndex;
		/// <summary>
		/// The three extents hold the low 32 bits of Initialize's arguments as unsigned values
		/// widened back to long.
		/// </summary>
		public long ExtentX;
		public long ExtentY;
		public long ExtentZ;
		public bool ForceRedraw;
		/// <summary>
		/// Set by SetActionHandler; Update installs it as ListPanel's layout unless GetStyle
		/// supplies an override.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle ActionHandler;
		/// <summary>
		/// Scroll offset set by TryFocus; X is subtracted for rows, background, overlay and
		/// hit-testing, and Y for rows and background.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Offset;
		/// <summary>
		/// Added to the scrolled row's left X when Update places ListPanel with ColumnIndex nonzero
		/// or ClipFlag set.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint SecondOffset;
		/// <summary>
		/// Set by SetOriginalRect; source of ListPanel's position and width and of the overlay
		/// rectangle.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots OriginalRect;
		public long Tick;
		
		
		/// <summary>
		/// Builds every field through ResetState, which calls __init; the cast throws
		/// InvalidCastException when the context is not a __GlobalContext.
		/// </summary>
		public ScrollableListElement(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			ResetState(false, false, GlobalContext);  // for FB: Init with inputs, internal (inputs->false)
		}
		
		/// <summary>
		/// Sets defaults: numbers to 0, flags to false except ShowFlag true, structured members to
		/// fresh instances, and Visualisation, ClientData, TextBuffer and Selection to null.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			this.StepSize = 0;
			this.DisplayRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);;
			this.ScrollEnabled = false;
			this.ClipFlag = false;
			this.MaxY = 0;
			this.Layout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);;
			this.ListPanel = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ButtonElement(GlobalContext);;
			this.Style = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);;
			this.Visualisation = null;
			this.ClientData = null;
			this.Visible = false;
			this.Binding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);;
			this.Handler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);;
			this.ElementLayout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);;
			this.FirstRow = 0;
			this.RowCount = 0;
			this.TextBuffer = null;
			this.ShowFlag = true;
			this.Selection = null;
			this.ColumnIndex = 0;
			this.ExtentX = 0;
			this.ExtentY = 0;
			this.ExtentZ = 0;
			this.ForceRedraw = false;
			this.ActionHandler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);;
			this.Offset = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);;
			this.SecondOffset = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);;
			this.OriginalRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);;
			this.Tick = 0;
		}
		
		/// <summary>
		/// Creates a default instance and overwrites it with __MOVE, so the copy owns fresh
		/// structured members but shares the reference-typed ones.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			ScrollableListElement __instance = new ScrollableListElement(GlobalContext);
			__instance.__MOVE(this, GlobalContext);
			return __instance;
		}
		
		/// <summary>
		/// obj must be a ScrollableListElement or the cast throws; each structured member of obj
		/// must be non-null, since __getDeepCopy is called on it.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ScrollableListElement __inst = (ScrollableListElement)obj;
			this.StepSize = __inst.StepSize;
			this.DisplayRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__inst.DisplayRect.__getDeepCopy(GlobalContext);
			this.ScrollEnabled = __inst.ScrollEnabled;
			this.ClipFlag = __inst.ClipFlag;
			this.MaxY = __inst.MaxY;
			this.Layout = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)__inst.Layout.__getDeepCopy(GlobalContext);
			this.ListPanel = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ButtonElement)__inst.ListPanel.__getDeepCopy(GlobalContext);
			this.Style = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform)__inst.Style.__getDeepCopy(GlobalContext);
			// Visualisation, ClientData, TextBuffer and Selection are assigned, not copied, so
			// both instances see later changes to those objects.
			this.Visualisation = __inst.Visualisation;
			this.ClientData = __inst.ClientData;
			this.Visible = __inst.Visible;
			this.Binding = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)__inst.Binding.__getDeepCopy(GlobalContext);
			this.Handler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)__inst.Handler.__getDeepCopy(GlobalContext);
			this.ElementLayout = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)__inst.ElementLayout.__getDeepCopy(GlobalContext);
			this.FirstRow = __inst.FirstRow;
			this.RowCount = __inst.RowCount;
			this.TextBuffer = __inst.TextBuffer;
			this.ShowFlag = __inst.ShowFlag;
			this.Selection = __inst.Selection;
			this.ColumnIndex = __inst.ColumnIndex;
			this.ExtentX = __inst.ExtentX;
			this.ExtentY = __inst.ExtentY;
			this.ExtentZ = __inst.ExtentZ;
			this.ForceRedraw = __inst.ForceRedraw;
			this.ActionHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)__inst.ActionHandler.__getDeepCopy(GlobalContext);
			this.Offset = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__inst.Offset.__getDeepCopy(GlobalContext);
			this.SecondOffset = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__inst.SecondOffset.__getDeepCopy(GlobalContext);
			this.OriginalRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__inst.OriginalRect.__getDeepCopy(GlobalContext);
			this.Tick = __inst.Tick;
		}
		
		/// <summary>
		/// Reinitialises all fields through __init whatever retain and inCopyCode are, then returns
		/// false.
		/// </summary>
		public virtual bool ResetState( bool retain, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init( GlobalContext);
			#region _3SLOCK_GUID_ScrollableListElement_ResetState
			
			bool ResetState = false;
			
			#endregion
			return ResetState;
		}
		
		/// <summary>
		/// Returns 0 for any index.
		/// </summary>
		public virtual long GetBaseLength( short index, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_GetBaseLength
			
			long GetBaseLength = 0;
			
			#endregion
			return GetBaseLength;
		}
		
		/// <summary>
		/// Returns DrawRegion's result when Visible and false otherwise; TrySetWidth paints cells
		/// only when this is true.
		/// </summary>
		public virtual bool PaintBackgroundIfVisible( IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			#region _3SLOCK_GUID_ScrollableListElement_PaintBackgroundIfVisible
			
			bool PaintBackgroundIfVisible = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			
			if (this.Visible)
			{
				// Works on a copy so DisplayRect keeps its unshifted corners.
				rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)this.DisplayRect.__getDeepCopy( GlobalContext);
				// Passes both scroll components negated to Br.
				__globalContext.Visuelembase.Br( rect, (short)(-this.Offset.X), (short)(-this.Offset.Y), GlobalContext);
				// Only the last DeflateRegion argument varies, taken from the negated GetOffsetY;
				// that method returns 0 here, so all four arguments are 0.
				__globalContext.Visuelembase.DeflateRegion( rect, (short)0, (short)0, (short)0, (short)(-this.GetOffsetY( GlobalContext)), GlobalContext);
				PaintBackgroundIfVisible = this.ClientData.GlobalData.ChartMath.DrawRegion( rect, this.ClientData, GlobalContext);
			}
			return PaintBackgroundIfVisible;
			#endregion
		}
		
		
		/// <summary>
		/// Returns false in every case; when not Visible it changes nothing. Otherwise it refreshes
		/// ListPanel when ScrollEnabled and then lays out row rectangles StepSize apart, calling
		/// PaintRow for each, until the row index reaches GetAlignment or a row bottom passes MaxY.
		/// </summary>
		public virtual bool Update( IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			#region _3SLOCK_GUID_ScrollableListElement_Update
			
			bool Update = false;
			short rowY;
			short row;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rowRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			
			bool done;
			short rowLimit;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle style = null;
			if (this.Visible)
			{
				// Rows start at the Y of DisplayRect's top-left corner.
				rowY = this.DisplayRect.Items[(int)__globalContext.Visuelembase.Constants2.CornerTopLeft].Y;
				rowRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)this.DisplayRect.__getDeepCopy( GlobalContext);
				// The row rectangle gets only horizontal scroll here; vertical scroll is applied
				// to rowY after the panel step.
				__globalContext.Visuelembase.Br( rowRect, (short)(-this.Offset.X), (short)(0), GlobalContext);
				if (this.ScrollEnabled)
				{
					// Panel geometry comes from OriginalRect: Extra1 is bottom-right X minus
					// top-left X, so corners at X 10 and 110 give 100, and Extra2 is StepSize.
					this.ListPanel.Geometry.X = this.OriginalRect.Items[(int)__globalContext.Visuelembase.Constants2.CornerTopLeft].X;
					this.ListPanel.Geometry.Y = this.OriginalRect.Items[(int)__globalContext.Visuelembase.Constants2.CornerTopLeft].Y;
					this.ListPanel.Geometry.Extra1 = (short)(this.OriginalRect.Items[(int)__globalContext.Visuelembase.Constants2.CornerBottomRight].X - this.OriginalRect.Items[(int)__globalContext.Visuelembase.Constants2.CornerTopLeft].X);
					this.ListPanel.Geometry.Extra2 = this.StepSize;
					// IsDirty returns false, so the inner test is reached.
					if ( ! this.IsDirty( GlobalContext))
					{
						// The condition equals ColumnIndex != 0 or ClipFlag; in that case the
						// panel X becomes the scrolled row's left edge plus SecondOffset.X,
						// otherwise it keeps OriginalRect's X.
						if ( ! (this.ColumnIndex == 0 & ! this.ClipFlag))
						{
							this.ListPanel.Geometry.X = (short)(rowRect.Items[(int)__globalContext.Visuelembase.Constants2.CornerTopLeft].X + this.SecondOffset.X);
						}
					}
					// ActionHandler is the default layout, with Style from GetZOrder, which is 1.
					this.ListPanel.Layout = this.ActionHandler;
					this.ListPanel.Layout.Style = this.GetZOrder( GlobalContext);
					style = this.GetStyle( GlobalContext);
					// An override replaces the layout only when GetStyle's result differs from
					// Constants2.NullObject.
					if ( ! (style == __globalContext.Visuelembase.Constants2.NullObject))
					{
						this.ListPanel.Layout = style;
					}
					// GetText returns TextBuffer itself, so this reassignment keeps the same
					// array, which then becomes the panel caption.
					this.TextBuffer = this.GetText( GlobalContext);
					this.ListPanel.TextValues.Caption = this.TextBuffer;
					this.ListPanel.Update( GlobalContext);
					// Rows start one StepSize lower so they sit below the panel; with a top of 20
					// and StepSize 15 the first row starts at 35 before scrolling.
					rowY = (short)(rowY + this.StepSize);
				}
				// Vertical scroll moves every row up; with Offset.Y 10 the start above goes from
				// 35 to 25.
				rowY = (short)(rowY - this.Offset.Y);
				row = this.FirstRow;
				done = false;
				// GetAlignment returns 0, so the loop body runs only while row is negative.
				rowLimit = this.GetAlignment( GlobalContext);
				// Each pass sets the top edge to rowY, advances rowY by StepSize and sets the
				// bottom edge there; rowY 25 and StepSize 15 give a row from 25 to 40.
				while ( ! done & row < rowLimit)
				{
					rowRect.Items[(int)__globalContext.Visuelembase.Constants2.CornerTopLeft].Y = rowY;
					rowRect.Items[(int)__globalContext.Visuelembase.Constants2.CornerTopRight].Y = rowY;
					rowY = (short)(rowY + this.StepSize);
					rowRect.Items[(int)__globalContext.Visuelembase.Constants2.CornerBottomLeft].Y = rowY;
					rowRect.Items[(int)__globalContext.Visuelembase.Constants2.CornerBottomRight].Y = rowY;
					this.PaintRow( rowRect, row, this.FirstRow, GlobalContext);
					// The check follows PaintRow, so the row that crosses MaxY is still painted
					// before the loop stops.
					if (rowY > this.MaxY)
					{
						done = true;
					}
					row = (short)(row + (short)1);
				}
			}
			return Update;
			#endregion
		}
		
		/// <summary>
		/// Stores value as StepSize, the row height used by Update and the ListPanel geometry;
		/// returns false.
		/// </summary>
		public virtual bool TrySetTabIndex( short value, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_TrySetTabIndex
			
			bool TrySetTabIndex = false;
			
			this.StepSize = value;
			
			
			return TrySetTabIndex;
			#endregion
		}
		
		/// <summary>
		/// Keeps its own deep copy in ElementLayout, so later changes to the caller's object do not
		/// reach it; layout must be non-null.
		/// </summary>
		public virtual bool TrySetStyle( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme layout, IGlobalContext GlobalContext)
		{
			layout = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)layout.__getDeepCopy( GlobalContext);
			#region _3SLOCK_GUID_ScrollableListElement_TrySetStyle
			
			bool TrySetStyle = false;
			
			this.ElementLayout = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)layout.__getDeepCopy( GlobalContext);
			
			
			return TrySetStyle;
			#endregion
		}
		
		/// <summary>
		/// Returns a new default VisuRectangle on each call.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetClientRegion( IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_GetClientRegion
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetClientRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle( GlobalContext);
			
			return GetClientRegion;
			#endregion
		}
		
		/// <summary>
		/// Returns the ListPanel instance itself, so changes made through it affect this element.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ButtonElement GetChildren( IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_GetChildren
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ButtonElement GetChildren = null;
			
			GetChildren = this.ListPanel;
			
			return GetChildren;
			#endregion
		}
		
		/// <summary>
		/// Stores rowCount, which caps the rows TrySetWidth paints from FirstRow.
		/// </summary>
		public virtual bool TrySetEnabled( short rowCount, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_TrySetEnabled
			
			bool TrySetEnabled = false;
			
			this.RowCount = rowCount;
			
			
			return TrySetEnabled;
			#endregion
		}
		
		/// <summary>
		/// Keeps a deep copy; Initialize and Update read ListPanel's placement from it, so call
		/// this before Initialize.
		/// </summary>
		public virtual void SetOriginalRect( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, IGlobalContext GlobalContext)
		{
			rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rect.__getDeepCopy( GlobalContext);
			#region _3SLOCK_GUID_ScrollableListElement_SetOriginalRect
			
			this.OriginalRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rect.__getDeepCopy( GlobalContext);
			
			
			#endregion
		}
		
		/// <summary>
		/// Returns false, which lets Update's ColumnIndex and ClipFlag test decide the panel X.
		/// </summary>
		public virtual bool IsDirty( IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_IsDirty
			
			bool IsDirty = false;
			
			IsDirty = false;
			
			return IsDirty;
			#endregion
		}
		
		/// <summary>
		/// Stores a deep copy of binding in Binding; binding must be non-null.
		/// </summary>
		public virtual bool TrySetMargin( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook binding, IGlobalContext GlobalContext)
		{
			binding = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)binding.__getDeepCopy( GlobalContext);
			#region _3SLOCK_GUID_ScrollableListElement_TrySetMargin
			
			bool TrySetMargin = false;
			
			this.Binding = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)binding.__getDeepCopy( GlobalContext);
			
			return TrySetMargin;
			#endregion
		}
		
		/// <summary>
		/// Gives the same clientData reference to this element and to ListPanel, so both draw
		/// through one shared object.
		/// </summary>
		public virtual bool SetClientData( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_SetClientData
			
			bool SetClientData = false;
			
			this.ClientData = clientData;
			this.ListPanel.SetClientData( clientData, GlobalContext);
			
			return SetClientData;
			#endregion
		}
		
		/// <summary>
		/// Forwards to the element's Paint with the same handle and returns its result; TrySetLeft
		/// uses it for ListPanel.
		/// </summary>
		public virtual bool PaintChild( PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, long handle, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_PaintChild
			
			bool PaintChild = false;
			
			PaintChild = element.Paint( handle, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext );
			
			return PaintChild;
			#endregion
		}
		
		/// <summary>
		/// Does nothing.
		/// </summary>
		public virtual void OnEmptyHook( IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_OnEmptyHook
			
			#endregion
		}
		
		public virtual bool IsVisible( IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_IsVisible
			
			bool IsVisible = false;
			
			IsVisible = this.Visible;
			
			return IsVisible;
			#endregion
		}
		
		/// <summary>
		/// Stores a deep copy that Update installs as ListPanel's default layout; handler must be
		/// non-null.
		/// </summary>
		public virtual bool SetActionHandler( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle handler, IGlobalContext GlobalContext)
		{
			handler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)handler.__getDeepCopy( GlobalContext);
			#region _3SLOCK_GUID_ScrollableListElement_SetActionHandler
			
			bool SetActionHandler = false;
			
			this.ActionHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)handler.__getDeepCopy( GlobalContext);
			
			
			return SetActionHandler;
			#endregion
		}
		
		/// <summary>
		/// Stores maxY as MaxY, the Y past which Update stops adding rows.
		/// </summary>
		public virtual bool TrySetZOrder( short maxY, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_TrySetZOrder
			
			bool TrySetZOrder = false;
			
			this.MaxY = maxY;
			
			
			return TrySetZOrder;
			#endregion
		}
		
		/// <summary>
		/// Returns 1, which Update writes into the panel layout's Style.
		/// </summary>
		public virtual short GetZOrder( IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_GetZOrder
			
			short GetZOrder = 0;
			
			GetZOrder = 1;
			
			return GetZOrder;
			#endregion
		}
		
		/// <summary>
		/// Takes a deep copy of rowRect so Update can keep moving its own rectangle for the next
		/// row; returns false without drawing.
		/// </summary>
		public virtual bool PaintRow( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rowRect, short row, short firstRow, IGlobalContext GlobalContext)
		{
			rowRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rowRect.__getDeepCopy( GlobalContext);
			#region _3SLOCK_GUID_ScrollableListElement_PaintRow
			
			bool PaintRow = false;
			
			
			return PaintRow;
			#endregion
		}
		
		/// <summary>
		/// Paints in two passes, background and cells first, then overlay and ListPanel, so the
		/// panel lands on top; both results are discarded and false is returned.
		/// </summary>
		public virtual bool Paint( long handle, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_Paint
			
			bool Paint = false;
			
			this.TrySetWidth( handle, GlobalContext);
			this.TrySetLeft( handle, GlobalContext);
			
			return Paint;
			#endregion
		}
		
		/// <summary>
		/// Ignores flag and returns false.
		/// </summary>
		public virtual bool ValidateFlag( bool flag, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_ValidateFlag
			
			bool ValidateFlag = false;
			
			
			return ValidateFlag;
			#endregion
		}
		
		/// <summary>
		/// Returns the TextBuffer reference, null until assigned, not a copy.
		/// </summary>
		public virtual char[] GetText( IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_GetText
			
			char[] GetText = null;
			
			GetText = this.TextBuffer;
			
			return GetText;
			#endregion
		}
		
		/// <summary>
		/// Stores selection by reference in Selection; returns false.
		/// </summary>
		public virtual bool TryMoveTo( ValueWinControl selection, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_TryMoveTo
			
			bool TryMoveTo = false;
			
			this.Selection = selection;
			
			
			return TryMoveTo;
			#endregion
		}
		
		/// <summary>
		/// Returns null; Update applies a returned style only when it differs from
		/// Constants2.NullObject.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle GetStyle( IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			#region _3SLOCK_GUID_ScrollableListElement_GetStyle
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle GetStyle = null;
			
			GetStyle = null;
			
			return GetStyle;
			#endregion
		}
		
		/// <summary>
		/// Draws the overlay only when Visible and GetTabIndex is positive; GetTabIndex returns 0,
		/// so this returns false and TrySetLeft does not paint ListPanel.
		/// </summary>
		public virtual bool PaintOverlayIfVisible( IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			#region _3SLOCK_GUID_ScrollableListElement_PaintOverlayIfVisible
			
			bool PaintOverlayIfVisible = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			
			if (this.Visible & this.GetTabIndex( GlobalContext) > 0)
			{
				// Works on a copy of OriginalRect with only horizontal scroll, then passes -1 as
				// DeflateRegion's second edge argument.
				rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)this.OriginalRect.__getDeepCopy( GlobalContext);
				__globalContext.Visuelembase.Br( rect, (short)(-this.Offset.X), (short)(0), GlobalContext);
				__globalContext.Visuelembase.DeflateRegion( rect, (short)(0), (short)(-1), (short)(0), (short)(0), GlobalContext);
				PaintOverlayIfVisible = this.ClientData.GlobalData.ChartMath.DrawRegion( rect, this.ClientData, GlobalContext);
			}
			return PaintOverlayIfVisible;
			#endregion
		}
		
		/// <summary>
		/// Binds the visualisation and configures ListPanel, including disabled state, display mode
		/// 0, Style as fill animation, and geometry from OriginalRect and StepSize, which must
		/// already be set; stores the extents and forceRedraw, then returns false.
		/// </summary>
		public virtual bool Initialize( PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, long colorValue, long extentX, long extentY, long extentZ, bool forceRedraw, bool option, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			#region _3SLOCK_GUID_ScrollableListElement_Initialize
			
			bool Initialize = false;
			
			this.Visualisation = visualisation;
			// Masks to the low 32 bits before the uint cast; 0x1000000FF becomes 0xFF.
			this.ListPanel.Colors.ColorMaskHigh = (uint)(colorValue & 4294967295);
			// The raw extentZ, before masking, goes to the panel.
			this.ListPanel.SetSourceValueA( extentZ, GlobalContext);
			this.ListPanel.Initialize( visualisation, GlobalContext);
			this.ListPanel.SetEnabled( false, GlobalContext);
			this.ListPanel.SetDisplayMode( (short)0, GlobalContext);
			this.ListPanel.FillAnimation = this.Style;
			this.ListPanel.Geometry.X = this.OriginalRect.Items[(int)__globalContext.Visuelembase.Constants2.CornerTopLeft].X;
			this.ListPanel.Geometry.Y = this.OriginalRect.Items[(int)__globalContext.Visuelembase.Constants2.CornerTopLeft].Y;
			this.ListPanel.Geometry.Extra1 = (short)(this.OriginalRect.Items[(int)__globalContext.Visuelembase.Constants2.CornerBottomRight].X - this.OriginalRect.Items[(int)__globalContext.Visuelembase.Constants2.CornerTopLeft].X);
			this.ListPanel.Geometry.Extra2 = this.StepSize;
			// Values are widened back to long after the unsigned cast, so -1 is stored as
			// 4294967295.
			this.ExtentX = (uint)(extentX & 4294967295);
			this.ExtentY = (uint)(extentY & 4294967295);
			this.ExtentZ = (uint)(extentZ & 4294967295);
			this.ForceRedraw = forceRedraw;
			
			
			return Initialize;
			#endregion
		}
		
		/// <summary>
		/// Returns 0; Update and TrySetWidth treat this value as the exclusive upper row limit.
		/// </summary>
		public virtual short GetAlignment( IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_GetAlignment
			
			short GetAlignment = 0;
			
			GetAlignment = 0;
			
			return GetAlignment;
			#endregion
		}
		
		/// <summary>
		/// Returns 0, which PaintBackgroundIfVisible negates for its DeflateRegion call.
		/// </summary>
		public virtual short GetOffsetY( IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_GetOffsetY
			
			short GetOffsetY = 0;
			short offsetY;
			
			offsetY = (short)0;
			
			GetOffsetY = offsetY;
			
			return GetOffsetY;
			#endregion
		}
		
		/// <summary>
		/// Stores a deep copy of handler in Handler; handler must be non-null.
		/// </summary>
		public virtual bool TryAttach( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle handler, IGlobalContext GlobalContext)
		{
			handler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)handler.__getDeepCopy( GlobalContext);
			#region _3SLOCK_GUID_ScrollableListElement_TryAttach
			
			bool TryAttach = false;
			
			this.Handler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)handler.__getDeepCopy( GlobalContext);
			
			
			return TryAttach;
			#endregion
		}
		
		/// <summary>
		/// Returns 0.
		/// </summary>
		public virtual long GetTimestamp( IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_GetTimestamp
			
			long GetTimestamp = 0;
			
			
			return GetTimestamp;
			#endregion
		}
		
		/// <summary>
		/// Stores a deep copy of offset as the scroll offset read by painting, Update and
		/// TrySetOpacity; returns true.
		/// </summary>
		public virtual bool TryFocus( PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint offset, IGlobalContext GlobalContext)
		{
			offset = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)offset.__getDeepCopy( GlobalContext);
			#region _3SLOCK_GUID_ScrollableListElement_TryFocus
			
			bool TryFocus = false;
			
			this.Offset = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)offset.__getDeepCopy( GlobalContext);
			TryFocus = true;
			
			return TryFocus;
			#endregion
		}
		
		/// <summary>
		/// Stores show in ShowFlag, which defaults to true; returns false.
		/// </summary>
		public virtual bool TrySetBorder( bool show, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_TrySetBorder
			
			bool TrySetBorder = false;
			
			this.ShowFlag = show;
			
			
			return TrySetBorder;
			#endregion
		}
		
		/// <summary>
		/// Calls PaintCell for rows FirstRow through min(GetAlignment, FirstRow + RowCount) - 1
		/// inclusive, only when the background draw reports true; returns false.
		/// </summary>
		public virtual bool TrySetWidth( long handle, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_TrySetWidth
			
			bool TrySetWidth = false;
			short row;
			short lastRow;
			if (this.PaintBackgroundIfVisible( GlobalContext))
			{
				// FirstRow 2, RowCount 5 and a limit of 4 give min(4, 7) - 1 = 3, so rows 2 and 3;
				// with GetAlignment 0 and FirstRow 0, lastRow is -1 and no cell is painted.
				lastRow = (short)(System.Math.Min( this.GetAlignment( GlobalContext), (short)(this.FirstRow + this.RowCount)) - 1);
				row = this.FirstRow;
				for ( ; ! (row > lastRow); row = (short)(row + (short)1))
				{
					this.PaintCell( row, this.FirstRow, handle, GlobalContext);
				}
			}
			
			return TrySetWidth;
			#endregion
		}
		
		/// <summary>
		/// Stores a deep copy of offset in SecondOffset, used by Update to place ListPanel.
		/// </summary>
		public virtual void SetSecondOffset( PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint offset, IGlobalContext GlobalContext)
		{
			offset = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)offset.__getDeepCopy( GlobalContext);
			#region _3SLOCK_GUID_ScrollableListElement_SetSecondOffset
			
			this.SecondOffset = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)offset.__getDeepCopy( GlobalContext);
			
			
			#endregion
		}
		
		/// <summary>
		/// Stores clip in ClipFlag, which Update reads when placing ListPanel.
		/// </summary>
		public virtual void SetFocusable( bool clip, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_SetFocusable
			
			this.ClipFlag = clip;
			
			#endregion
		}
		
		/// <summary>
		/// Returns a new default VisuRectangle on each call.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetContentRegion( IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_GetContentRegion
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetContentRegion = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle( GlobalContext);
			
			return GetContentRegion;
			#endregion
		}
		
		/// <summary>
		/// Returns 0, which keeps PaintOverlayIfVisible from drawing.
		/// </summary>
		public virtual short GetTabIndex( IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_GetTabIndex
			
			short GetTabIndex = 0;
			
			GetTabIndex = 0;
			
			return GetTabIndex;
			#endregion
		}
		
		/// <summary>
		/// Returns false without drawing; TrySetWidth calls it once per visible row.
		/// </summary>
		public virtual bool PaintCell( short row, short firstRow, long handle, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_PaintCell
			
			bool PaintCell = false;
			
			return PaintCell;
			#endregion
		}
		
		/// <summary>
		/// Stores the flag that gates Update and both paint helpers; returns false.
		/// </summary>
		public virtual bool SetVisible( bool visible, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_SetVisible
			
			bool SetVisible = false;
			
			this.Visible = visible;
			
			return SetVisible;
			#endregion
		}
		
		/// <summary>
		/// Hit-tests x against DisplayRect's scrolled horizontal span, both bounds inclusive:
		/// corners at X 10 and 110 with Offset.X 20 accept x from -10 to 90.
		/// </summary>
		public virtual bool TrySetOpacity( short x, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			#region _3SLOCK_GUID_ScrollableListElement_TrySetOpacity
			
			bool TrySetOpacity = false;
			
			TrySetOpacity = (this.DisplayRect.Items[(int)__globalContext.Visuelembase.Constants2.CornerTopLeft].X - this.Offset.X <= x & x <= this.DisplayRect.Items[(int)__globalContext.Visuelembase.Constants2.CornerTopRight].X - this.Offset.X);
			
			return TrySetOpacity;
			#endregion
		}
		
		/// <summary>
		/// Paints the overlay and, only if that reports true and ScrollEnabled is set, paints
		/// ListPanel with the same handle; returns false.
		/// </summary>
		public virtual bool TrySetLeft( long handle, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_TrySetLeft
			
			bool TrySetLeft = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			
			if (this.PaintOverlayIfVisible( GlobalContext))
			{
				if (this.ScrollEnabled)
				{
					this.PaintChild( this.ListPanel, handle, GlobalContext);
				}
			}
			
			return TrySetLeft;
			#endregion
		}
		
		/// <summary>
		/// Stores enabled in ScrollEnabled, which turns the ListPanel layout and painting on or
		/// off.
		/// </summary>
		public virtual bool TrySetLocked( bool enabled, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_TrySetLocked
			
			bool TrySetLocked = false;
			
			this.ScrollEnabled = enabled;
			
			
			return TrySetLocked;
			#endregion
		}
		
		/// <summary>
		/// Returns a new default VisuRectangle for any index.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle CreateRenderFrameFor( short index, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_CreateRenderFrameFor
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle CreateRenderFrameFor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle( GlobalContext);
			
			return CreateRenderFrameFor;
			#endregion
		}
		
		/// <summary>
		/// Stores a deep copy of rect as DisplayRect, the area for rows and background; rect must
		/// be non-null.
		/// </summary>
		public virtual bool TrySetCursor( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, IGlobalContext GlobalContext)
		{
			rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rect.__getDeepCopy( GlobalContext);
			#region _3SLOCK_GUID_ScrollableListElement_TrySetCursor
			
			bool TrySetCursor = false;
			
			this.DisplayRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rect.__getDeepCopy( GlobalContext);
			
			return TrySetCursor;
			#endregion
		}
		
		/// <summary>
		/// Stores firstRow as the first row index for Update and TrySetWidth.
		/// </summary>
		public virtual bool TrySetHeight( short firstRow, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_TrySetHeight
			
			bool TrySetHeight = false;
			
			this.FirstRow = firstRow;
			
			
			return TrySetHeight;
			#endregion
		}
		
		/// <summary>
		/// Stores columnIndex; a nonzero value makes Update place ListPanel at the scrolled row
		/// edge plus SecondOffset.
		/// </summary>
		public virtual bool TrySetTop( short columnIndex, IGlobalContext GlobalContext)
		{
			#region _3SLOCK_GUID_ScrollableListElement_TrySetTop
			
			bool TrySetTop = false;
			
			this.ColumnIndex = columnIndex;
			
			
			return TrySetTop;
			#endregion
		}
	}
}
