/*
 * Implements an integer combo-box visual element: it keeps the geometry of the closed box
 * (ItemRect) and of the drop-down area (DropDownRect), colour and mode settings, and the
 * parameters of a deferred frame draw. Drawing starts in LayoutDropDownItem, which cuts an arrow
 * cell from the right end of ItemRect, picks a body routine by DisplayMode (0, 9 and 10 go to
 * DrawComboItems, 8 to DrawSelectedItem, others to the default drawer) and finally draws the
 * chevron through DrawItemList. GetUpdateRects compares a 32-bit checksum built by
 * GetUpdateCounter with the value stored for the element and invalidates the old and new screen
 * areas when it changes. ComputeHitMask routes events by type to ComputeFallbackResult or
 * ComputeDrawResult, using HasChangedItems to compare slot paths between two states. Instances
 * follow the runtime's copy protocol: the constructor calls Activate, which calls __init to reset
 * every field, and __getDeepCopy builds a fresh instance that __MOVE then fills.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public class ComboBoxInteger:PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement,PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisualisationProvider,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityEditor,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IReadyState
	{
		/// <summary>
		/// Box of the closed combo box, with Extra1 and Extra2 acting as width and height;
		/// GetDropDownRect, ComputeItemOffset, LayoutDropDownItem, ResetItemIndex and
		/// ClipDropDownItems all measure from it.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint ItemRect;
		/// <summary>
		/// Read only by GetVisuHandle: its Extra1 becomes the handle's X, and its Extra2 minus
		/// ItemRect.Extra2 becomes the Y.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint DropDownRect;
		public bool IsExpanded;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Caption;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues DrawState;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 LinkState;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings CaptionFont;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Tooltip;
		/// <summary>
		/// Selects the drawing path: the values 0, 8, 9 and 10 are tested in LayoutDropDownItem,
		/// DrawComboItems, DrawItemList and GetCompleteSurroundingRect, and any other value falls
		/// through to the default drawer in LayoutDropDownItem.
		/// </summary>
		public short DisplayMode;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ItemOffset;
		public bool IsEnabled7;
		public ViewElementBase ItemData;
		/// <summary>
		/// Starts at 1; ResetItemIndex sets it to 0, and ProcessText draws at once only while it is
		/// 0.
		/// </summary>
		public short RefreshState;
		/// <summary>
		/// IsPendingDraw is set by ProcessText when it cannot draw now, and the inset, look and
		/// colours it was given are kept in PendingFrame, PendingRectParams and PendingItemOffset.
		/// </summary>
		public bool IsPendingDraw;
		public short PendingFrame;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook PendingRectParams;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme PendingItemOffset;
		/// <summary>
		/// Used by DrawSelectedItem as both frame colours, masked to 32 bits.
		/// </summary>
		public long AnchorX;
		public long AnchorY;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle ArrowBox;
		/// <summary>
		/// Used by DrawComboItems as the primary frame colour.
		/// </summary>
		public long ArrowOffset;
		/// <summary>
		/// OffsetX and OffsetY are the fill colours of mode 10 in DrawItemList when ItemData is not
		/// initialized, and AltOffsetX and AltOffsetY when it is; OffsetX is also the default
		/// chevron colour in the other modes.
		/// </summary>
		public long OffsetX;
		public long OffsetY;
		public long AltOffsetX;
		public long AltOffsetY;
		public short VisibleCount;
		public short ScrollIndex;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualDialog CaptionBox;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DisplayDefaults DropDownArrow;
		public long ArrowSpacing;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle ListBox;
		/// <summary>
		/// When true, only frames are drawn: DrawComboItems and DrawSelectedItem stop before the
		/// inner content, and DrawItemList mode 8 uses it to choose colours.
		/// </summary>
		public bool IsContentHidden;
		/// <summary>
		/// Switches LayoutDropDownItem to a cell of width size and makes DrawItemList centre a band
		/// of height size vertically.
		/// </summary>
		public bool IsReversed;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts TooltipData;
		/// <summary>
		/// Its checksum is folded into GetUpdateCounter whenever it is not the null object; __MOVE
		/// shares the reference with the source.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement ChildElement;
		public bool IsHandlingInput;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase InputBinding;
		/// <summary>
		/// GetTextProperties copies its font and returns Style OR Size.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle TextBox;
		public ComboBoxInteger(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext)
		{
			// The cast is not used further, but it throws InvalidCastException for any context
			// that is not a __GlobalContext.
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			// Activate runs __init, so every field has its start value before the constructor
			// returns.
			this.Activate(false,false,GlobalContext);
		}
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The base is reset first, then each structure field gets a fresh object, so a new
			// instance shares no structure value with another. ItemData and ChildElement start
			// null; every method that reads ItemData flags needs ItemData assigned before it runs.
			base.__init(GlobalContext);
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			ItemRect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			DropDownRect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			IsExpanded=false;
			Caption=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			DrawState=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues(GlobalContext);
			LinkState=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(GlobalContext);
			CaptionFont=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
			Tooltip=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			DisplayMode=0;
			ItemOffset=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			IsEnabled7=true;
			ItemData=null;
			RefreshState=1;
			IsPendingDraw=false;
			PendingFrame=0;
			PendingRectParams=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PendingItemOffset=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			AnchorX=0L;
			AnchorY=0L;
			ArrowBox=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
			ArrowOffset=0L;
			OffsetX=0L;
			OffsetY=0L;
			AltOffsetX=0L;
			AltOffsetY=0L;
			VisibleCount=0;
			ScrollIndex=0;
			CaptionBox=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualDialog(GlobalContext);
			DropDownArrow=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DisplayDefaults(GlobalContext);
			ArrowSpacing=0L;
			ListBox=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
			IsContentHidden=false;
			IsReversed=false;
			TooltipData=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
			ChildElement=null;
			IsHandlingInput=false;
			// Binds to the shared toggle element held in globals.Visuinputs; ShouldRedraw asks it
			// for element info.
			InputBinding=globals.Visuinputs.ToggleInputDefinition.ToggleElement;
			TextBox=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
		}
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			// The constructor has already run __init on the new instance, and __MOVE then
			// overwrites every field with the source's values.
			ComboBoxInteger copy=new ComboBoxInteger(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		public override void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ComboBoxInteger source=(ComboBoxInteger)obj;
			// Data, Visualisation, Owner, ItemData, ChildElement and InputBinding are assigned as
			// references and shared with the source. Fields copied through __getDeepCopy get their
			// own objects, and Caption and Tooltip are moved into this instance's existing
			// strings.
			this.Data=source.Data;
			this.Visualisation=source.Visualisation;
			this.Owner=source.Owner;
			this.Toggle=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)source.Toggle.__getDeepCopy(GlobalContext);
			this.StaticStateSet=source.StaticStateSet;
			this.IsEnabled=source.IsEnabled;
			this.LineWidth=source.LineWidth;
			this.LastIndex=source.LastIndex;
			this.Position=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)source.Position.__getDeepCopy(GlobalContext);
			this.Bounds=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.Bounds.__getDeepCopy(GlobalContext);
			this.ItemRect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)source.ItemRect.__getDeepCopy(GlobalContext);
			this.DropDownRect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)source.DropDownRect.__getDeepCopy(GlobalContext);
			this.IsExpanded=source.IsExpanded;
			this.Caption.__MOVE(source.Caption);
			this.DrawState=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues)source.DrawState.__getDeepCopy(GlobalContext);
			this.LinkState=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)source.LinkState.__getDeepCopy(GlobalContext);
			this.CaptionFont=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)source.CaptionFont.__getDeepCopy(GlobalContext);
			this.Tooltip.__MOVE(source.Tooltip);
			this.DisplayMode=source.DisplayMode;
			this.ItemOffset=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)source.ItemOffset.__getDeepCopy(GlobalContext);
			this.IsEnabled7=source.IsEnabled7;
			this.ItemData=source.ItemData;
			this.RefreshState=source.RefreshState;
			this.IsPendingDraw=source.IsPendingDraw;
			this.PendingFrame=source.PendingFrame;
			this.PendingRectParams=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)source.PendingRectParams.__getDeepCopy(GlobalContext);
			this.PendingItemOffset=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)source.PendingItemOffset.__getDeepCopy(GlobalContext);
			this.AnchorX=source.AnchorX;
			this.AnchorY=source.AnchorY;
			this.ArrowBox=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)source.ArrowBox.__getDeepCopy(GlobalContext);
			this.ArrowOffset=source.ArrowOffset;
			this.OffsetX=source.OffsetX;
			this.OffsetY=source.OffsetY;
			this.AltOffsetX=source.AltOffsetX;
			this.AltOffsetY=source.AltOffsetY;
			this.VisibleCount=source.VisibleCount;
			this.ScrollIndex=source.ScrollIndex;
			this.CaptionBox=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualDialog)source.CaptionBox.__getDeepCopy(GlobalContext);
			this.DropDownArrow=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DisplayDefaults)source.DropDownArrow.__getDeepCopy(GlobalContext);
			this.ArrowSpacing=source.ArrowSpacing;
			this.ListBox=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)source.ListBox.__getDeepCopy(GlobalContext);
			this.IsContentHidden=source.IsContentHidden;
			this.IsReversed=source.IsReversed;
			this.TooltipData=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)source.TooltipData.__getDeepCopy(GlobalContext);
			this.ChildElement=source.ChildElement;
			this.IsHandlingInput=source.IsHandlingInput;
			this.InputBinding=source.InputBinding;
			this.TextBox=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)source.TextBox.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Both flags are ignored; the call re-runs __init, so activating a live instance resets
		/// all state, and it returns false.
		/// </summary>
		public override bool Activate(bool initial,bool retain,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result=false;
			return result;
		}
		public override bool GetUpdateRects(short index,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			bool result=false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 element=null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			bool isClipped=false;
			long checksum=0L;
			// Nothing is done unless the base reports that index needs an update for the current
			// command counter; result is never changed, so the method returns false on every path.
			if(!globals.Visuelembase.IsUpdateRequired(index,globals.Visuelembase.Commands.Counter,GlobalContext))
			{
				return result;
			}
			// The checksum is masked to 32 bits so it compares in the same range as the stored
			// element.Flags.
			checksum=(this.GetUpdateCounter(GlobalContext) & 0xFFFFFFFFL);
			// The per-index record keeps the last checksum in Flags and the last invalidated area
			// in Bounds.
			element=Data.Info.Items[(int)index];
			// A redraw happens when the checksum differs from the stored one or HasPendingRedraw
			// reports one; the non-short-circuit | always calls HasPendingRedraw.
			if(!(checksum == element.Flags)|this.HasPendingRedraw(GlobalContext))
			{
				// DrawElementHandle fills clipRect, and a true result means the new area must be
				// clipped to it further down.
				if(Data.GlobalData.ChartMath.DrawElementHandle(clipRect,GlobalContext))
				{
					isClipped=true;
				}
				// The region from CreateRegion is grown by InflateRect with 1 before TransformRect
				// is applied to it.
				rect=this.CreateRegion(GlobalContext);
				globals.Visuelembase.InflateRect(rect,1,GlobalContext);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle updateRect=rect;
				Data.GlobalData.ChartMath.TransformRect(updateRect,GlobalContext);
				// The new area is clipped only when clipping applied and ItemData is not
				// initialized; & evaluates both sides, so ItemData must be non-null whenever this
				// line runs.
				if(isClipped&!ItemData.isInitialized)
				{
					rect=globals.Visuelembase.IntersectRects(rect,clipRect,GlobalContext);
				}
				// Invalidating the new area and storing the checksum means a later call with
				// unchanged children does nothing.
				Data.GlobalData.Canvas.Invalidate(rect,GlobalContext);
				element.Flags=checksum;
				// Only an already stored area is compared and replaced: if it differs from the new
				// one it is invalidated too, so the place the element left is also repainted, and
				// a copy of the new area becomes the stored one.
				if(!(element.Bounds==globals.Visuelembase.Constants2.NullObject))
				{
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle oldRect=element.Bounds;
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle newRect=rect;
					bool isSame=globals.Visuelembase.RectsEqual(oldRect,newRect,GlobalContext);
					if(!isSame)
					{
						Data.GlobalData.Canvas.Invalidate(element.Bounds,GlobalContext);
					}
					element.Bounds=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rect.__getDeepCopy(GlobalContext);
				}
			}
			return result;
		}
		public virtual bool IsMaskSet(long mask,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			return result;
		}
		/// <summary>
		/// Starts from 0 and folds in, through VisuFctAddChecksum and a 32-bit mask, the checksum
		/// of the first child and then that of ChildElement; either one equal to the null object is
		/// skipped, so with neither present the result stays 0.
		/// </summary>
		public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			long checksum=0L;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase child=null;
			child=this.GetFirstChildElement(GlobalContext);
			if(!(child==globals.Visuelembase.Constants2.NullObject))
			{
				checksum=globals.Visuelembase.VisuFctAddChecksum(checksum,child.GetChecksum(GlobalContext),GlobalContext) & 0xFFFFFFFFL;
			}
			if(!(ChildElement==globals.Visuelembase.Constants2.NullObject))
			{
				checksum=globals.Visuelembase.VisuFctAddChecksum(checksum,ChildElement.GetChecksum(GlobalContext),GlobalContext) & 0xFFFFFFFFL;
			}
			return checksum;
		}
		public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			return result;
		}
		/// <summary>
		/// Returns the Hint array itself, so a caller writing into it changes TooltipData.
		/// </summary>
		public override char[] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			char[] result=null;
			result=TooltipData.Hint;
			return result;
		}
		/// <summary>
		/// Copies the point from GetVisuHandle into DropDownArrow's MaxWidth and MaxHeight and
		/// fixes Step at 1 and Scale at 2; for example DropDownRect.Extra1 120, DropDownRect.Extra2
		/// 200 and ItemRect.Extra2 20 give MaxWidth 120 and MaxHeight 180.
		/// </summary>
		public virtual bool UpdateDropDownPosition(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			point=this.GetVisuHandle(GlobalContext);
			DropDownArrow.MaxWidth=point.X;
			DropDownArrow.MaxHeight=point.Y;
			DropDownArrow.Step=1;
			DropDownArrow.Scale=2;
			return result;
		}
		public virtual long ComputeDrawResult(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState previousState,long eventType,long eventParam,short primary,short secondary,short level,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long result=0L;
			return result;
		}
		/// <summary>
		/// Returns the same point as GetVisuHandle; GetElementHandle uses it as the bottom-right
		/// corner.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint GetContentPoint(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			point=this.GetVisuHandle(GlobalContext);
			return point;
		}
		public virtual bool DrawItemList(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint rect,short size,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			// rect is rebound to the object __getDeepCopy returns, so the edits below are made on
			// that object.
			rect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)rect.__getDeepCopy(GlobalContext);
			bool result=false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList polygon=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points;
			short arrowSize,arrowX;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots;
			// The chevron needs three points, and each slot gets its own VisuPoint before the
			// coordinates are set.
			int[] dimensions=new int[1];
			dimensions[0]=3;
			points=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(dimensions,GlobalContext);
			points[0]=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			points[1]=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			points[2]=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			arrowSize=0;
			arrowX=0;
			look=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			colors=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			slots=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			// A reversed combo centres a band of height size vertically: Y 10, Extra2 30 and size
			// 20 give Y 15 and Extra2 20. With size 40, (30-40)/2 is -5, which is clamped to 0,
			// and Extra2 stays 30.
			if(this.IsReversed)
			{
				rect.Y=(short)(rect.Y+System.Math.Max((short)((rect.Extra2-size)/2),(short)0));
				rect.Extra2=System.Math.Min(rect.Extra2,size);
			}
			// Mode 10 fills the rectangle instead of drawing a chevron, taking the Alt offsets as
			// colours when ItemData is initialized and the plain offsets otherwise, and returns at
			// once.
			if(this.DisplayMode==10)
			{
				if(ItemData.isInitialized)
				{
					colors.SecondaryColor=(this.AltOffsetX & 0xFFFFFFFFL);
					colors.PrimaryColor=(this.AltOffsetY & 0xFFFFFFFFL);
				}
				else
				{
					colors.SecondaryColor=(this.OffsetX & 0xFFFFFFFFL);
					colors.PrimaryColor=(this.OffsetY & 0xFFFFFFFFL);
				}
				globals.Visuelembase.ShapeToRectangle(rect,slots,GlobalContext);
				globals.Visuelembase.Commands.Drawer.DrawByStateSimple(slots,false,colors,1,Data,GlobalContext);
				return result;
			}
			// The chevron half-width is a fifth of the height minus one, centred across the cell:
			// X 100, Extra1 20 and Extra2 20 give arrowSize 3 and arrowX 100+(20-6)/2 = 107.
			arrowSize=(short)(rect.Extra2/5-1);
			arrowX=(short)(rect.X+(rect.Extra1-arrowSize*2)/2);
			// With an even size the chevron moves one unit left, so size 20 turns 107 into 106.
			if(size%2==0)
			{
				arrowX--;
			}
			// The points are top-left (arrowX, y0), bottom-middle (arrowX+s, y0+s) and top-right
			// (arrowX+2s, y0); with Y 10, Extra2 20 and s 3, y0 is 10+10-1 = 19.
			points[0].X=arrowX;
			points[0].Y=(short)(rect.Y+rect.Extra2/2-arrowSize/2);
			points[1].X=(short)(arrowX+arrowSize);
			points[1].Y=(short)(points[0].Y+arrowSize);
			points[2].X=(short)(arrowX+2*arrowSize);
			points[2].Y=points[0].Y;
			polygon.Count=3;
			polygon.Points=points;
			// The polyline is drawn first, and DrawPolygonEdges then draws the same polygon with
			// the colours chosen below, which default to OffsetX for both.
			Data.GlobalData.ChartMath.DrawPolyline(polygon,GlobalContext);
			colors.SecondaryColor=(this.OffsetX & 0xFFFFFFFFL);
			colors.PrimaryColor=(this.OffsetX & 0xFFFFFFFFL);
			// In mode 9, colours come from GetDropDownOffset only while ItemData is initialized.
			if(this.DisplayMode==9)
			{
				if(ItemData.isInitialized)
				{
					colors.SecondaryColor=(this.GetDropDownOffset(GlobalContext) & 0xFFFFFFFFL);
					colors.PrimaryColor=(this.GetDropDownOffset(GlobalContext) & 0xFFFFFFFFL);
				}
			}
			// Mode 8 passes 1 as the second argument and sets look.Version to 2, while every other
			// mode passes 0 with the default look.
			if(this.DisplayMode==8)
			{
				// & evaluates both operands, so ItemData is read even when IsContentHidden is
				// false.
				if(ItemData.isInitialized&this.IsContentHidden)
				{
					colors.SecondaryColor=(this.GetDropDownOffset(GlobalContext) & 0xFFFFFFFFL);
					colors.PrimaryColor=(this.GetDropDownOffset(GlobalContext) & 0xFFFFFFFFL);
				}
				look.Version=2;
				Data.GlobalData.ChartMath.DrawPolygonEdges(polygon,1,look,colors,true,true,Data,Data.PaintBuffer,GlobalContext);
			}
			else
			{
				Data.GlobalData.ChartMath.DrawPolygonEdges(polygon,0,look,colors,true,true,Data,Data.PaintBuffer,GlobalContext);
			}
			return result;
		}
		public virtual bool ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look,short inset,short level,long flags,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			// look and colours are rebound to copies, so the pending values stored below do not
			// change if the caller later edits its own objects.
			colors=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
			look=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
			bool result=false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots innerSlots=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			// Nothing happens while Toggle.IsEnabled is true.
			if(!Toggle.IsEnabled)
			{
				// The frame is drawn now only when RefreshState is 0 and ItemData is not
				// initialized; any other case defers it by storing its parameters and setting
				// IsPendingDraw.
				if(RefreshState==0&!ItemData.isInitialized)
				{
					IsPendingDraw=false;
					// When ItemData.needsRedraw is set, nothing is drawn, although IsPendingDraw
					// has already been cleared.
					if(!ItemData.needsRedraw)
					{
						globals.Visuelembase.ShapeToRectangle(ItemRect,slots,GlobalContext);
						// innerSlots is copied before slots is inflated, so the growth for the
						// dirty test (look.Version) and the inset shrink for drawing do not add
						// up.
						innerSlots=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)slots.__getDeepCopy(GlobalContext);
						globals.Visuelembase.InflateRegion(slots,look.Version,GlobalContext);
						globals.Visuelembase.DeflateRegion(innerSlots,inset,inset,inset,inset,GlobalContext);
						// The inner region is drawn only when IsRegionDirty reports the grown
						// region.
						if(globals.Visuelembase.IsRegionDirty(Data,slots,GlobalContext))
						{
							Data.GlobalData.ChartMath.DrawRegionEdges(innerSlots,0,look,colors,true,Data,Data.PaintBuffer,GlobalContext);
						}
					}
				}
				else
				{
					IsPendingDraw=true;
					PendingFrame=inset;
					PendingRectParams=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
					PendingItemOffset=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
				}
			}
			return result;
		}
		public virtual bool IsDropDownAllowed(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			bool result=false;
			bool allowed=false;
			allowed=false;
			// ClientScrollsByTouch is consulted only when IsMultitouchWithScrollbars returns false; otherwise the drop-down is not
			// allowed.
			if(!globals.Visuelembase.IsMultitouchWithScrollbars(GlobalContext))
			{
				allowed=globals.Visuelembase.ClientScrollsByTouch(Data,GlobalContext);
			}
			result=allowed;
			return result;
		}
		public virtual bool IsReadyState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			this.IsVisible(GlobalContext);
			return result;
		}
		public virtual bool IsDirtyFlagSet(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			bool dirty=false;
			result=dirty;
			return result;
		}
		public virtual long ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState previousState,long eventType,long eventParam,short[] slots,PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element,short primary,short secondary,short level,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			long result=0L;
			bool handled=false;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC target=null;
			// The default is LevelOne, masked to 32 bits, and any branch below may replace it.
			result=globals.Visuelembase.Constants.LevelOne & 0xFFFFFFFFL;
			// StatusNine events go to ComputeFallbackResult.
			if(eventType==globals.Visuelembase.Constants.StatusNine)
			{
				result=this.ComputeFallbackResult(clientData,state,previousState,slots,primary,secondary,level,GlobalContext) & 0xFFFFFFFFL;
			}
			else if(eventType==globals.Visuelembase.Constants.StatusSixteen)
			{
				// For StatusSixteen a draw result is computed only when element refers to this
				// very instance.
				ComboBoxInteger self=this;
				target=self;
				if(self!=null)
				{
					if(element==target)
					{
						result=this.ComputeDrawResult(clientData,state,previousState,eventType,eventParam,primary,secondary,level,GlobalContext) & 0xFFFFFFFFL;
					}
				}
			}
			else if(eventType==globals.Visuelembase.Constants.StatusOne||eventType==globals.Visuelembase.Constants.StatusTwo)
			{
				// For StatusOne and StatusTwo a draw result is computed when the primary or
				// secondary slot at level differs, when IsDirtyFlagSet reports dirty, or when
				// level > 0 and an ancestor slot changed. & binds tighter than |, so level>0
				// guards only HasChangedItems. These operators do not short-circuit, so
				// HasChangedItems runs even at level 0, where its loop compares nothing and it
				// returns false. level must be a valid index into both slot arrays.
				if(!(primary==state.PrimarySlots[(int)level])|!(secondary==state.SecondarySlots[(int)level])|this.IsDirtyFlagSet(GlobalContext)|level>0&this.HasChangedItems(state,previousState,level,GlobalContext))
				{
					result=this.ComputeDrawResult(clientData,state,previousState,eventType,eventParam,primary,secondary,level,GlobalContext) & 0xFFFFFFFFL;
				}
			}
			else
			{
				// Every other event type goes straight to ComputeDrawResult.
				result=this.ComputeDrawResult(clientData,state,previousState,eventType,eventParam,primary,secondary,level,GlobalContext) & 0xFFFFFFFFL;
			}
			return result;
		}
		/// <summary>
		/// Walks the ancestor levels from level-1 down to 0 and stops at the first one whose
		/// primary or secondary slot differs between state and previousState; level 2 compares
		/// index 1 and then index 0, while level 0 or below compares nothing and returns false.
		/// </summary>
		public virtual bool HasChangedItems(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState previousState,short level,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool changed=false;
			short offset=0;
			changed=false;
			offset=1;
			while(!changed&offset<=level)
			{
				if(!(state.PrimarySlots[(int)(level-offset)]==previousState.PrimarySlots[(int)(level-offset)])|!(state.SecondarySlots[(int)(level-offset)]==previousState.SecondarySlots[(int)(level-offset)]))
				{
					changed=true;
				}
				offset++;
			}
			return changed;
		}
		public virtual bool IsFlagSet(short index,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			return result;
		}
		public virtual bool ClipDropDownItems(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData,short height,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement zoom,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// zoom is rebound to its copy, so the caller's zoom object is not the one applied
			// below.
			zoom=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement)zoom.__getDeepCopy(GlobalContext);
			bool result=false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint origin=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			short scaledHeight=0;
			short itemHeight=0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint extent=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			bool hasTransform=false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement savedZoom=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			// When zoom carries a transform, the current draw context is saved and zoom is
			// applied; the saved context is restored before returning, so the caller's drawing
			// state ends as it began.
			hasTransform=zoom.HasTransform(GlobalContext);
			if(hasTransform)
			{
				savedZoom=Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
				Data.GlobalData.ChartMath.CloneSummary(zoom,GlobalContext);
			}
			extent=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)clientData.PrimaryStore.BottomRight.__getDeepCopy(GlobalContext);
			// The list height and the item height are both passed through ForwardCount before they
			// are compared with extent.
			scaledHeight=clientData.GlobalData.ChartMath.ForwardCount(height,GlobalContext);
			itemHeight=clientData.GlobalData.ChartMath.ForwardCount(this.ItemRect.Extra2,GlobalContext);
			origin.X=this.ItemRect.X;
			origin.Y=this.ItemRect.Y;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point=origin;
			// origin is passed to OnVisualChanged before the comparisons below read origin.Y.
			clientData.GlobalData.ChartMath.OnVisualChanged(point,GlobalContext);
			// Returns false when the list fits below the item. Otherwise it returns true when
			// there is room above (origin.Y-scaledHeight > 0), and failing that true only when the
			// space above exceeds the space below. With extent.Y 600, origin.Y 500, item 20 and
			// list 150, 600 > 670 fails and 350 > 0 gives true. With extent.Y 200, origin.Y 100
			// and the same sizes, -50 > 0 fails and 100 > 80 gives true.
			if(extent.Y>origin.Y+itemHeight+scaledHeight)
			{
				result=false;
			}
			else
			{
				if(0<origin.Y-scaledHeight)
				{
					result=true;
				}
				else
				{
					result=origin.Y>extent.Y-(origin.Y+itemHeight);
				}
			}
			if(hasTransform)
			{
				Data.GlobalData.ChartMath.CloneSummary(savedZoom,GlobalContext);
			}
			return result;
		}
		public virtual bool HasPendingRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			return result;
		}
		public virtual bool CanCloseDropDown(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			bool result=false;
			bool allowed=false;
			allowed=false;
			// IsMultiTouchEnabled is consulted only when IsMultitouchWithScrollbars returns false; otherwise closing is refused.
			if(!globals.Visuelembase.IsMultitouchWithScrollbars(GlobalContext))
			{
				allowed=globals.Visuelembase.IsMultiTouchEnabled(GlobalContext);
			}
			result=allowed;
			return result;
		}
		public virtual bool ShouldRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			bool result=false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase input=InputBinding;
			// The check applies only when Toggle is neither enabled nor focused and InputBinding
			// is set; & evaluates all three conditions.
			if(!Toggle.IsEnabled & !Toggle.IsFocused&!(InputBinding==globals.Visuelembase.Constants2.NullObject))
			{
				// With LastIndex 0 or above, the result is true unless the binding's info for that
				// index equals globals.Visuinputs.Fg.ali; a negative LastIndex gives true.
				if(!(LastIndex<0))
				{
					result=!(input.GetElementInfo(Data,this,LastIndex,GlobalContext)==globals.Visuinputs.Fg.ali);
				}
				else
				{
					result=true;
				}
			}
			return result;
		}
		public virtual bool IsSelectionChanged(bool force,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			return result;
		}
		public virtual long GetDropDownOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long result=0L;
			long offset=0L;
			result=offset & 0xFFFFFFFFL;
			return result;
		}
		/// <summary>
		/// Builds a rectangle from (0,0) to the point from GetContentPoint, which GetVisuHandle
		/// derives from DropDownRect and ItemRect.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetElementHandle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			rect.TopLeft.X=0;
			rect.TopLeft.Y=0;
			rect.BottomRight=this.GetContentPoint(GlobalContext);
			return rect;
		}
		/// <summary>
		/// Setting RefreshState to 0 lets ProcessText draw immediately afterwards. ItemRect's
		/// region is written into slots, and rect is filled in place with __MOVE, so the caller's
		/// object receives the result.
		/// </summary>
		public virtual void ResetItemIndex(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			RefreshState=0;
			globals.Visuelembase.ShapeToRectangle(ItemRect,slots,GlobalContext);
			rect.__MOVE(globals.Visuelembase.RegionToRect(slots,GlobalContext),GlobalContext);
		}
		/// <summary>
		/// font must be a FontSettings, or the cast throws InvalidCastException; color is not
		/// written, and the result is false.
		/// </summary>
		public override bool GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont font,PELTELOR.ElreVia.ConvertedIECCode.LongWrapper style,PELTELOR.ElreVia.ConvertedIECCode.LongWrapper color,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(object)font).__MOVE(TextBox.Font,GlobalContext);
			// Style and Size are OR-ed and masked to 32 bits, so Style 0x10 and Size 0x0C give
			// 0x1C.
			style.value=(this.TextBox.Style | this.TextBox.Size) & 0xFFFFFFFFL;
			return result;
		}
		public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			// The visualisation is stored before AttachVisualisation runs.
			Visualisation=visualisation;
			AttachVisualisation(visualisation,GlobalContext);
			return result;
		}
		/// <summary>
		/// Same shape as GetElementHandle: a rectangle from (0,0) to GetVisuHandle's point.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetVisibleElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			rect.TopLeft.X=0;
			rect.TopLeft.Y=0;
			rect.BottomRight=this.GetVisuHandle(GlobalContext);
			return rect;
		}
		/// <summary>
		/// Transfers between ItemData.columnIds/rowIds and the Styles ClientIds/DialogSlots arrays
		/// with the argument order that SyncItemsFromBuffer uses swapped, so the two methods move
		/// data in opposite directions.
		/// </summary>
		public virtual bool CopyItemArrays(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(ItemData.columnIds,Data.InputData.Styles.ClientIds,GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(ItemData.rowIds,Data.InputData.Styles.DialogSlots,GlobalContext);
			return result;
		}
		public virtual bool DrawSelectedItem(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint rect,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			slots=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)slots.__getDeepCopy(GlobalContext);
			rect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)rect.__getDeepCopy(GlobalContext);
			bool result=false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots innerSlots=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			// The outer region is drawn first, with AnchorX as both colours.
			colors.SecondaryColor=(this.AnchorX & 0xFFFFFFFFL);
			colors.PrimaryColor=(this.AnchorX & 0xFFFFFFFFL);
			Data.GlobalData.ChartMath.DrawRegionEdges(slots,0,look,colors,true,Data,Data.PaintBuffer,GlobalContext);
			// When content is hidden, only the outer frame is drawn.
			if(this.IsContentHidden)
			{
				return result;
			}
			// The inner region comes from rect and uses GetDropDownOffset colours while ItemData
			// is initialized, and AnchorX again otherwise.
			globals.Visuelembase.ShapeToRectangle(rect,innerSlots,GlobalContext);
			if(ItemData.isInitialized)
			{
				colors.SecondaryColor=(this.GetDropDownOffset(GlobalContext) & 0xFFFFFFFFL);
				colors.PrimaryColor=(this.GetDropDownOffset(GlobalContext) & 0xFFFFFFFFL);
			}
			else
			{
				colors.SecondaryColor=(this.AnchorX & 0xFFFFFFFFL);
				colors.PrimaryColor=(this.AnchorX & 0xFFFFFFFFL);
			}
			Data.GlobalData.ChartMath.DrawRegionEdges(innerSlots,0,look,colors,true,Data,Data.PaintBuffer,GlobalContext);
			return result;
		}
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase GetFirstChildElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase result=null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBase child=null;
			result=child;
			return result;
		}
		/// <summary>
		/// For example DropDownRect.Extra1 120, DropDownRect.Extra2 200 and ItemRect.Extra2 20 give
		/// the point (120, 180).
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint GetVisuHandle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			point.X=DropDownRect.Extra1;
			point.Y=(short)(DropDownRect.Extra2-ItemRect.Extra2);
			return point;
		}
		public virtual bool IsRefVisible(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement zoom=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			result=this.ShouldUpdateVisual(visuEvent,GlobalContext);
			return result;
		}
		/// <summary>
		/// When ItemData.isVisible is false the area lies directly below ItemRect, and otherwise
		/// directly above it, with height height in both cases; ItemRect Y 300, Extra2 20 and
		/// height 100 give Y 320 below or Y 200 above.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint GetDropDownRect(short height,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint result=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint rect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			if(!ItemData.isVisible)
			{
				rect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)ItemRect.__getDeepCopy(GlobalContext);
				rect.Y=(short)(rect.Y+rect.Extra2);
				rect.Extra2=height;
			}
			else
			{
				rect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)ItemRect.__getDeepCopy(GlobalContext);
				rect.Y=(short)(rect.Y-height);
				rect.Extra2=height;
			}
			result=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)rect.__getDeepCopy(GlobalContext);
			return result;
		}
		public virtual bool ShouldUpdateVisual(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			return result;
		}
		public override short GetElementStatus(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			short result=0;
			// The default answer is AccessNone.
			result=globals.Visuelembase.InfoCodeSet.AccessNone;
			if(globals.Visuelembase.InfoCodeSet.ToggleState==info.RequestedInfo)
			{
				// For a ToggleState request, Param1 receives Toggle.IsFocused converted with
				// BOOL_TO_DWORD and masked to 32 bits, and read access is reported.
				info.Param1=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(Toggle.IsFocused) & 0xFFFFFFFFL;
				result=globals.Visuelembase.InfoCodeSet.AccessRead;
			}
			else if(globals.Visuelembase.InfoCodeSet.yu==info.RequestedInfo)
			{
				// A yu request reports read access without writing any parameter.
				result=globals.Visuelembase.InfoCodeSet.AccessRead;
			}
			return result;
		}
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle CreateRegion(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			return rect;
		}
		public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		public virtual long ComputeFallbackResult(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState previousState,short[] slots,short primary,short secondary,short level,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long result=0L;
			return result;
		}
		public virtual void LayoutDropDownItem(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots,short size,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint rect,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			// slots is rebound to a copy, so the drawing routines below cannot alter the caller's
			// slots.
			slots=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)slots.__getDeepCopy(GlobalContext);
			// rect is filled in place from ItemRect, so the caller's object ends up holding the
			// arrow cell that DrawItemList also receives.
			rect.__MOVE(ItemRect,GlobalContext);
			// ItemRect X 10, Extra1 200 and Extra2 24 give X 186 with width 24, a square at the
			// right end; reversed with size 30 they give X 180 with width 30.
			if(IsReversed)
			{
				rect.X=(short)(rect.X+rect.Extra1-size);
				rect.Extra1=size;
			}
			else
			{
				rect.X=(short)(rect.X+rect.Extra1-rect.Extra2);
				rect.Extra1=rect.Extra2;
			}
			if(DisplayMode==0|DisplayMode==9|DisplayMode==10)
			{
				DrawComboItems(slots,rect,GlobalContext);
			}
			else if(DisplayMode==8)
			{
				DrawSelectedItem(slots,rect,GlobalContext);
			}
			else
			{
				globals.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(slots,ItemData.isInitialized,true,true,true,Data,DrawState,false,GlobalContext);
			}
			// The chevron step runs after every body routine, including mode 10, where
			// DrawItemList fills the cell instead.
			DrawItemList(rect,size,GlobalContext);
		}
		public virtual bool SelectVisualisation(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			return result;
		}
		public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle rect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			// The area starts from Position, and only mode 0 passes the negative amounts -1, -1,
			// -2, -2 to DeflateRegion before conversion to a rectangle.
			globals.Visuelembase.ShapeToRectangle(Position,slots,GlobalContext);
			if(DisplayMode==0)
			{
				globals.Visuelembase.DeflateRegion(slots,-1,-1,-2,-2,GlobalContext);
			}
			rect=globals.Visuelembase.RegionToRect(slots,GlobalContext);
			return rect;
		}
		/// <summary>
		/// Makes the same choice as GetDropDownRect but returns only Y: ItemRect.Y+offset when
		/// ItemData.isVisible is false and ItemRect.Y-height otherwise, so Y 300, offset 20 and
		/// height 100 give 320 or 200.
		/// </summary>
		public virtual short ComputeItemOffset(short height,short offset,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short result=0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint rect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			if(!ItemData.isVisible)
			{
				rect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)ItemRect.__getDeepCopy(GlobalContext);
				rect.Y=(short)(rect.Y+offset);
			}
			else
			{
				rect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)ItemRect.__getDeepCopy(GlobalContext);
				rect.Y=(short)(rect.Y-height);
			}
			result=rect.Y;
			return result;
		}
		public virtual bool CanShowDropDown(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			bool allowed=false;
			// & evaluates both checks and both must be true; each check is false whenever
			// IsMultitouchWithScrollbars returns true.
			allowed=this.CanCloseDropDown(GlobalContext)&this.IsDropDownAllowed(GlobalContext);
			result=allowed;
			return result;
		}
		public virtual bool EditVisibility(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementBatch batch,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			return result;
		}
		public virtual bool IsVisible(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			return result;
		}
		/// <summary>
		/// Marks state dirty and resets its Handle to 0, while the method itself returns false.
		/// </summary>
		public virtual bool MarkBoundsDirty(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			state.IsDirty=true;
			state.Handle=0L;
			return result;
		}
		public virtual bool SyncItemsFromBuffer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			bool result=false;
			short index=0;
			// The dialog entry to use is the one at PendingIndex.
			index=Data.InputData.Styles.PendingIndex;
			// Proceeds only when DialogIds is not the null object and PendingIndex is below
			// DialogCount; & evaluates both conditions.
			if(!(Data.InputData.Styles.DialogIds==globals.Visuelembase.Constants2.NullObject) & Data.InputData.Styles.DialogCount>index)
			{
				// The dialog id at PendingIndex is written into ClientIds at ActiveIndex before
				// the two array transfers with ItemData run.
				Data.InputData.Styles.ClientIds[(int)Data.InputData.Styles.ActiveIndex]=Data.InputData.Styles.DialogIds[(int)index];
				PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(Data.InputData.Styles.ClientIds,ItemData.columnIds,GlobalContext);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(Data.InputData.Styles.DialogSlots,ItemData.rowIds,GlobalContext);
			}
			else
			{
				// If no entry can be used, the method logs the message with FlagA and changes
				// nothing.
				globals.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(92,"VisuFbComboBoxInteger.HanldeOpen: The element id for the input position cannot be determined"),globals.Cmplog.EventFlags.FlagA,GlobalContext);
			}
			return result;
		}
		public override short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			short result=0;
			// The base answer is kept unless the request below matches.
			result=base.ElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(object)info,GlobalContext);
			// For yy or bbf requests with Param1 equal to 2, the answer becomes AccessRead.
			if(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(object)info).RequestedInfo == globals.Visuelembase.InfoCodeSet.yy | ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(object)info).RequestedInfo == globals.Visuelembase.InfoCodeSet.bbf)
			{
				if(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(object)info).Param1==2L)
				{
					this.IsVisible(GlobalContext);
					result=globals.Visuelembase.InfoCodeSet.AccessRead;
				}
			}
			return result;
		}
		public virtual bool DrawComboItems(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint rect,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals=(__GlobalContext)GlobalContext;
			slots=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)slots.__getDeepCopy(GlobalContext);
			rect=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)rect.__getDeepCopy(GlobalContext);
			bool result=false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots innerSlots=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues times=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			// The frame uses ArrowOffset as the primary colour and the white constant as the
			// secondary.
			colors.PrimaryColor=(this.ArrowOffset & 0xFFFFFFFFL);
			colors.SecondaryColor=(globals.Visuelembase.Constants2.ColorWhite & 0xFFFFFFFFL);
			// innerSlots starts as a copy of slots, so the frame is drawn around the whole cell
			// before innerSlots is narrowed to rect.
			innerSlots=(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)slots.__getDeepCopy(GlobalContext);
			// Modes 9 and 10 draw the frame, switch innerSlots to rect, shrink it by 2, 1, 1, 2 in
			// mode 10 only, and draw the content unless it is hidden.
			if(DisplayMode==9|DisplayMode==10)
			{
				Data.GlobalData.ChartMath.DrawElementFrame(innerSlots,1,look,colors,Data,Data.PaintBuffer,GlobalContext);
				globals.Visuelembase.ShapeToRectangle(rect,innerSlots,GlobalContext);
				if(DisplayMode==10)
				{
					globals.Visuelembase.DeflateRegion(innerSlots,2,1,1,2,GlobalContext);
				}
				if(IsContentHidden)
				{
					return result;
				}
				globals.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(innerSlots,ItemData.isInitialized,true,true,false,Data,DrawState,true,GlobalContext);
			}
			else
			{
				// Every other mode (mode 0 when called from LayoutDropDownItem) draws a selection
				// frame, then draws the content inside rect unless it is hidden.
				globals.Visuelembase.Commands.Drawer.DrawSelectionFrame(innerSlots,false,Data,colors,false,GlobalContext);
				if(!IsContentHidden)
				{
					globals.Visuelembase.ShapeToRectangle(rect,innerSlots,GlobalContext);
					globals.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(innerSlots,ItemData.isInitialized,true,false,true,Data,DrawState,false,GlobalContext);
				}
			}
			return result;
		}
		public virtual bool HasSelectionTooltip(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result=false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			result=false;
			return result;
		}
	}
}
