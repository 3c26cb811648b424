/*
 * Hosts a list of child visualisations in ChildElements and shows one of them at a time: the one
 * GetCurrentElementIndex picks by passing SelectedIndex through ScrollController.GetNext.
 * Per-client indices live in ClientData, where StartIndex holds the requested child and EndIndex
 * the child last switched in. GetUpdateRects compares EndIndex with the current element index and,
 * when they differ, carries out the switch with the needed invalidations, while ValueBinding can
 * drive the index from a numeric value. When DisplayMode is 3 or 4, Initialize creates a
 * TouchHandlingElement as LayoutHandler, and Update, SyncFrameLayout and ComputeVisibleArea keep
 * its scroll offsets, PlacementJob and the painted rectangle in step. Painting, hit testing, input
 * and element-info requests go to the current child, usually bracketed either by LayoutHandler
 * calls keyed by LayoutHandle or by RefreshRootRegion before and RefreshRootRegionFlags after.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
using System;

public class FrameVisualElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.InputElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2, 
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IFrameElementHandler, 
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IFrameElement2, 
	PELTELOR.ElreVia.VisuGenerated.IFrameElement, 
	PELTELOR.ElreVia.VisuGenerated.IFrameElementBase, 
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, 
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, 
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, 
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IActivator, 
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISubscriber, 
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, 
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IFlagSource, 
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IActivatable, 
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IStateQuery
{
	#pragma warning disable 0219
	#pragma warning disable 0162

		/// <summary>
		/// Per-client index record. StartIndex holds the child requested through SetVisuIndex and
		/// EndIndex the child GetUpdateRects last switched in. GetCurrentIndex and SetCurrentIndex
		/// only touch EndIndex while RegistrationId is not -1, the record is present and there is
		/// more than one child; otherwise they report 0 or do nothing.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.IndexedVisuElement ClientData;

		/// <summary>
		/// Raw selection. The child actually used is ScrollController.GetNext of this value, so
		/// code that needs the displayed child calls GetCurrentElementIndex instead of reading this
		/// field. SetSelectedIndex stores any value without a range check, which is why callers
		/// test the mapped index against ChildElements.Level before indexing.
		/// </summary>
		public short SelectedIndex;
		
		/// <summary>
		/// -1 means no client-specific registration. Initialize sets it to 0 once
		/// Commands.IsRunning is true, and UnregisterFrame hands it to Commands.Pump.Release and
		/// sets it back to -1. While it is -1, the index bookkeeping in GetCurrentIndex,
		/// SetCurrentIndex, SetVisuIndex, GetVisuIndex and ApplyVisuIndex is skipped.
		/// </summary>
		public int RegistrationId;
		/// <summary>
		/// Name under which RegisterFrame registered this frame, held in a 255-character string.
		/// UnregisterFrame removes that name from the frame manager and empties it, so an empty
		/// name means there is nothing left to remove. LogFrameError prints it in every message.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FrameName;
		/// <summary>
		/// Per-child scroll record addressed by the current element index. Update writes the
		/// horizontal and vertical positions read from LayoutHandler, sets Selected when the
		/// horizontal range is above 0 and sets Enabled when the vertical range is above 0.
		/// ComputeVisibleArea, GetPlacementSize, SyncLayoutToElements and SyncFrameLayout read
		/// these back, so each child keeps its own scroll position.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Job PlacementJob;
		
		/// <summary>
		/// Second registration id. Initialize claims it only in online mode, and UnregisterFrame
		/// releases it the same way as RegistrationId.
		/// </summary>
		public int SecondRegistrationId;

		/// <summary>
		/// Copy of SizeSource.Index that Initialize takes before a -1 or -2 there is replaced with
		/// the style scroll bar size. ClampScrollRange treats -2 as a request to skip its second,
		/// margin-aware pass unless both ranges are already positive.
		/// </summary>
		public short MarginSize;

		/// <summary>
		/// True only while ApplyFrameUpdate calls OpenElement for this frame. ComputeHitMask checks
		/// it, so a hit test reached during that call sets this frame as the focused element
		/// regardless of ShouldRedraw.
		/// </summary>
		public bool IsRefreshing;
		
		/// <summary>
		/// PaintElement recomputes this on each full paint, that is, whenever flag bit 4 is clear.
		/// It chooses between the redraw-only pass and the full child repaint.
		/// </summary>
		public bool NeedsRepaint;
		
		/// <summary>
		/// Latched copy of Animation.IsDirty taken in Update. SyncFrameLayout treats it like
		/// IsDirty and clears it, so a dirty state seen in Update still causes one layout pass even
		/// if IsDirty itself is false by then.
		/// </summary>
		public bool PendingRefresh;

		/// <summary>
		/// Scroll and touch handler of the frame. It stays null until Initialize runs in online
		/// mode and creates a TouchHandlingElement. Most methods test it and, when it is null, fall
		/// back to RefreshRootRegion and RefreshRootRegionFlags or skip the step.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IFrameRouter LayoutHandler;

		/// <summary>
		/// Handed to LayoutHandler through Initialize. Update and SyncFrameLayout copy the frame's
		/// surrounding rectangle into TopLeft and BottomRight. In online mode Update clears
		/// IsEnabled and, in LayoutMode 1 or 2, stores the scroll step in Index. Update also uses
		/// its width and height plus 1 as a lower bound for ViewSize.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.HandlerState FrameBounds;

		/// <summary>
		/// Segment handle returned by LayoutHandler.AddSegment in Initialize, -1 before that.
		/// PaintElement and ProcessText call TryGetValue and TryRead with it only when the handler
		/// exists and the handle is not -1.
		/// </summary>
		public short LayoutHandle;

		/// <summary>
		/// Content size handed to LayoutHandler.Initialize. Update refreshes it from the current
		/// child's size on each cycle in which IsEnabled is true.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ViewSize;

		/// <summary>
		/// Reference values for change detection. TryGetFlag compares Ticks, FirstValue and
		/// SecondValue with fresh checksums, and GetLayoutChecksum is built from Low and High.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementState ScrollState;
		
		public int ScrollIndex;

		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRectangleHandler ParentBinding;

		/// <summary>
		/// Written by SetActiveState. When ApplyVisuIndex is not asked to write the value, an
		/// ActiveState of 1 lets OnlineFlag decide whether the new index is written to
		/// ValueBinding.
		/// </summary>
		public short ActiveState;

		/// <summary>
		/// Read through GetOnlineFlag and written through SetOnlineFlag. Only ApplyVisuIndex
		/// consults it, and only when ActiveState is 1.
		/// </summary>
		public bool OnlineFlag;
		
		/// <summary>
		/// Maps SelectedIndex to the displayed child through GetNext. It also takes part in
		/// scrolling through Acquire, Unbind, Initialize, Process, Finish, GetVisible and
		/// MaskFlags. __MOVE replaces it with the result of the source's __getDeepCopy.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementController ScrollController;

		/// <summary>
		/// Item description that ApplyTo builds from Position: X as anchor, Y as start, Extra1 as
		/// delta and Extra2 as length, plus a mask of 1 or 8.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2 ChildTemplate;

		/// <summary>
		/// One-slot array passed to the items sink. ApplyTo refills slot 0 from
		/// ChildTemplate.__getDeepCopy on every call, so the sink sees the values just set.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IScalarAccessor[] Templates;

		/// <summary>
		/// Set by AttachVisualisation and never cleared there. While it is true, ComputeVisibleArea
		/// starts scrollY as true outside online mode, ApplyBounds wraps child rendering in the
		/// drawing-handler or NotifyInput and EndDrag calls, and HandleInput can reject mouse
		/// events outside the frame.
		/// </summary>
		public bool IsActive6;		
		/// <summary>
		/// Border handling. 0 leaves GetFrameRect as is and gives a scroll step of 0. 1 deflates
		/// the frame by half the line width on each side. 2 deflates it by 1 on two sides.
		/// GetScrollStep derives its result from this value and LineWidth.
		/// </summary>
		public short LayoutMode;		
		/// <summary>
		/// Display selector, 1 after __init. 3 and 4 make IsOnlineMode true. 2 enables horizontal
		/// scrolling in ComputeVisibleArea and overflow-aware invalidation in GetUpdateRects. 4
		/// also makes GetElementSize use the bounding rectangle of the child's elements and lets
		/// Update refresh the child an extra time. The test for 0 is passed to PaintFrameElement as
		/// fixedPosition.
		/// </summary>
		public short DisplayMode;		

		/// <summary>
		/// Index is the scroll bar size or margin used by ComputeHorizontalSpace,
		/// ComputeVerticalSpace and SyncFrameLayout. First and Second are optional bindings that
		/// Update keeps in two-way sync with the horizontal and vertical scroll positions.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementSelection SizeSource;
		
		/// <summary>
		/// Set by AttachVisualisation in online mode. PaintElement only asks ChartMath.DrawRegion
		/// about repainting while it is true.
		/// </summary>
		public bool IsCaptured;
		/// <summary>
		/// Scroll phase. HasScrollableChildren needs it to be non-zero, IsReady reports 1 and
		/// IsBusy reports 2. AttachVisualisation in online mode and a successful
		/// ScrollController.Acquire in Initialize set it to 0.
		/// </summary>
		public short ScrollPhase;
		/// <summary>
		/// Combined with HasScrollableChildren in IsScrollActive. Only __init and __MOVE assign it
		/// in this class.
		/// </summary>
		public bool IsScrollRequested;		
		/// <summary>
		/// Children. Level counts them, and valid indices run from 0 to Level-1. A Level above 1
		/// turns on per-client index tracking, frame registration by name and scrollable children.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCollection ChildElements;

		/// <summary>
		/// Optional numeric binding for the selected child. GetVisuIndex and RefreshContent convert
		/// its value with REAL_TO_INT and apply it when it is in range, and ApplyVisuIndex writes
		/// an index back as a float. Its presence keeps SetStaticState from reporting a static
		/// frame.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue ValueBinding;		
		/// <summary>
		/// Optional related frame. Its checksum enters GetUpdateCounter and TryGetFlag, and it is
		/// passed to LayoutHandler.SetClientData and to Visuelems.jkn in RefreshContent. Its
		/// presence keeps the frame from being static.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement OwnerFrame;
		/// <summary>
		/// Child index recorded after SetClientData or GetVisuIndex adopts StartIndex; -1 until
		/// then.
		/// </summary>
		public short PreviousIndex;
		
		public FrameVisualElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			: base(GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			// Activate calls __init, so all fields of this class are set up when construction
			// finishes. The two false arguments change nothing in Activate.
			Activate(false, false, GlobalContext);
		}

		/// <summary>
		/// Resets every field declared in this class after base.__init has run. It allocates fresh
		/// helper objects, so calling it again, as Activate does, drops any handler, bindings and
		/// child collection the frame had.
		/// </summary>
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
						this.ClientData = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.IndexedVisuElement(GlobalContext);
						
						this.SelectedIndex = ((short)(0));
						// -1 marks both registrations as not yet made. Initialize and
						// UnregisterFrame rely on this value.
						this.RegistrationId = -1;
						this.FrameName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
						this.PlacementJob = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Job(GlobalContext);
						this.SecondRegistrationId = -1;
						
						this.MarginSize = ((short)(0));

						this.IsRefreshing = ((bool)(false));
						
						this.NeedsRepaint = ((bool)(false));
						
						this.PendingRefresh = ((bool)(false));
						
						this.LayoutHandler = null;

						this.FrameBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.HandlerState(GlobalContext);
						
						// -1 until Initialize obtains a segment, which keeps PaintElement and
						// ProcessText on the fallback path.
						this.LayoutHandle = ((short)(-1));

						this.ViewSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);

						this.ScrollState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementState(GlobalContext);
						
						this.ScrollIndex = -1;

						this.ParentBinding = null;

						this.ActiveState = ((short)(0));

						this.OnlineFlag = ((bool)(false));
						
						this.ScrollController = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementController(GlobalContext);

						this.ChildTemplate = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2(GlobalContext);

						// Creates the one-slot Templates array and fills slot 0 from the empty
						// ChildTemplate, so the array has a value before ApplyTo first runs.
						this.Templates = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_31(new int[] { 1 }, GlobalContext);
						Templates[0] = ((visuelembase.ValueRecord2)ChildTemplate.__getDeepCopy(GlobalContext));

						this.IsActive6 = ((bool)(false));		
						this.LayoutMode = ((short)(0));		
						// Starts in DisplayMode 1, which is not online mode, so no LayoutHandler
						// is created unless the mode changes before Initialize.
						this.DisplayMode = ((short)(1));		

						this.SizeSource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementSelection(GlobalContext);
						
						this.IsCaptured = ((bool)(false));
						this.ScrollPhase = ((short)(0));
						this.IsScrollRequested = ((bool)(false));		
						this.ChildElements = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCollection(GlobalContext);
						
						this.ValueBinding = null;		
						this.OwnerFrame = null;
						
						// -1 before any index has been adopted.
						this.PreviousIndex = ((short)(-1));
			}

		/// <summary>
		/// Builds a copy by constructing a fresh frame, whose constructor already runs __init, and
		/// then letting __MOVE overwrite its fields from this one.
		/// </summary>
		public override System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			
			FrameVisualElement __insSource = new FrameVisualElement(GlobalContext);
			__insSource.__MOVE(this, GlobalContext);
			return __insSource;
		}

		/// <summary>
		/// Copies state from another frame of this type. Value fields and several references are
		/// assigned directly, so for reference types the copy and the source refer to the same
		/// object. Fields read through __getDeepCopy get the objects that method returns. FrameName
		/// and Templates are copied into the objects this instance already owns. A source of
		/// another type makes the cast throw InvalidCastException.
		/// </summary>
		public override void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			FrameVisualElement source = (FrameVisualElement) obj;
			
			Data = source.Data;
			Visualisation = source.Visualisation;
			Owner = source.Owner;
			Toggle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) source.Toggle.__getDeepCopy(GlobalContext));
			StaticStateSet = source.StaticStateSet;
			IsEnabled = source.IsEnabled;
			LineWidth = source.LineWidth;
			LastIndex = source.LastIndex;
			Position = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) source.Position.__getDeepCopy(GlobalContext));
			Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) source.Bounds.__getDeepCopy(GlobalContext));
			this.Pressed = source.Pressed;
			Owner2 = source.Owner2;
			
			this.ClientData = source.ClientData;
			
			this.SelectedIndex = source.SelectedIndex;
			
			this.RegistrationId = source.RegistrationId;
			this.FrameName.__MOVE(source.FrameName);
			this.PlacementJob = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Job) source.PlacementJob.__getDeepCopy(GlobalContext));
			
			this.SecondRegistrationId = source.SecondRegistrationId;
			
			this.MarginSize = source.MarginSize;
			
			this.IsRefreshing = source.IsRefreshing;
			
			this.NeedsRepaint = source.NeedsRepaint;
			
			this.PendingRefresh = source.PendingRefresh;
			
			this.LayoutHandler = source.LayoutHandler;
			
			this.FrameBounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.HandlerState) source.FrameBounds.__getDeepCopy(GlobalContext));
			
			this.LayoutHandle = source.LayoutHandle;
			
			this.ViewSize = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) source.ViewSize.__getDeepCopy(GlobalContext));
			
			this.ScrollState = source.ScrollState;
			
			this.ScrollIndex = source.ScrollIndex;
			
			this.ParentBinding = source.ParentBinding;
			
			this.ActiveState = source.ActiveState;
			
			this.OnlineFlag = source.OnlineFlag;
			
			this.ScrollController = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementController) source.ScrollController.__getDeepCopy(GlobalContext));
			
			this.ChildTemplate = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2) source.ChildTemplate.__getDeepCopy(GlobalContext));
			
			// Copies element by element into this frame's existing Templates array instead of
			// replacing the array.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Templates, Templates, GlobalContext);
			
			this.IsActive6 = source.IsActive6;		
			
			this.LayoutMode = source.LayoutMode;		
			
			this.DisplayMode = source.DisplayMode;		
			
			this.SizeSource = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementSelection) source.SizeSource.__getDeepCopy(GlobalContext));
			
			this.IsCaptured = source.IsCaptured;
			
			this.ScrollPhase = source.ScrollPhase;
			
			this.IsScrollRequested = source.IsScrollRequested;
			
			this.ChildElements = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCollection) source.ChildElements.__getDeepCopy(GlobalContext));
			
			this.ValueBinding = source.ValueBinding;		
			
			this.OwnerFrame = source.OwnerFrame;
			
			this.PreviousIndex = source.PreviousIndex;
		}

		/// <summary>
		/// Re-runs __init, so calling it on a live frame resets all of this class's fields. The
		/// result is false whatever the arguments.
		/// </summary>
		public override bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool __result = false;
			
			return __result;
		}

		/// <summary>
		/// A missing client gets -1 in both outputs and a false result. Otherwise both outputs get
		/// the result of GetVisuIndex, which can itself apply a ValueBinding change and update
		/// SelectedIndex and PreviousIndex, and the method returns true.
		/// </summary>
		public virtual bool ResolveVisuIndices(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper first, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
	
    	__result= false;
    	if ((Object)clientData == __globalContext.Visuelembase.Constants2.NullObject) {
    		first.value = ((short)-1);
    		second.value = ((short)-1);
    		return __result;
    	} // if
    	first.value = GetVisuIndex(clientData, GlobalContext);
    	second.value = first.value;
    	__result = true;
    	return __result;
		}

		/// <summary>
		/// Switches on scroll-related state. In online mode it sets IsActive6 and IsCaptured and
		/// resets ScrollPhase to 0. Otherwise it sets IsActive6 once IsScrollActive reports true.
		/// It never clears either flag and always returns false.
		/// </summary>
		public override bool AttachVisualisation(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;
		
			if (IsOnlineMode(GlobalContext)) {
				IsActive6 = true;
				IsCaptured = true;
				ScrollPhase = ((short)0);
			} else 
			if (!IsActive6 && (IsScrollActive(GlobalContext))) {
				IsActive6 = true;
			}; // if
  		return __result;
		}

		/// <summary>
		/// Reports whether the scroll phase is 1. Every other phase, including 0 after __init,
		/// gives false.
		/// </summary>
		public virtual bool IsReady(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;
	if (ScrollPhase == 1) {
		__result = true;
	}; // if
	return __result;
		}

		/// <summary>
		/// Returns false for every name.
		/// </summary>
		public virtual bool CheckElementName(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString name, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;
			
			return __result;
		}

		/// <summary>
		/// First half of the bracket used around child calls; RefreshRootRegion passes ChartMath as
		/// renderer. It takes the frame rectangle. In online mode with a paint buffer it maps the
		/// rectangle through renderer.CloneBounds, optionally adds it to the area for a later
		/// partial repaint, and opens a clip. ComputeVisibleArea then fills in the child size and
		/// scroll flags and may shift the rectangle by the scroll position. If the current child
		/// index is valid, PaintFrameElement is called with indexed set to true. RefreshRegion is
		/// the matching second half.
		/// </summary>
		public virtual bool UpdateRegion(bool invalidate, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
	PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle recVirt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
	PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sizeVirt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
	
	bool enable = false;
	bool xCenter = false;
	PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle surroundingRec = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget pCb = null;
	
    // recVirt starts as the unshifted frame rectangle. ComputeVisibleArea may move its top-left
    // corner by the scroll offsets before it reaches PaintFrameElement.
    CopySurroundingRect(recVirt, GlobalContext);
    pCb=Data.PaintBuffer;
    // Without a paint buffer, or outside online mode, no clip is opened, but the visible area is
    // still computed and passed on.
    if ((! ((Object)pCb == __globalContext.Visuelembase.Constants2.NullObject)) && (((IsOnlineMode(GlobalContext))))) {
    	surroundingRec = renderer.CloneBounds(recVirt, GlobalContext);
    	if (invalidate) {
    		/* Add the visu-area to the area which will be partially repainted later */
    		pCb.of(surroundingRec, GlobalContext);
    	} // if
    	renderer.OpenRendererClip(surroundingRec, GlobalContext);
    } // if
    PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper enableVirt = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
    PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper xCenterVirt = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
    bool movable = ComputeVisibleArea(pCb, recVirt, enableVirt, xCenterVirt, sizeVirt, GlobalContext);
    enable = enableVirt.value;
    xCenter = xCenterVirt.value;
	// ComputeVisibleArea returns false when the current child index is out of range, and then
	// nothing reaches the renderer. Without invalidate the vertical flag is dropped. For example,
	// with DisplayMode 2, IsActive6 true and invalidate false, ComputeVisibleArea returns true for
	// both flags, and PaintFrameElement receives true and false.
	if (movable) {
		if (! invalidate) {
			xCenter = false;
		} // if
		PaintFrameElement(true, enable, xCenter, this.DisplayMode == 0, pCb, renderer, sizeVirt, recVirt, GlobalContext);
    } // if
    
		return __result;
	}

	/// <summary>
	/// Returns true when the scroll state has changed. ScrollState.IsLocked counts first. Then come
	/// a LayoutHandler timestamp differing from Ticks, GetLayoutChecksum differing from FirstValue,
	/// and the OwnerFrame checksum differing from SecondValue; checking stops at the first hit. The
	/// flag output receives IsLocked whenever ScrollState is present. Nothing stored in ScrollState
	/// is updated here, and without ScrollState the result is false.
	/// </summary>
	public virtual bool TryGetFlag(PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper flag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
		
		bool __result = false;
	long cs = 0;
	
	if (!((Object)ScrollState == __globalContext.Visuelembase.Constants2.NullObject)) {
		__result = this.ScrollState.IsLocked;
		flag.value = this.ScrollState.IsLocked;
		if (((Object)LayoutHandler != __globalContext.Visuelembase.Constants2.NullObject) && (! __result)) {
			// Masking with 4294967295 keeps the low 32 bits before comparing, as all checksum
			// arithmetic in this class does.
			cs = LayoutHandler.GetTimestamp(GlobalContext)&4294967295L;
			__result = cs != this.ScrollState.Ticks;
		} // if
		
		if (! __result) {
			cs = GetLayoutChecksum(GlobalContext)&4294967295L;
			__result = cs != this.ScrollState.FirstValue;
		} // if
		if ((! __result) && ((Object)OwnerFrame != __globalContext.Visuelembase.Constants2.NullObject)) {
			cs = OwnerFrame.GetChecksum(GlobalContext)&4294967295L;
			__result = cs != this.ScrollState.SecondValue;
		}; // if
	} // if
	
    return __result;
		}

		/// <summary>
		/// Sends a visibility request with Recursive set and Param1 1 for visible or 2 for hidden.
		/// With recursive true, the request goes through GetChildrenInfo to every element of the
		/// current child, and the index argument is not used. Otherwise it goes to the child at
		/// index. The result is 0 in both cases.
		/// </summary>
		public virtual short SetElementVisibility(short index, bool visible, bool recursive, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			short __result = 0;

		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo ni = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
		
		ni.Recursive = true;
		if (visible) {
		   ni.Param1 = 1;
		} else {
		   ni.Param1 = 2;
		} // if
		if (recursive) {
		   ni.RequestedInfo = __globalContext.Visuelembase.InfoCodeSet.bbf;
		   GetChildrenInfo(ni, GlobalContext);
		} else {
		   // The index must lie in 0 to Level-1. The callers in this class pass GetCurrentIndex or
		   // GetCurrentElementIndex.
		   ni.RequestedInfo = __globalContext.Visuelembase.InfoCodeSet.yy;
		   ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[index]).ElementInfo(
		   	(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)ni, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
		} // if
  		return __result;
		}

		/// <summary>
		/// Forwards Destruct to each child in index order and returns false. It does not release
		/// registrations or the frame name; UnregisterFrame does that.
		/// </summary>
		public override bool Destruct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;
	short i=0;
	
	for(i=0; i<=( ChildElements.Level-1); i++) {
		((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[i]).Destruct(
			(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
	} // for
	return __result;
		}

		/// <summary>
		/// Paints the frame through its current child according to flag bits. With bit 4 set it
		/// only forwards the flags to the child inside the enter and leave bracket, then returns.
		/// Otherwise it decides NeedsRepaint, saves the render location and sets DrawPixel (1 for a
		/// redraw-only call). It then runs up to three child paints: a redraw-only pass, a
		/// background pass with a fixed flag value, and a normal pass for bit 2. Example: flags
		/// 65538 (bits 65536 and 2) with NeedsRepaint false paints the child twice with 65538,
		/// unless IsPaintBackgroundAlways adds the background pass.
		/// </summary>
		public virtual bool PaintElement(long flags, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
	bool redraw = false;
	bool isRedraw = false;
	short oldInvMask = 0;
	long nbUpdate = 0;
	bool hasBackGroundUpd = false;
	
	isRedraw = false;
	redraw = false;

	// Bit 65536 marks a redraw-only call. isRedraw together with NeedsRepaint selects the first
	// paint pass and the DrawPixel value.
	if ((flags&65536L) == 65536L) {
		isRedraw = true;
	} // if
	// Bit 2 requests the normal child paint at the end.
	if ((flags&2L) == 2L) {
		redraw = true;
	} // if

	if ((flags&4L) == 4L) {
		// The LayoutHandler path needs both the handler and a segment handle. The handler receives
		// flags through a wrapper, and whatever value comes back is what the child is painted
		// with.
		if (!((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject) & (LayoutHandle != -1)) {
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flagsVirt = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(flags);
			LayoutHandler.TryGetValue(LayoutHandle, flagsVirt, GlobalContext);
			flags = flagsVirt.value;
		} else {
			RefreshRootRegion(true, GlobalContext);
		} // if
		
		// Only the presence of the Elements array is tested here, so the current element index has
		// to be in range whenever bit 4 is set.
		if (! (((Object)ChildElements.Elements == __globalContext.Visuelembase.Constants2.NullObject))) {
			((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)]).Paint(flags, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
		} // if
		
		if (!((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject) & (LayoutHandle != -1)) {
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flagsVirt = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(flags);
			LayoutHandler.TryRead(LayoutHandle, flagsVirt, GlobalContext);
			flags = flagsVirt.value;
		} else {
			RefreshRootRegionFlags(true, GlobalContext);
		} // if

		return __result;
	} // if
	// NeedsRepaint is reset on every full paint and set again below from the capture state, the
	// dirty region or flag bit 8.
	NeedsRepaint = false;

	// DrawRegion is only asked while IsCaptured is true. When it reports nothing, kpr together
	// with online mode can still force a repaint.
	if ((IsCaptured) && (((Data.GlobalData.ChartMath.DrawRegion(Bounds, Data, GlobalContext)) || ((__globalContext.Visuelembase.kpr(Data, GlobalContext)) && (IsOnlineMode(GlobalContext)))))) {
		NeedsRepaint = true;
	} // if
	// Bit 8 forces a repaint unless bit 65536 is also set. In that case the call ends before the
	// render location is touched.
	if ((flags&8L) == 8L) {
		if ((flags&65536L) == 65536L) {
			return __result;
		} // if
		NeedsRepaint = true;
	} // if
	
		// The current render location is saved so the DrawPixel change below can be undone at the
		// end.
		oldInvMask = Data.GlobalData.ChartMath.GetRenderLocation(GlobalContext);
		if (isRedraw & (! NeedsRepaint)) {
			Data.GlobalData.ChartMath.DrawPixel(1, Data, GlobalContext);
		} else {
			Data.GlobalData.ChartMath.DrawPixel(0, Data, GlobalContext);
		} // if
		
		if (!((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject) & (LayoutHandle != -1)) {
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flagsVirt = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(flags);
			LayoutHandler.TryGetValue(LayoutHandle, flagsVirt, GlobalContext);
			flags = flagsVirt.value;
		} else {
			RefreshRootRegion(true, GlobalContext);
		} // if
		
		// Redraw-only pass. It runs when bit 65536 is set and no repaint is needed, and clears the
		// ChartMath buffers before any later pass.
		if (isRedraw &! NeedsRepaint) {
			((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)]).Paint(flags, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			Data.GlobalData.ChartMath.ClearBuffers(GlobalContext);
		} // if
		
		hasBackGroundUpd = __globalContext.Visuelembase.IsPaintBackgroundAlways(flags, GlobalContext);
		// Background pass. It runs for a needed repaint on a bit-2 call, or whenever
		// IsPaintBackgroundAlways reports true for these flags. It passes the fixed value 458760
		// instead of the incoming flags.
		if ((redraw & NeedsRepaint) | hasBackGroundUpd) {
			((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)]).Paint(458760L, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			Data.GlobalData.ChartMath.ClearBuffers(GlobalContext);
		} // if

		if (redraw) {
			if (NeedsRepaint) {
				// When a repaint is needed, bit 8 is added before masking to 32 bits. For example,
				// flags 2 becomes 10; without a repaint it stays 2.
				nbUpdate = ((flags | 8L) & 4294967295L);
			} else {
				nbUpdate = flags&4294967295L;
			} // if

			((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)]).Paint(nbUpdate, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
		} // if
		
		// Leave half of the bracket, chosen the same way as the enter half above. Each TryGetValue
		// is thus paired with TryRead, and each RefreshRootRegion with RefreshRootRegionFlags.
		if (!((Object)LayoutHandler== __globalContext.Visuelembase.Constants2.NullObject) & (LayoutHandle != -1)) {
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flagsVirt = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(flags);
			LayoutHandler.TryRead(LayoutHandle, flagsVirt, GlobalContext);
			flags = flagsVirt.value;
		} else {
			RefreshRootRegionFlags(true, GlobalContext);
		} // if

		// Restores the render location saved before the paints, whatever value DrawPixel was
		// given.
		Data.GlobalData.ChartMath.DrawPixel(oldInvMask, Data, GlobalContext);

  		return __result;
	}

	/// <summary>
	/// Hands the observer to LayoutHandler.SetOwner. It does nothing when there is no handler, as
	/// before Initialize or after an Initialize outside online mode.
	/// </summary>
	public virtual void Subscribe(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IObserver observer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
		
		if (! ((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject)) {
			LayoutHandler.SetOwner(observer, GlobalContext);
		} // if
	}

	/// <summary>
	/// Reports the number of children, ChildElements.Level.
	/// </summary>
	public virtual short __getVisualizationCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		short __result = 0;
		
		short __n0 = 0;
		
		__n0 = ChildElements.Level;
		
		__result = __n0;
		return __result;
	}

	/// <summary>
	/// Applies new client data in a fixed order. The base class processes it first. A registered
	/// frame then resets ClientData once through RegisterClientData, starts the scroll controller
	/// when scrolling is active, and adopts StartIndex as SelectedIndex and PreviousIndex. The
	/// scroll controller processes the selection. The current child, and if different the child at
	/// EndIndex, receive this frame's Data rather than the clientData argument. ForwardClientData
	/// finally passes the client data on to LayoutHandler.
	/// </summary>
	public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
		
		bool __result = false;
	
		// ins holds the ClientData reference taken before the base call. The StartIndex adoption
		// below reads it.
		IndexedVisuElement ins=ClientData;

	base.SetClientData((visuelembase.ClientData2)clientData, GlobalContext);
		
	// RegisterClientData only resets the record on its first call, because it marks the record
	// hidden. Later calls keep the stored indices.
	if (RegistrationId != -1) {
		RegisterClientData(ClientData, GlobalContext);
	} // if

	if (RegistrationId != -1) {
		if (this.IsScrollActive(GlobalContext)) {
			this.ScrollController.Initialize(this.Data, this.ChildElements, this.ScrollState, this.ScrollPhase, GlobalContext);
		} // if
		
		if ((Object)ins != __globalContext.Visuelembase.Constants2.NullObject) {
			// StartIndex becomes the selection. PreviousIndex gets the raw SelectedIndex here,
			// while GetVisuIndex stores the mapped index instead.
			SetSelectedIndex(ins.StartIndex, GlobalContext);
			PreviousIndex = SelectedIndex;
		} // if
		
	} // if
	
	if (this.IsScrollActive(GlobalContext)) {
		this.ScrollController.Process(this.SelectedIndex, GlobalContext);
	} // if

	if ((GetCurrentElementIndex(GlobalContext) >= 0) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level)) {
		((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)]).SetClientData((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)Data, GlobalContext);
		// The second child is the one at EndIndex. It also gets the data when EndIndex differs
		// from SelectedIndex and is a valid index.
		if ((GetCurrentIndex(GlobalContext) != SelectedIndex) && (GetCurrentIndex(GlobalContext) >= 0) && (GetCurrentIndex(GlobalContext) < ChildElements.Level)) {
			((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentIndex(GlobalContext)]).SetClientData((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)Data, GlobalContext);
		} // if
	} // if
	
	ForwardClientData((visuelembase.ClientData2)clientData, GlobalContext);
	return __result;
		}

		/// <summary>
		/// Registers touch items for the frame. With a LayoutHandler, the sink becomes its
		/// callback. Otherwise, when touch handling is not disabled for this element and there are
		/// scrollable children, ChildTemplate is filled from Position with mask 1 for active
		/// scrolling or 8 otherwise. The sink then gets the one-item Templates array.
		/// </summary>
		public virtual void ApplyTo(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsSink sink, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			if (! ((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject)) {
				LayoutHandler.SetCallback(sink, GlobalContext);
			} else {
				if ((! (__globalContext.Visuelembase.IsTouchHandlingDisabled(this, GlobalContext))) && (((HasScrollableChildren(GlobalContext))))) {
					if (IsScrollActive(GlobalContext)) {
						ChildTemplate.SetMask(1, GlobalContext);
					} else {
						ChildTemplate.SetMask(8, GlobalContext);
					} // if
					
					ChildTemplate.SetAnchor(Position.X, GlobalContext);
					ChildTemplate.SetStart(Position.Y, GlobalContext);
					ChildTemplate.SetDelta(Position.Extra1, GlobalContext);
					ChildTemplate.SetLength(Position.Extra2, GlobalContext);
					// Slot 0 is refilled on every call, so the sink sees the values just set
					// rather than an earlier state.
					Templates[0] = ((visuelembase.ValueRecord2)ChildTemplate.__getDeepCopy(GlobalContext));
					
					sink.SetItems(Templates, 1, GlobalContext);
				} // if
			} // if
		}

		/// <summary>
		/// Refreshes the client frame through Visuelembase with a null second argument, then
		/// re-applies the animation state through ApplyFrameUpdate. GetUpdateRects calls it after
		/// switching children.
		/// </summary>
		public virtual void RefreshFrame(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			__globalContext.Visuelembase.RefreshClientFrame(Data, null, GlobalContext);
			ApplyFrameUpdate(GlobalContext);
		}

		/// <summary>
		/// Returns false. HandleInput calls it with true before and false after passing input to a
		/// child.
		/// </summary>
		public virtual bool SetInputScope(bool enter, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState state, bool component, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;
	
			return __result;
		}

		/// <summary>
		/// Frame rectangle without conversion to absolute coordinates, deflated per LayoutMode as
		/// GetFrameRect does.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetSurroundingRectangle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle __result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
	
		__result = GetFrameRect(false, GlobalContext);
    	return __result;
		}

		public virtual void SetPosition(short x, short y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		/// <summary>
		/// Scrolling is active only when there are scrollable children and IsScrollRequested is
		/// true.
		/// </summary>
		public virtual bool IsScrollActive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;
			
			bool __n0 = ((bool)(false));
			
			__n0 = (((HasScrollableChildren(GlobalContext))) && (IsScrollRequested));
			__result = __n0;
			return __result;
		}

		/// <summary>
		/// Re-opens the element recorded in Data.InputData.Animation after a frame refresh. A
		/// snapshot of the animation state is taken first; if it names no element, nothing happens.
		/// Otherwise OpenElement runs with IsRefreshing set. When the animation still points at
		/// this frame, the secondary slots of the snapshot and of the current state are compared
		/// from 0 up to Level inclusive. The snapshot then replaces the current state, and
		/// ItemHolder.Activate runs only if every compared slot matched.
		/// </summary>
		public virtual void ApplyFrameUpdate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState now = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState(GlobalContext);
			short i=0;
			bool eq=false;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC th=null;
			
			now = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState)Data.InputData.Animation.__getDeepCopy(GlobalContext));
			if (__globalContext.Visuelembase.StateHasNoElement(now, GlobalContext)) {
				// Do nothing at the moment, so my own state will not be changed
			} else {
				IsRefreshing = true;
				__globalContext.Visuelembase.Commands.ItemHolder.OpenElement(Data, this, GlobalContext);
				// Path compare
				th = this;
				// If the animation does not point at this frame, eq keeps its initial false and no
				// activation follows.
				if ((Object)Data.InputData.Animation.Element == (Object)(th)) {
					i = 0;
					// Example: with Level 1 and snapshot slots 3 and 5, current slots 3 and 5 give
					// eq true, while 3 and 6 give false. A -1 in the snapshot stops the loop with
					// eq false.
					while (i <= Data.InputData.Animation.Level) {
						if (now.SecondarySlots[i] == -1) {
							eq = false;
							break;
						} // if
						eq = now.SecondarySlots[i] == Data.InputData.Animation.SecondarySlots[i];
						if (! eq) {
							break;
						} // if
						i = (short)(i + 1);
					} // while
				} // if
				IsRefreshing = false;
				// Data.InputData.Animation is set back to a copy of the snapshot taken before
				// OpenElement. The comparison above is the only use made of the state OpenElement
				// left.
				Data.InputData.Animation = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState)now.__getDeepCopy(GlobalContext));
				
				if (eq) {
					__globalContext.Visuelembase.Commands.ItemHolder.Activate(Data, GlobalContext);
				} // if
			} // if
		}

		/// <summary>
		/// Encodes the toggle state into Param1: bit 1 for IsFocused and bit 0 for IsEnabled. Both
		/// set gives 3, only IsEnabled gives 1. Answers AccessRead.
		/// </summary>
		public virtual short FillElementFlags(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			short __result = 0;
	info.Param1 = 0;
	
	if (Toggle.IsFocused) {
		info.Param1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__BitAccess.setBit(info.Param1, 1, 1); 
	} // if

	if (Toggle.IsEnabled) {
		info.Param1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__BitAccess.setBit(info.Param1, 0, 1); 
	} // if

	__result = __globalContext.Visuelembase.InfoCodeSet.AccessRead;
	
	return __result;
		}

		/// <summary>
		/// Dispatches an element-info request on RequestedInfo. A zd request first calls
		/// AttachVisualisation and is then also handled as a position request further down. Codes
		/// with their own handler return that handler's result. The cwe and dly requests go to the
		/// current child and answer AccessRead only when its index is valid. Unknown codes answer
		/// AccessNone.
		/// </summary>
		public override short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			short __result = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementInfoProvider2 vepExt=Owner2;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget pCb=null;
	
    		__result = __globalContext.Visuelembase.InfoCodeSet.AccessNone;
    		// This check stands apart from the chain below, so zd both attaches the visualisation
    		// and reaches its own branch.
    		if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.zd) {
    			AttachVisualisation(Visualisation, GlobalContext);
    		} // if
 
	if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.zb) {
		
		// LastIndex is taken from Param1 through DWORD_TO_DINT. HandleInput and ShouldRedraw use
		// it and treat negative values as no index.
		LastIndex = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DINT(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).Param1);
		__result = __globalContext.Visuelembase.InfoCodeSet.AccessRead;
	} else 
	if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.yu) {
		__result = GetMaxChildValue((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info, GlobalContext);
	} else 
	if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.yv) {
		__result = RegisterFrame((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info, GlobalContext);
	} else 
	if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.yw) {
		__result = GetSimpleElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info, GlobalContext);
	} else 
	if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.yx) {
		__result = FillElementFlags((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info, GlobalContext);
	} else 
	if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.yy) {
		__result = GetChildElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info, GlobalContext);
	} else 
	if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.bbf) {
		__result = GetChildrenInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info, GlobalContext);
	}
	else if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.za) {

		// LastIndex travels through a wrapper so HandleElementInfo can change it. The new value is
		// written back after the call.
		PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lastIndexVirt=new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(LastIndex);
		
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint positionVirt=Position;
		
		__result = __globalContext.Visuelembase.HandleElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info,
										     Toggle.IsEnabled,
										     Toggle.IsFocused,
										     vepExt,
										     this,
										     lastIndexVirt,
										     positionVirt,
									     GlobalContext);
		LastIndex = lastIndexVirt.value;
	}
	else
	if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.zd) {
		
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint positionVirt=Position;
		
		__result = __globalContext.Visuelembase.HandlePositionRequest(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info), positionVirt, GlobalContext);
	} // if
	else
	if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.ToggleState) {
    		((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).Param1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(Toggle.IsFocused)&4294967295L;
    		__result = __globalContext.Visuelembase.InfoCodeSet.AccessRead;
    	} 
    else if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.cwe) {
		
		// The child request is wrapped in RefreshRootRegion and RefreshRootRegionFlags without
		// invalidation, unlike the dly request below.
		if ((GetCurrentElementIndex(GlobalContext) >= 0) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level)) {
			pCb=Data.PaintBuffer;
			RefreshRootRegion(false, GlobalContext);
			((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)]).ElementInfo((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)info, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			RefreshRootRegionFlags(false, GlobalContext);
			
			__result = __globalContext.Visuelembase.InfoCodeSet.AccessRead;
		}; // if
	} 
	else if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo == __globalContext.Visuelembase.InfoCodeSet.dly) {
		
		if ((GetCurrentElementIndex(GlobalContext) >= 0) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level)) {
			((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)]).ElementInfo((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)info, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			
			__result = __globalContext.Visuelembase.InfoCodeSet.AccessRead;
		} // if
	} // if
	
		return __result;
	}

	/// <summary>
	/// Answers a yu request with 1 plus the largest Param1 reported by any child that answers
	/// AccessRead. The request is passed down only when info.Recursive is set; otherwise Param1
	/// becomes 1. Example: children reporting 2 and 4 give 5, and no children give 1.
	/// </summary>
	public virtual short GetMaxChildValue(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
		
		short __result = 0;
	
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo subNd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
	short i=0;
	long curTime=0;

	info.Param1 = 1;
	if (info.Recursive) {
		subNd.Prepare(false, false, GlobalContext);
		subNd.RequestedInfo = __globalContext.Visuelembase.InfoCodeSet.yu;
		subNd.Recursive = true;

		for (i=0; i<=(ChildElements.Level-1); i++) {
			// Param1 is cleared before each child, so a child that does not write it contributes
			// 0.
			subNd.Param1 = 0;
			if (((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[i]).ElementInfo((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo) subNd, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)== __globalContext.Visuelembase.InfoCodeSet.AccessRead) {
				curTime = System.Math.Max(curTime, subNd.Param1)&4294967295L;
			} // if
		} // for
	} // if
	
	info.Param1 = (info.Param1+curTime)&4294967295L;
	
	__result = __globalContext.Visuelembase.InfoCodeSet.AccessRead;
	return __result;
		}

		/// <summary>
		/// Returns LayoutHandler.GetChild, or null when there is no handler.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementView GetView(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementView __result = null;
	if (! ((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject)) {
		__result = LayoutHandler.GetChild(GlobalContext);
	} // if
	
		return __result;
		}

		/// <summary>
		/// Scroll position of the current child converted with REAL_TO_INT, taken from PlacementJob
		/// when it reports ready for that index. Otherwise the freshly created point is returned
		/// unchanged.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint GetPlacementSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint __result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		
    if (this.PlacementJob.IsReady(this.GetCurrentElementIndex(GlobalContext), GlobalContext)) {
		    __result.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)PlacementJob.GetHorizontal(this.GetCurrentElementIndex(GlobalContext), GlobalContext)));
		    __result.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)PlacementJob.GetVertical(this.GetCurrentElementIndex(GlobalContext), GlobalContext)));
    } // if
    return __result;
		}

		/// <summary>
		/// Releases what Initialize and RegisterFrame took, unless called from copy code. The frame
		/// name is removed from the frame manager and emptied even when no manager is found, and a
		/// failed removal is logged with its result code. Each registration id is released and set
		/// to -1. Because every step first checks its own marker, a second call finds nothing left
		/// to release.
		/// </summary>
		public virtual bool UnregisterFrame(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IFrameManager reg=null;
		short erg=0;
	
			if (! inCopyCode) {
				// An empty FrameName means RegisterFrame never stored a name or it was already
				// removed.
				if (! __globalContext.Stringutils.IsTextEmpty(FrameName.value, GlobalContext)) {
					reg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuManager) __globalContext.Visuelembase.Commands.Port).GetFrameState(GlobalContext);
					if (! ((Object)reg == __globalContext.Visuelembase.Constants2.NullObject)) {
						erg = reg.RemoveElement(FrameName, GlobalContext);
						if (erg != __globalContext.Visuelembase.VisuResultCodes.Success) {
							LogFrameError(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(40, "Unregistering the frame failed, reason: "), erg, GlobalContext);
						} // if
					} // if
					FrameName.__MOVE(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255, ""));
				} // if
				if (RegistrationId != -1) {
					__globalContext.Visuelembase.Commands.Pump.Release(RegistrationId, GlobalContext);
					RegistrationId = -1;
				} // if
				if (SecondRegistrationId != -1) {
					__globalContext.Visuelembase.Commands.Pump.Release(SecondRegistrationId, GlobalContext);
					SecondRegistrationId = -1;
				} // if
				
			} // if
			return __result;
		}

		/// <summary>
		/// Hit-testing step of focus navigation. The action decides between setIndices, which makes
		/// this frame the focused element, and setPath, which descends into the current child.
		/// StatusNine matches elementId against path[level] and descends unless the next path entry
		/// is NoIndex or the level is the last. StatusSixteen remounts the frame when the owner
		/// calls and descends otherwise. Any other action focuses the frame when the states differ
		/// and ShouldRedraw agrees. The result starts as LevelOne and is replaced by
		/// FindNearestElement and then by SetFocusedElement when those run.
		/// </summary>
		public override long ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState current, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState target, long action, long mode, short[] path, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC caller, short elementIndex, short elementId, short level, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			long __result = 0;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elem=null;
		short[] id=null;
		short elemCnt=0;
		bool setIndices = false;
		bool setPath = false;

		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IArrayProvider rEp=null;

		short[] resList=null;
		short resCount=0;
   
    __result = __globalContext.Visuelembase.Constants.LevelOne&4294967295L;
    if (action == __globalContext.Visuelembase.Constants.StatusNine) {
    		// Example: at level 2, with path[2] equal to elementId and path[3] equal to NoIndex,
    		// the frame itself is the target and setIndices stays true. Any other path[3] sends
    		// the search into the child. A different path[level] sets neither flag.
    		if (path[level] == elementId) {
    			setIndices = true;
    			if (level < __globalContext.Visuelembase.Constants.MaxIndex) {
    				setIndices = path[level+1] == (__globalContext.Visuelembase.Constants.NoIndex);
    			} // if
    			if (! setIndices) {
    				setPath = true;
    			}; // if
    		} else {
    			setIndices = false;
    		} // if
    } else 
    if (action == __globalContext.Visuelembase.Constants.StatusSixteen) {
    	if ((Object)caller == (Object)Owner) {
			// mount this frame again
			setIndices = true;
		} else {
		    setPath = true;
		 } // if
    
	} else {
		
	    if ((!(__globalContext.Visuelembase.StatesEqual(current, target, elementIndex, elementId, level, GlobalContext))) && (ShouldRedraw(GlobalContext))) {
			setIndices = true;
		} else {
			setPath = true;
		} // if
	} // if

	// Descending needs a valid current child. At the last level it is skipped, because there is no
	// slot for level+1.
	if ((GetCurrentElementIndex(GlobalContext) >= 0) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level) && (setPath)) {

		if ((level < __globalContext.Visuelembase.Constants.MaxIndex) ) {
			RefreshRootRegion(false, GlobalContext);
			
			PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper elemCnt_1_virt=new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(elemCnt); 
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elem_virt=ChildElements.Elements[GetCurrentElementIndex(GlobalContext)].GetElementArray(elemCnt_1_virt, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			elemCnt=elemCnt_1_virt.value;
			elem=elem_virt;
			
		  	PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper elemCnt_2_virt=new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0); 
		  	// FindNearestElement receives the count from GetElementIdArray for both the element
		  	// array and the id array.
		  	short[] id_virt=ChildElements.Elements[GetCurrentElementIndex(GlobalContext)].GetElementIdArray(elemCnt_2_virt, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
		  	elemCnt=elemCnt_2_virt.value;
		  	id=id_virt;
		  
   			// The target state records this frame's index and id at the current level before the
   			// search continues one level deeper.
   			target.PrimarySlots[level] = elementIndex;
    			target.SecondarySlots[level] = elementId;

    			// Children that also provide an index array pass it to FindNearestElement.
    			// Otherwise resList stays null with count 0.
    			if ((rEp = (Object)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)] as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IArrayProvider) != null) {
    				PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper resCount_virt=new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(resCount); 
    				short[] resList_virt=rEp.GetArray(resCount_virt, GlobalContext);
    				resCount=resCount_virt.value;
    				resList=resList_virt;
    			} // if
    			
    			__result = __globalContext.Visuelembase.FindNearestElement(this.Data, elem, id, elemCnt, current, target, action, mode, path, caller, elementIndex, elementId, (short)(level+1), ChildElements.Elements[GetCurrentElementIndex(GlobalContext)], false, resList, resCount, GlobalContext)&4294967295L;

			RefreshRootRegionFlags(false, GlobalContext);
		} // if
	} // if
	
		// IsRefreshing forces focus on this frame during ApplyFrameUpdate. Otherwise focus needs
		// both ShouldRedraw and setIndices. The non-short-circuit operators evaluate ShouldRedraw
		// even when IsRefreshing is true.
		if (IsRefreshing | (ShouldRedraw(GlobalContext) & setIndices)) {
			__result = __globalContext.Visuelembase.SetFocusedElement(Data, target, (( PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) GetSurroundingRect(GlobalContext)), elementIndex, elementId, level, this, GlobalContext)&4294967295L;
		} // if
		
   return __result;
		}

		/// <summary>
		/// Prepares painting values for the current child. When the current index is out of range
		/// it returns false and leaves the outputs untouched. Otherwise size gets the child size,
		/// scrollX is set for DisplayMode 2 or online mode, and scrollY follows IsActive6 but is
		/// forced false in online mode. For online frames with horizontal or vertical scrolling,
		/// the rectangle's top-left corner moves back by the stored scroll position, capped at the
		/// range from ClampScrollRange.
		/// </summary>
		public virtual bool ComputeVisibleArea(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper scrollX, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper scrollY, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;
			
			float movX = 0;
		float movY = 0;
		
		int val = 0;
		int val2 = 0;
		
			if ((GetCurrentElementIndex(GlobalContext) >= 0) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level)) {
				
				size.__MOVE(ChildElements.Elements[GetCurrentElementIndex(GlobalContext)].GetSize((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext), GlobalContext);

				scrollX.value = ((DisplayMode == 2) || (IsOnlineMode(GlobalContext)));
				scrollY.value = IsActive6;

				if (IsOnlineMode(GlobalContext)) {
					if (PlacementJob.GetSelected(this.GetCurrentElementIndex(GlobalContext), GlobalContext) || PlacementJob.GetEnabled(this.GetCurrentElementIndex(GlobalContext), GlobalContext)) {
						PELTELOR.ElreVia.ConvertedIECCode.IntWrapper val_virt = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(val);
						PELTELOR.ElreVia.ConvertedIECCode.IntWrapper val2_virt = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(val2);
						ClampScrollRange(val_virt, val2_virt, GlobalContext);
						val = val_virt.value;
						val2 = val2_virt.value;
						movX = val;
						movY = val2;

						// Example: a horizontal position of 50 with a range of 30 moves TopLeft.X
						// by 30, and a position of 20 moves it by 20. A negative position leaves
						// it unchanged. The vertical branch below works the same way on Y.
						if (PlacementJob.GetSelected(this.GetCurrentElementIndex(GlobalContext), GlobalContext)) {
							if (PlacementJob.GetHorizontal(this.GetCurrentElementIndex(GlobalContext), GlobalContext) < 0) {
								
							} else			if (PlacementJob.GetHorizontal(this.GetCurrentElementIndex(GlobalContext), GlobalContext) > movX) {
								
								rect.TopLeft.X = (short)(rect.TopLeft.X - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)movX)));
							} else {
								
								rect.TopLeft.X = (short)(rect.TopLeft.X - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)PlacementJob.GetHorizontal(this.GetCurrentElementIndex(GlobalContext), GlobalContext))));
							} // if
						} // if
						
						if (PlacementJob.GetEnabled(this.GetCurrentElementIndex(GlobalContext), GlobalContext)) {
							if (PlacementJob.GetVertical(this.GetCurrentElementIndex(GlobalContext), GlobalContext) < 0) {
								
							} else			if (PlacementJob.GetVertical(this.GetCurrentElementIndex(GlobalContext), GlobalContext) > movY) {
								
								rect.TopLeft.Y = (short)(rect.TopLeft.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)movY)));
							} else {
								
								rect.TopLeft.Y = (short)(rect.TopLeft.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)PlacementJob.GetVertical(this.GetCurrentElementIndex(GlobalContext), GlobalContext))));
							} // if
						} // if
					} // if
					// Online frames report scrollY false, whatever IsActive6 holds.
					scrollY.value = false;
				} // if
				__result = true;
			} // if
			
    		return __result;
		}

		/// <summary>
		/// Stores the state without validation and returns false.
		/// </summary>
		public virtual bool SetActiveState(short state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;
	ActiveState = state;	
	return __result;
		}

		/// <summary>
		/// Size of the current child's content. With DisplayMode 4 while commands are running, it
		/// is the bottom-right corner of the bounding rectangle of the child's elements; otherwise
		/// it is the child's own GetSize. The current element index must be valid when this is
		/// called.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint GetElementSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint __result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elems=null;
		short elemCnt=0;

		 if ((DisplayMode == 4) && (( __globalContext.Visuelembase.Commands.IsRunning))) {
			PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper elemCnt_1_virt=new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(elemCnt); 
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elems_virt=ChildElements.Elements[GetCurrentElementIndex(GlobalContext)].GetElementArray(elemCnt_1_virt, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			elemCnt=elemCnt_1_virt.value;
			elems=elems_virt;
			
			rect = __globalContext.Visuelembase.GetElementsBoundingRect(elems, elemCnt, true, GlobalContext);
			__result = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) rect.BottomRight.__getDeepCopy(GlobalContext));
		} else {
			__result = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)].GetSize((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
		} // if
		return __result;
		}

		/// <summary>
		/// Collects invalidation rectangles for one level of the element tree and recurses into the
		/// current child. After the depth check and SyncFrameLayout, a changed update counter
		/// invalidates the frame area and the area stored for this depth. If EndIndex differs from
		/// the current element index, the child switch is carried out: the old child is hidden, the
		/// areas of both children and the whole frame are invalidated, EndIndex is brought in line,
		/// the new child is shown and RefreshFrame runs. Finally, while the toggle is not enabled,
		/// the current child gets the call at depth+1.
		/// </summary>
		public override bool GetUpdateRects(short depth, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 sPtr = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tRect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			bool tBool = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle lRect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			long cs = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle recVirt=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			short old_ksx = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint relVirt=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint scrollVirt=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rectUnbounded=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			short auxInvMask2 = 0;
			
			if (__globalContext.Visuelembase.IsUpdateRequired(depth, __globalContext.Visuelembase.Commands.Counter, GlobalContext) == false) {

				return __result; // break off recursion descent
				
			} // if

			SyncFrameLayout(GlobalContext);
			
			/* check cs */
			cs = this.GetUpdateCounter(GlobalContext)&4294967295L;
			// sPtr is the stored record for this depth. Its Flags hold the counter from the last
			// invalidation and its Bounds the rectangle invalidated then.
			sPtr = Data.Info.Items[depth];
			// Any difference between the current update counter and the stored one triggers the
			// invalidation below. This includes changes from OwnerFrame or the LayoutHandler
			// timestamp.
			if (cs != sPtr.Flags) {
				/* delete background */
				__globalContext.Visuelembase.InvalidateVisu(GlobalContext);

				// tBool records whether ChartMath supplied a rectangle. Only then is the frame
				// area clipped to it.
				if (Data.GlobalData.ChartMath.DrawElementHandle(tRect, GlobalContext)) {
					tBool = true;
				} // if
				
				if (this.DisplayMode == 2) {
					if ((GetCurrentElementIndex(GlobalContext) >= 0) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level)) {
						relVirt = ( (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) ChildElements.Elements[GetCurrentElementIndex(GlobalContext)].GetSize((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
						lRect = __globalContext.Visuelembase.RegionToRect(this.Bounds, GlobalContext);
						scrollVirt.X = (short)0;
						scrollVirt.Y = (short)0;
						// Overflow of the child over the frame, per axis. Example: frame width 100
						// and child width 150 give scrollVirt.X 50, while a child of width 80
						// gives 0.
						if (relVirt.X > (lRect.BottomRight.X - lRect.TopLeft.X)) {
							scrollVirt.X = (short)(relVirt.X - (lRect.BottomRight.X - lRect.TopLeft.X));
						} // if
						if (relVirt.Y > (lRect.BottomRight.Y - lRect.TopLeft.Y)) {
							scrollVirt.Y = (short)(relVirt.Y - (lRect.BottomRight.Y - lRect.TopLeft.Y));
						} // if
						
						if ((scrollVirt.X > 0) || (scrollVirt.Y > 0)) {
							rectUnbounded = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)this.Bounds.__getDeepCopy(GlobalContext)); 
							// The copy of Bounds receives the negated overflow amounts for two of
							// its sides. The resulting region, not Bounds, is then turned into the
							// rectangle to invalidate.
							__globalContext.Visuelembase.DeflateRegion(
								rectUnbounded,
								(short)0,
								(short)0,
								(short)(-scrollVirt.Y),
								(short)(-scrollVirt.X),
								GlobalContext
							);
							lRect = __globalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(rectUnbounded, GlobalContext), GlobalContext);
						} else {
							lRect = __globalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext), GlobalContext);
						} // if
					} // if

				} else {
					lRect = __globalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext), GlobalContext);
				} // if
				__globalContext.Visuelembase.InflateRect(lRect, (short)0, GlobalContext);
				if (tBool) {
					lRect = __globalContext.Visuelembase.IntersectRects(lRect, tRect, GlobalContext);
				} // if
				
				PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper auxInvMaskVirt = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
				// auxInvMask2 receives the outline inflation used here. It is applied below to the
				// previously stored rectangle too, before that area is invalidated.
				__globalContext.Visuelembase.InflateByOutlineWidth(lRect, Data.InputData.Animation, LineWidth, this, auxInvMaskVirt, GlobalContext);
				auxInvMask2 = auxInvMaskVirt.value;
					
				Data.GlobalData.Canvas.Invalidate(lRect, GlobalContext);

				sPtr.Flags = cs&4294967295L;
				
				if ((Object)sPtr.Bounds != __globalContext.Visuelembase.Constants2.NullObject) {
					// When the stored rectangle differs from the new one, the old area is
					// invalidated as well before the new rectangle replaces it. A missing stored
					// rectangle is not filled in here.
					if (! __globalContext.Visuelembase.RectsEqual(sPtr.Bounds, lRect, GlobalContext)) {
						__globalContext.Visuelembase.InflateRect(sPtr.Bounds, auxInvMask2, GlobalContext);
						Data.GlobalData.Canvas.Invalidate(sPtr.Bounds, GlobalContext);
					} // if
					sPtr.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) lRect.__getDeepCopy(GlobalContext));
				} // if

			} // if
			if ((GetCurrentElementIndex(GlobalContext) >= 0) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level)) {
				// Child switch: EndIndex still names the previous child, while the current element
				// index names the new one.
				if (GetCurrentIndex(GlobalContext) != GetCurrentElementIndex(GlobalContext)) {
					PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper flagsVirt = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
					// Data.Flags passes through a ShortWrapper so Visu_FctSetByteFlag can change
					// it. The result is written back before MarkDirty.
					flagsVirt.value = Data.Flags;
					__globalContext.Visuelembase.Visu_FctSetByteFlag(flagsVirt, 2, GlobalContext);
					Data.Flags = flagsVirt.value;
					Data.GlobalData.DrawBatch.MarkDirty(GlobalContext);

					if (! ((Object)__globalContext.Visuelems.ScreenSwitchListener.kvb == __globalContext.Visuelembase.Constants2.NullObject)) {
						__globalContext.Visuelems.ScreenSwitchListener.kvb.kxc(true, GlobalContext);
					} // if
					
					// The previous child is hidden before its rectangle is taken.
					SetElementVisibility(GetCurrentIndex(GlobalContext), false, false, GlobalContext);

					recVirt = __globalContext.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(Bounds, GlobalContext), GlobalContext);
					
					/*!!! creating invisible upcopy and paint !!!*/
					tRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentIndex(GlobalContext)]).GetSurroundingRect((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
					// All four DeflateRect arguments are -2, so each side of the child rectangle
					// is adjusted by 2 before conversion.
					__globalContext.Visuelembase.DeflateRect(tRect, - 2, -2, -2, -2, GlobalContext);

					old_ksx = GetCurrentElementIndex(GlobalContext);
					
					// SelectedIndex is switched to the old child only around TransformRect, so the
					// RefreshRootRegion bracket works with that child. It is then set to the
					// previously mapped index, which equals the earlier SelectedIndex only when
					// GetNext mapped it to itself.
					SetSelectedIndex(GetCurrentIndex(GlobalContext), GlobalContext);
					RefreshRootRegion(false, GlobalContext);
					
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ambp4=tRect;
					Data.GlobalData.ChartMath.TransformRect(ambp4, GlobalContext);
							
					RefreshRootRegionFlags(false, GlobalContext);
					SetSelectedIndex(old_ksx, GlobalContext);

					// Areas already inside the frame rectangle are skipped, because recVirt itself
					// is invalidated further down.
					if (! IsContainedIn(recVirt, tRect, GlobalContext)) {
						Data.GlobalData.Canvas.Invalidate(tRect, GlobalContext);
					} // if
					
					/*!!! creating invisible comparison and paint !!!*/
					lRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)]).GetSurroundingRect((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
					__globalContext.Visuelembase.DeflateRect (lRect, - 2, -2, -2, -2, GlobalContext);
					
					RefreshRootRegion(false, GlobalContext);

					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ambp5=lRect;
					Data.GlobalData.ChartMath.TransformRect(ambp5, GlobalContext);

					RefreshRootRegionFlags(false, GlobalContext);

					if (! IsContainedIn(recVirt, lRect, GlobalContext)) {
						Data.GlobalData.Canvas.Invalidate(lRect, GlobalContext);
					} // if
					
					/*	last invalidating overwrites OLD-data-storage!	!!!!!   */
					SetCurrentIndex(GetCurrentElementIndex(GlobalContext), GlobalContext);
					
					// The new child gets its flags reset with mask 1 and is shown before the whole
					// frame area is invalidated.
					ChildElements.Elements[GetCurrentElementIndex(GlobalContext)].SetVisuFlagsInternal(__globalContext.Visuelembase.Constants2.DefaultOneAlt, 1L, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					SetElementVisibility(GetCurrentIndex(GlobalContext), true, false, GlobalContext);
					if (! ((Object)__globalContext.Visuelems.ScreenSwitchListener.kvb == __globalContext.Visuelembase.Constants2.NullObject)) {
						__globalContext.Visuelems.ScreenSwitchListener.kvb.kxa(GlobalContext);
					} // if

					RefreshRootRegion(false, GlobalContext);
					Data.GlobalData.Canvas.Invalidate(recVirt, GlobalContext);
					// ViewChangeCount counts switches that happen while the timer handler's point
					// lies inside the frame, and only when there are at least two children.
					if ((ChildElements.Level > 1) && (__globalContext.Visuelembase.IsPointInRect(Data.InputData.Timers.Handler, recVirt, GlobalContext))) {
						Data.GlobalData.ViewChangeCount++;
					} // if
					RefreshRootRegionFlags(false, GlobalContext);
					
					RefreshFrame(GlobalContext);
				} // if
				// Recursion into the current child happens only while the toggle is not enabled.
				// It is wrapped in SetPriority and SetMode on LayoutHandler, or in the
				// RefreshRootRegion bracket.
				if (! (Toggle.IsEnabled)) {
					if (! (((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject))) {
						LayoutHandler.SetPriority(LayoutHandle, GlobalContext);
					} else {
						RefreshRootRegion(false, GlobalContext);
					} // if

					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)]).GetUpdateRects((short)(depth+1), (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					if (! (((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject))) {
						LayoutHandler.SetMode(LayoutHandle, GlobalContext);
					} else {
						RefreshRootRegionFlags(false, GlobalContext);
					} // if
  
				} // if
				
			} // if

			return __result;
		}

		/// <summary>
		/// EndIndex of the client record when the frame is registered, the record is present and
		/// there is more than one child. Otherwise the result is 0, which is also the index of the
		/// only child of a single-child frame.
		/// </summary>
		public virtual short GetCurrentIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			short __result = 0;
	short ksVirt=0;
	
			if ((RegistrationId != -1) && (! ((Object)ClientData == __globalContext.Visuelembase.Constants2.NullObject)) && (ChildElements.Level > 1)) {
				ksVirt = ClientData.EndIndex;
			} // if
			__result = ksVirt;
			
	return __result;
		}

		/// <summary>
		/// Draws focus-related edges for this frame or passes the request down the state path. The
		/// colours and look are replaced by copies first, so changes made while processing stay
		/// local. Nothing happens while the toggle is enabled. At the state's own level, the edges
		/// are drawn around the frame region deflated by inset, but only if the region inflated by
		/// look.Version is dirty. At a deeper level, the element at state.PrimarySlots[level+1]
		/// inside the current child continues at level+1 with flags 0, if it handles layouts.
		/// </summary>
		public override bool ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, short inset, short level, long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) colors.__getDeepCopy(GlobalContext);
			look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) look.__getDeepCopy(GlobalContext);
			
			bool __result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ext=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots refExt=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC vi=null;
		PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elem=null;
		short elemCnt=0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget pCb=null;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler rFrm=null;
		
		if (! Toggle.IsEnabled) {
			ext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext));
			refExt = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)ext.__getDeepCopy(GlobalContext));
			pCb=Data.PaintBuffer;
			if (state.Level == level) {
				__globalContext.Visuelembase.InflateRegion(ext, look.Version, GlobalContext);
				__globalContext.Visuelembase.DeflateRegion(refExt, (short)inset, (short)inset, (short)inset, (short)inset, GlobalContext);
				if (__globalContext.Visuelembase.IsRegionDirty(Data, ext, GlobalContext)) {
					Data.GlobalData.ChartMath.DrawRegionEdges( refExt, 0, look, colors, true, Data, pCb, GlobalContext);
				}; // if
    			} else {
				if ((GetCurrentElementIndex(GlobalContext) >= 0) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level) ) {
					vi = ChildElements.Elements[GetCurrentElementIndex(GlobalContext)];

					PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper elemCnt_1_virt=new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(elemCnt); 
  		     			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elem_virt=vi.GetElementArray(elemCnt_1_virt, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
  		     			elemCnt=elemCnt_1_virt.value;
  		     			elem=elem_virt;
  		     			
					if (level < __globalContext.Visuelembase.Constants.MaxIndex) {
						// The slot must index the child's element array, 0 to elemCnt-1, and the
						// element must implement IElementLayoutHandler. Otherwise processing stops
						// here.
						if ((state.PrimarySlots[level+1] >= 0) && (state.PrimarySlots[level+1] < (elemCnt)) && ((rFrm = (Object)elem[state.PrimarySlots[level+1]] as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler) != null)) {
							if (! ((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject) & (LayoutHandle != -1)) {
								PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flagsVirt = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(flags);
								LayoutHandler.TryGetValue(LayoutHandle, flagsVirt, GlobalContext);
								flags = flagsVirt.value;
							} else {
								RefreshRootRegion(true, GlobalContext);
							} // if
							rFrm.ProcessText(state, colors, look, inset, (short)(level + 1), 0, GlobalContext);
							if (! ((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject) & (LayoutHandle != -1)) {
								PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flagsVirt = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(flags);
								LayoutHandler.TryRead(LayoutHandle, flagsVirt, GlobalContext);
								flags = flagsVirt.value;
							} else {
								RefreshRootRegionFlags(true, GlobalContext);
							} // if
						} // if
					} // if
				} // if
			} // if
		} // if
		return __result;
	}

		/// <summary>
		/// Stores any index, including negative or out-of-range values, and returns false.
		/// </summary>
		public virtual bool SetSelectedIndex(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;
	SelectedIndex = index;
	return __result;
		}

		/// <summary>
		/// Second half of the bracket around child calls, reached through RefreshRootRegionFlags.
		/// It mirrors UpdateRegion but uses ps for the repaint area and closes with bzh instead of
		/// opening a clip. It calls PaintFrameElement with indexed set to false.
		/// </summary>
		public virtual bool RefreshRegion(bool invalidate, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
	
	PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle recVirt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
	PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sizeVirt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);

	bool enable = false;
	bool xCenter = false;
	PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle surroundingRec = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget pCb = null;
	
    CopySurroundingRect(recVirt, GlobalContext);
    pCb=Data.PaintBuffer;
    if ((! ((Object)pCb == __globalContext.Visuelembase.Constants2.NullObject)) && (((IsOnlineMode(GlobalContext))))) {
    	surroundingRec = renderer.CloneBounds(recVirt, GlobalContext);
    	if (invalidate) {
    		// Add the visu-area to the area which will be partially repainted later
    		pCb.ps(surroundingRec, GlobalContext);
    	} // if
    	renderer.bzh(GlobalContext);
    } // if
    PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper enableVirt = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
    PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper xCenterVirt = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
    bool movable = ComputeVisibleArea(pCb, recVirt, enableVirt, xCenterVirt, sizeVirt, GlobalContext);
    enable = enableVirt.value;
    xCenter = xCenterVirt.value;
  	if (movable) {
		if (! invalidate) {
			xCenter = false;
		} // if
		PaintFrameElement(false, enable, xCenter, this.DisplayMode == 0, pCb, renderer, sizeVirt, recVirt, GlobalContext);
    } // if
    
		return __result;
	}

		/// <summary>
		/// Online mode means DisplayMode 3 or 4. It governs LayoutHandler creation, the scroll
		/// shift, the second registration and the non-static state.
		/// </summary>
		public virtual bool IsOnlineMode(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;
		
			__result = false;
			if ((DisplayMode == 3) || (DisplayMode == 4)) {
				__result = true;
			} // if
			return __result;
		}

		/// <summary>
		/// Writes EndIndex under the same conditions under which GetCurrentIndex reads it.
		/// Otherwise the call has no effect.
		/// </summary>
		public virtual bool SetCurrentIndex(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
	
			if ((RegistrationId != -1) && (! ((Object)ClientData == __globalContext.Visuelembase.Constants2.NullObject)) && (ChildElements.Level > 1)) {
				ClientData.EndIndex = index;
			} // if
			return __result;
		}

		/// <summary>
		/// Requests a child index for a client. A null client, or an index outside 0 to Level-1,
		/// returns false. For a registered frame with several children, the record is reset once.
		/// When StartIndex differs, the old child is told it is inactive and StartIndex is updated;
		/// only this case returns true, and then an active scroll controller is finished. Example:
		/// Level 3, StartIndex 0, index 2 notifies child 0 and returns true; a second call with 2
		/// returns false.
		/// </summary>
		public virtual bool SetVisuIndex(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
		
			IndexedVisuElement ins=ClientData;

		if (((Object)(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)clientData == __globalContext.Visuelembase.Constants2.NullObject) | (index < 0) | (index >= ChildElements.Level)) {
			__result = false;
			return __result;
		} // if
		
		if ((RegistrationId != -1) && (ChildElements.Level > 1)) {
			RegisterClientData(ins, GlobalContext);
			if (! ((Object)ins == __globalContext.Visuelembase.Constants2.NullObject)) {
				if (ins.StartIndex != index) {
					__result = true;
					__globalContext.Visuelembase.NotifyVisuInactive((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)clientData, ChildElements.Elements[ins.StartIndex], GlobalContext); // notify old visu of inactive state
					ins.StartIndex = index;
				} // if
			} // if
		} // if
		
		if (this.IsScrollActive(GlobalContext) && __result) {
			ScrollController.Finish(GlobalContext);
		} // if

		return __result;
		}

		/// <summary>
		/// Negates both coordinates in place, so (10, -4) becomes (-10, 4). In an unchecked
		/// context, -32768 stays -32768.
		/// </summary>
		public virtual void NegateSize(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			size.X = (short)(size.X * -1);
			size.Y = (short)(size.Y * -1);
		}

		/// <summary>
		/// Returns false for any flags.
		/// </summary>
		public virtual bool ProcessDrawFlags(long flags, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;
		
			return __result;
		}

		/// <summary>
		/// Opens the bracket with ChartMath as renderer; see UpdateRegion.
		/// </summary>
		public virtual bool RefreshRootRegion(bool invalidate, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement imb=Data.GlobalData.ChartMath;
			UpdateRegion(invalidate, imb, GlobalContext);
			return __result;
		}

		/// <summary>
		/// One-time reset of a client record. A null record, or one already marked hidden, is left
		/// alone. Otherwise the record is reset and locked, gets both indices set to 0 when there
		/// are several children, and is marked hidden so the next call skips it.
		/// </summary>
		public virtual bool RegisterClientData(VisuElementFlags flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
			IndexedVisuElement ins=null;
		
			if (! ((Object)flags == __globalContext.Visuelembase.Constants2.NullObject)) {
				if (! flags.IsHidden) {
					flags.Reset(false, false, GlobalContext);
					flags.IsLocked = true;
					if (ChildElements.Level > 1) {
						// The cast needs the record to be an IndexedVisuElement whenever there is
						// more than one child. The callers in this class pass ClientData, which
						// has that type.
						ins = ((IndexedVisuElement) flags);
						ins.EndIndex = 0;
						ins.StartIndex = 0;
					} // if
					flags.IsHidden = true;
				} // if
			} // if
			return __result;
		}

		/// <summary>
		/// Passes the client data and OwnerFrame to LayoutHandler, but only when both the handler
		/// and the child array exist.
		/// </summary>
		public virtual bool ForwardClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
	if ((! ((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject)) && (! ((Object)ChildElements.Elements == __globalContext.Visuelembase.Constants2.NullObject))) {
		LayoutHandler.SetClientData(clientData, OwnerFrame, GlobalContext);
	} // if
	return __result;
	}

		/// <summary>
		/// Prepares the frame for a visualisation, in this order. Online frames get a
		/// TouchHandlingElement as LayoutHandler, with a margin and a segment. Registrations are
		/// taken once commands run. For scrollable children, the scroll controller is acquired
		/// before and unbound after every child is initialized with the same visualisation.
		/// AttachVisualisation sets the scroll flags last.
		/// </summary>
		public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
		short i=0;
		
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TouchHandlingElement newComponent = null;
		
			Visualisation = visualisation;

			if (IsOnlineMode(GlobalContext)) {
				newComponent = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TouchHandlingElement(GlobalContext);

				if (! ((Object)newComponent == __globalContext.Visuelembase.Constants2.NullObject)) {
					LayoutHandler = newComponent;
					// MarginSize keeps the configured value, while a -1 or -2 in SizeSource.Index
					// is replaced by the ScrollBarSize style entry, with 20 passed as the default.
					// Example: a configured -2 leaves MarginSize at -2, which ClampScrollRange
					// checks.
					MarginSize = ((short) SizeSource.Index);
					if ((SizeSource.Index == -1) || (SizeSource.Index == -2)) {
						SizeSource.Index = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__globalContext.Visuelembase.Commands.Style.GetDINT(__globalContext.Visuelembase.StyleKeys.ScrollBarSize.GetString(), 20, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
					};

					// The handler is given FrameBounds, ViewSize and the margin. Update and
					// SyncFrameLayout later update FrameBounds and ViewSize.
					LayoutHandler.Initialize(visualisation, FrameBounds, ViewSize, Convert.ToInt16(2), Convert.ToInt16(1), ((short) SizeSource.Index), GlobalContext);
					// The returned handle is what PaintElement, ProcessText and HandleInput pass
					// back to the handler.
					LayoutHandle = LayoutHandler.AddSegment(true, true, -1, -1, 0, 0, GlobalContext);
				} // if
			} // if
			// Registration only happens while commands are running and no id is held, so a
			// repeated Initialize keeps the existing id.
			if ((RegistrationId == -1) && (__globalContext.Visuelembase.Commands.IsRunning)) {
				if (ChildElements.Level > 1) {
					RegistrationId = 0;
				} else {
					RegistrationId = 0;
				} // if
				if (RegistrationId == -1) {
					__globalContext.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(71, "Visu.VisuFbFrameBase.Initialize: Registering clientspecific data failed"), __globalContext.Cmplog.EventFlags.FlagC, GlobalContext);
				} // if
			} // if
			if (IsOnlineMode(GlobalContext)) {
			if ((SecondRegistrationId == -1) && (__globalContext.Visuelembase.Commands.IsRunning)) {
				SecondRegistrationId = 0;
				if (SecondRegistrationId == -1) {
					__globalContext.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(72, "Visu.VisuFbFrameBase.Initialize: Registering clientspecific data2 failed"), __globalContext.Cmplog.EventFlags.FlagC, GlobalContext);
				} // if
			} // if
			
			} // if
			
			// Acquire is only attempted with scrollable children. Success resets ScrollPhase to 0.
			if (HasScrollableChildren(GlobalContext) && (ScrollController.Acquire(GlobalContext))) {
				ScrollPhase = Convert.ToInt16(0);
			} // if

			// Children are initialized in index order with the visualisation stored above.
			for(i=0; i<=(ChildElements.Level-1); i++) {
				((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[i]).Initialize(Visualisation, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			} // for
			
			if (HasScrollableChildren(GlobalContext)) {
				ScrollController.Unbind(GlobalContext);
			} // if

			AttachVisualisation(Visualisation, GlobalContext);

			return __result;
		}

		/// <summary>
		/// Returns the child index to show for a client. A null client gives -1, and a frame that
		/// is not registered or has at most one child gives 0. Otherwise an in-range ValueBinding
		/// value that differs from StartIndex is first applied through SetVisuIndex. StartIndex
		/// then becomes SelectedIndex, and the mapped index is recorded as PreviousIndex and
		/// returned. PushClientData runs when the mapped index changed for this frame's own Data. A
		/// missing ClientData gives -1.
		/// </summary>
		public virtual short GetVisuIndex(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			short __result = 0;
		IndexedVisuElement ins = ClientData;
		short ix=0;

    if ((Object)(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)clientData == __globalContext.Visuelembase.Constants2.NullObject) {
    	__result = -1;
    	return __result;
    } // if

    __result = -1;

    if ((RegistrationId != -1) && (ChildElements.Level > 1)) {
    	if (! ((Object)ValueBinding == __globalContext.Visuelembase.Constants2.NullObject) && (! ((Object)ins == __globalContext.Visuelembase.Constants2.NullObject))) {
    		// Example: a binding value of 2 with three children and StartIndex 0 calls
    		// SetVisuIndex with 2, so StartIndex and then SelectedIndex become 2.
    		ix = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)ValueBinding.GetValue(GlobalContext)));
    		if ((ix >= 0) && (ix < ChildElements.Level) && (ins.StartIndex != ix)) {
    			this.SetVisuIndex(Data, ix, GlobalContext);
    		} // if
		} // if
		if (! ((Object)ins == __globalContext.Visuelembase.Constants2.NullObject)) {
    		ix = GetCurrentElementIndex(GlobalContext);
    		SetSelectedIndex(ins.StartIndex, GlobalContext);
    		PreviousIndex = GetCurrentElementIndex(GlobalContext);
    		if ((ix != SelectedIndex) && ((Object)Data == (Object)( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)clientData))) {
    			PushClientData(GlobalContext);
    		} // if
    		__result = GetCurrentElementIndex(GlobalContext);
    	} // if
	} else {
    	__result = 0;
    } // if
    return __result;
		}

		/// <summary>
		/// Combines ScrollState.Low and High, each converted with INT_TO_UDINT, through
		/// VisuFctAddChecksum starting from 0. Without ScrollState the result is 0.
		/// </summary>
		public virtual long GetLayoutChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			long __result = 0;
	
	__result = 0;
	
	if (! ((Object)ScrollState == __globalContext.Visuelembase.Constants2.NullObject)) {
		__result = __globalContext.Visuelembase.VisuFctAddChecksum(__result, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(ScrollState.Low), GlobalContext)&4294967295L;
		__result = __globalContext.Visuelembase.VisuFctAddChecksum(__result, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(ScrollState.High), GlobalContext)&4294967295L;
	} // if

	return __result;
		}

		public virtual short GetActiveState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short __result = 0;
	short res=0;
	
		short __n0 = 0;

			__n0 = ActiveState;

  		res = __n0;
		__result = res;
		return __result;
		}

		/// <summary>
		/// Change counter used by GetUpdateRects. The OwnerFrame checksum if present, the base
		/// counter and, for online frames with a handler, the handler timestamp are folded together
		/// with VisuFctAddChecksum. FinishUpdateCounter then finalises the value. Each step keeps
		/// the low 32 bits.
		/// </summary>
		public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			long __result = 0;
			
			long val2=0;

	if (((Object)OwnerFrame != __globalContext.Visuelembase.Constants2.NullObject)) {
		__result = __globalContext.Visuelembase.VisuFctAddChecksum(__result, OwnerFrame.GetChecksum(GlobalContext), GlobalContext)&4294967295L;
	}
	
	val2 = base.GetUpdateCounter(GlobalContext)&4294967295L;
	__result = __globalContext.Visuelembase.VisuFctAddChecksum(__result, val2, GlobalContext)&4294967295L;
	
	if (IsOnlineMode(GlobalContext) && (! ((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject))) {
		__result = __globalContext.Visuelembase.VisuFctAddChecksum(__result, LayoutHandler.GetTimestamp(GlobalContext), GlobalContext)&4294967295L;
	}; // if
	
	__result = __globalContext.Visuelembase.FinishUpdateCounter(__result, this, GlobalContext)&4294967295L;
  
  		return __result;
		}

		/// <summary>
		/// Writes the Bounds rectangle into the caller's object with __MOVE, so the caller's
		/// instance is updated rather than replaced. Returns false.
		/// </summary>
		public virtual bool CopySurroundingRect(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
			
	rect.__MOVE(__globalContext.Visuelembase.RegionToRect(Bounds, GlobalContext), GlobalContext);
	return __result;
		}

		/// <summary>
		/// Renders the current child's elements into a batch. Nothing happens unless the current
		/// index is valid and IsEnabled is true. Online frames with a handler call Leave before
		/// rendering and TryEnter after. Other frames route a focus event with code 8 when touch
		/// handling applies, announce the frame area when IsActive6 is set, and use the
		/// RefreshRootRegion bracket. They call EndDrag after rendering when IsActive6 is set.
		/// </summary>
		public virtual bool ApplyBounds(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementBatch batch, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elems=null;
		short elemCnt=0;
		PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC vi=null;
			
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IDrawingHandler imC=null;
		int imFlags = -1;
		
		if ((GetCurrentElementIndex(GlobalContext) >= 0) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level) && (IsEnabled)) {
			if ((IsOnlineMode(GlobalContext)) && (! ((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject))) {
				LayoutHandler.Leave(this, batch, GlobalContext);
			} else {
				if (!(__globalContext.Visuelembase.IsTouchHandlingDisabled(this, GlobalContext)) && (HasScrollableChildren(GlobalContext))) {
					imFlags = batch.RouteEventWithFocus(8L, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)GetCompleteSurroundingRect(GlobalContext), GlobalContext);
				} // if
				if (this.IsActive6) {
					/* exclude child repaints from background rectangle redraw due to selection markers being drawn */
					imC = batch as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IDrawingHandler; 
					// A batch that also draws gets the absolute frame rectangle through ApplyDraw.
					// Others get the relative rectangle through NotifyInput.
					if (imC != null) {
						imC.ApplyDraw(GetFrameRect(true, GlobalContext), false, GlobalContext);
					} else {
						batch.NotifyInput(GetSurroundingRectangle(GlobalContext), GlobalContext);
					} // if
				} // if
				RefreshRootRegion(false, GlobalContext);
			} // if
			
				vi=ChildElements.Elements[GetCurrentElementIndex(GlobalContext)];
				
				PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper elemCnt_1_virt=new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(elemCnt); 
				PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elems_virt=vi.GetElementArray(elemCnt_1_virt, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				elemCnt=elemCnt_1_virt.value;
				elems=elems_virt;
				
				batch.RenderChildren(elems, elemCnt, vi, GlobalContext);
				
			if ((IsOnlineMode(GlobalContext)) && (! ((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject))) {
				LayoutHandler.TryEnter(this, batch, GlobalContext);
			} else {
				RefreshRootRegionFlags(false, GlobalContext);
				if (this.IsActive6) {
					batch.EndDrag(GetSurroundingRectangle(GlobalContext), GlobalContext);
				} // if
			} // if
			
		} // if
		return __result;
		}

		/// <summary>
		/// Sends a TypeReference request to the visualisation and reports true only for an
		/// AccessRead answer with Param1 equal to 1. Update uses this to decide whether ViewSize
		/// follows the child size alone. PaintFrameElement makes the same test on the current
		/// child.
		/// </summary>
		public virtual bool IsElementVisible(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo pDescSizeVar = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
		
			pDescSizeVar.Prepare(false, false, GlobalContext);
			pDescSizeVar.RequestedInfo = __globalContext.Visuelembase.InfoCodeSet.TypeReference;
		
			__result = ((((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)visualisation).ElementInfo((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)pDescSizeVar, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) == (__globalContext.Visuelembase.InfoCodeSet.AccessRead))) && (pDescSizeVar.Param1 == 1);
			return __result;
		}

		/// <summary>
		/// Scrollable children need more than one child and a non-zero ScrollPhase.
		/// </summary>
		public virtual bool HasScrollableChildren(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;		
			bool __n0 = ((bool)(false));
			
			__n0 = (! ((ScrollPhase == 0)) && (ChildElements.Level > 1));
			__result = __n0;
			return __result;
		}

		/// <summary>
		/// Restores the stored scroll position of the current child. LayoutHandler first gets the
		/// maximum offsets from ClampScrollRange, then the horizontal and vertical positions from
		/// PlacementJob. Update calls it when EndIndex differs from SelectedIndex, so positions
		/// follow a child change. Does nothing without a handler.
		/// </summary>
		public virtual void SyncLayoutToElements(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			int val = 0;
		int val2 = 0;
		
		if (! ((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject)) {

			PELTELOR.ElreVia.ConvertedIECCode.IntWrapper val_virt = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(val);
			PELTELOR.ElreVia.ConvertedIECCode.IntWrapper val2_virt = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(val2);
			ClampScrollRange(val_virt, val2_virt, GlobalContext);
			val = val_virt.value;
			val2 = val2_virt.value;

			LayoutHandler.SetScrollOffsets(val, val2, GlobalContext);
			
			LayoutHandler.CheckFlag(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(((float)PlacementJob.GetHorizontal(this.GetCurrentElementIndex(GlobalContext), GlobalContext))), GlobalContext);
			LayoutHandler.CheckState(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(((float)PlacementJob.GetVertical(this.GetCurrentElementIndex(GlobalContext), GlobalContext))), GlobalContext);

		} // if
		}

		/// <summary>
		/// Keeps the focused element in view for online frames. It copies the frame rectangle into
		/// FrameBounds and computes the scroll ranges. When the animation state is dirty or
		/// PendingRefresh is set (which it clears), and kya accepts the current child and the
		/// animation element, it scrolls vertically and horizontally until the element rectangle in
		/// TempStore lies inside the frame, allowing for the margin. TempStore is then moved by the
		/// converted scroll amount. Does nothing without a handler.
		/// </summary>
		public virtual bool SyncFrameLayout(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;

		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle frameSrouRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState now = Data.InputData.Animation;
		int val = 0;
		int val2 = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle srou = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint elemTopLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint elemBottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPrioritized begComp = null;
		short margin = 0;
		short inset = 0;
		int oldVertical = 0;
		int oldHorizontal = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint scrollAmount = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
	
	if (! ((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject)) {
		CopySurroundingRect(frameSrouRect, GlobalContext);
		FrameBounds.TopLeft = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) frameSrouRect.TopLeft.__getDeepCopy(GlobalContext));
		FrameBounds.BottomRight = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) frameSrouRect.BottomRight.__getDeepCopy(GlobalContext));
		PELTELOR.ElreVia.ConvertedIECCode.IntWrapper val_virt = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(val);
		PELTELOR.ElreVia.ConvertedIECCode.IntWrapper val2_virt = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(val2);
		ClampScrollRange(val_virt, val2_virt, GlobalContext);
		val = val_virt.value;
		val2 = val2_virt.value;

		if (now.IsDirty | PendingRefresh) {
			PendingRefresh = false;
			if (__globalContext.Visuelembase.kya(ChildElements.Elements[GetCurrentElementIndex(GlobalContext)], now.Element, Data, true, GlobalContext)) {
				srou = GetSurroundingRectangle(GlobalContext);
				if ((begComp = (Object)LayoutHandler as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPrioritized) != null) {
					// The margin comes from the handler's priority when the handler implements
					// IPrioritized, otherwise from SizeSource.Index.
					margin = begComp.GetPriority(GlobalContext);
				} else {
					margin = SizeSource.Index;
				} // if

				if (PlacementJob.GetEnabled(GetCurrentElementIndex(GlobalContext), GlobalContext)) {
					elemTopLeft = Data.GlobalData.ChartMath.ResolveVisuHandle(now.TempStore.TopLeft, GlobalContext);
					elemBottomRight = Data.GlobalData.ChartMath.ResolveVisuHandle(now.TempStore.BottomRight, GlobalContext);
					inset = PlacementJob.GetSelected(GetCurrentElementIndex(GlobalContext), GlobalContext) ? margin : (short)0;
					oldVertical = LayoutHandler.GetCount(GlobalContext);
					// Example for the top case: count 40, inset 0, element top -10 and frame top 0
					// give max(40 - 0 - 10 - 0, 0) = 30. Example for the bottom case: count 40,
					// element bottom 320, frame bottom 300, inset 0 and range 100 give min(40 +
					// 20, 100) = 60.
					if (elemTopLeft.Y < srou.TopLeft.Y) {
						LayoutHandler.CheckState(System.Math.Max(LayoutHandler.GetCount(GlobalContext) - inset - System.Math.Abs(elemTopLeft.Y) - srou.TopLeft.Y, 0), GlobalContext);
					} else
					if (elemBottomRight.Y > srou.BottomRight.Y) {
						LayoutHandler.CheckState(System.Math.Min(LayoutHandler.GetCount(GlobalContext) + inset + (elemBottomRight.Y - srou.BottomRight.Y), val2 + inset), GlobalContext);
					} // if
					// oldVertical becomes the change in vertical position, which is 20 in the
					// bottom example above, and is stored as the vertical scroll amount.
					oldVertical = LayoutHandler.GetCount(GlobalContext) - oldVertical;
					scrollAmount.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(oldVertical);
				} // if

				if (PlacementJob.GetSelected(GetCurrentElementIndex(GlobalContext), GlobalContext)) {
					oldHorizontal = LayoutHandler.GetMode(GlobalContext);
					if (elemTopLeft.X < srou.TopLeft.X) {
						inset = PlacementJob.GetEnabled(GetCurrentElementIndex(GlobalContext), GlobalContext) ? margin : (short)0;
						LayoutHandler.CheckFlag(System.Math.Max(LayoutHandler.GetMode(GlobalContext) - inset - System.Math.Abs(elemTopLeft.X) - srou.TopLeft.X, 0), GlobalContext);
					} else
					if (elemBottomRight.X > srou.BottomRight.X) {
						LayoutHandler.CheckFlag(System.Math.Min(LayoutHandler.GetMode(GlobalContext) + inset + (elemBottomRight.X - srou.BottomRight.X), val + inset), GlobalContext);
					} // if
					oldHorizontal = LayoutHandler.GetMode(GlobalContext) - oldHorizontal;
					scrollAmount.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(oldHorizontal);
				} // if

				// Only non-zero axes are converted through ChartMath.ForwardIndex or ForwardCount
				// and subtracted from both corners of TempStore.
				if ((scrollAmount.X != 0) || (scrollAmount.Y != 0)) {
					if (scrollAmount.X != 0) {
						scrollAmount.X = Data.GlobalData.ChartMath.ForwardIndex(scrollAmount.X, GlobalContext);
						now.TempStore.TopLeft.X = (short)(now.TempStore.TopLeft.X - scrollAmount.X);
						now.TempStore.BottomRight.X = (short)(now.TempStore.BottomRight.X - scrollAmount.X);
					} // if
					if (scrollAmount.Y != 0) {
						scrollAmount.Y = Data.GlobalData.ChartMath.ForwardCount(scrollAmount.Y, GlobalContext);
						now.TempStore.TopLeft.Y = (short)(now.TempStore.TopLeft.Y - scrollAmount.Y);
						now.TempStore.BottomRight.Y = (short)(now.TempStore.BottomRight.Y - scrollAmount.Y);
					} // if
				} // if
			} // if
		} // if
	} // if
 
		return __result;
		}

		/// <summary>
		/// Registers the frame under the name passed in info.Param1Object. An empty name answers
		/// AccessReadWrite and a missing frame manager answers AccessWrite, both without storing
		/// the name. Otherwise the name is stored and added to the manager only when there is more
		/// than one child, with a failure logged. ListVisualizations then numbers the children, and
		/// the answer is 0.
		/// </summary>
		public virtual short RegisterFrame(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			short __result = 0;

		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString idStr=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString nameInfo = idStr;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IFrameManager regist=null;
		short ret=0;

		nameInfo.__MOVE((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString) info.Param1Object);
		
		if (! (__globalContext.Visuelembase.GetStringLength(nameInfo.value, GlobalContext)>0)) {
			__result = __globalContext.Visuelembase.InfoCodeSet.AccessReadWrite;
			return __result;
		} // if

		regist = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuManager) __globalContext.Visuelembase.Commands.Port).GetFrameState(GlobalContext);
		if (((Object)regist == __globalContext.Visuelembase.Constants2.NullObject)) {
			__result = __globalContext.Visuelembase.InfoCodeSet.AccessWrite;
			return __result;
		} // if
		FrameName.__MOVE(nameInfo);
		if (ChildElements.Level > 1) {
			ret = regist.AddElement(FrameName, this, GlobalContext);
			if (ret != __globalContext.Visuelembase.VisuResultCodes.Success) {
				LogFrameError((new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(40, "Registering a frame failed with result: ")), (ret), GlobalContext);
			} // if
		} // if
		
		ListVisualizations(info, GlobalContext);
		return __result;
		}

		/// <summary>
		/// Returns false. The points are replaced by local copies, so the caller's minSize and
		/// maxSize are not changed.
		/// </summary>
		public virtual bool ComputeSizeRange(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint minSize, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint maxSize, long flags, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			minSize = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)  minSize.__getDeepCopy(GlobalContext);
			maxSize = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)  maxSize.__getDeepCopy(GlobalContext);
			bool __result = false;
	return __result;
		}

		/// <summary>
		/// Forwards the flags and mask to the current child when its index is valid. Returns false.
		/// </summary>
		public virtual bool SetVisuFlagsInternal(long flags, long mask, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;

		if ((GetCurrentElementIndex(GlobalContext) >= 0) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level)) {
			ChildElements.Elements[GetCurrentElementIndex(GlobalContext)].SetVisuFlagsInternal(flags, mask, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
   		} // if
   		return __result;
		}

		/// <summary>
		/// Runs UpdateRegion with the given renderer and no invalidation.
		/// </summary>
		public virtual void RefreshAll(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement imbVirt=renderer;
			UpdateRegion(false, imbVirt, GlobalContext);
		}

		/// <summary>
		/// Vertical scroll range: content height minus frame height, plus SizeSource.Index when
		/// withMargin is set, never below 0. It is 0 when the current index is invalid. Example:
		/// content 300 and frame 200 give 100, or 120 with a margin of 20; content 150 gives 0.
		/// </summary>
		public virtual int ComputeVerticalSpace(bool withMargin, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			int __result = 0;
			if ((0 <= GetCurrentElementIndex(GlobalContext)) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level)) {
				__result = size.Y - (rect.BottomRight.Y - rect.TopLeft.Y);
				if (withMargin) {
					__result += SizeSource.Index;
				} // if
				__result = System.Math.Max(0, __result);
				
			} // if
			return __result;
		}

		/// <summary>
		/// Largest element count among the children, as reported by Visuelembase.
		/// </summary>
		public virtual int GetAdditionalClientDataSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			int __result = 0;
		__result = __globalContext.Visuelembase.GetLargestElementCount(this.ChildElements.Elements, this.ChildElements.Level, GlobalContext);
		return __result;
		}
		
		/// <summary>
		/// Horizontal counterpart of ComputeVerticalSpace, using X and the frame width.
		/// </summary>
		public virtual int ComputeHorizontalSpace(bool withMargin, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			int __result = 0;
			if ((0 <= GetCurrentElementIndex(GlobalContext)) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level)) {
				__result = size.X - (rect.BottomRight.X - rect.TopLeft.X);
				if (withMargin) {
					__result += SizeSource.Index;
				} // if
				__result = System.Math.Max(0, __result);
				
			} // if
			return __result;
		}

		/// <summary>
		/// Computes the horizontal and vertical scroll ranges from the current child's size and the
		/// frame rectangle. The first pass ignores scroll bars, and it stops there when kpr holds
		/// for Data and multitouch with scroll bars is off. Otherwise, if any range is positive and
		/// MarginSize is not -2, or if both are positive, each axis is recomputed with the margin
		/// when the other axis scrolls; the vertical check uses the new horizontal value. Example
		/// with margin 20 and a 200x200 frame: content 300x180 gives 100 and 0, and content 300x210
		/// gives 120 and 30.
		/// </summary>
		public virtual bool ClampScrollRange(PELTELOR.ElreVia.ConvertedIECCode.IntWrapper horizontal, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper vertical, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
			bool sbxWanted = false;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint besSize=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle himRectVirt=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);

		besSize = this.GetElementSize(GlobalContext);
		himRectVirt = this.GetSurroundingRectangle(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ambp6=besSize;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ambp2=himRectVirt;
		int ambp0=ComputeHorizontalSpace(false, ambp6, ambp2, GlobalContext);
		horizontal.value = ambp0;
		
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ambp7=besSize;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ambp3=himRectVirt;
		int ambp1=ComputeVerticalSpace(false, ambp7, ambp3, GlobalContext);
		vertical.value = ambp1;

		sbxWanted = ((horizontal.value > 0) && (vertical.value > 0)); // got already scrollbars

		if ((__globalContext.Visuelembase.kpr(Data, GlobalContext)) && (! (__globalContext.Visuelembase.IsMultitouchWithScrollbars(GlobalContext)))) {
			return __result;
		} // if
		if ((((horizontal.value > 0) || (vertical.value > 0)) && (! ((MarginSize == -2)))) || (sbxWanted)) {
			// if there is any scroll bar -> dynamically testing
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ambp8=besSize;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ambp4=himRectVirt;
			int ambp2b=ComputeHorizontalSpace((vertical.value > 0), ambp8, ambp4, GlobalContext);
			horizontal.value = ambp2b;
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ambp9=besSize;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ambp5=himRectVirt;
			int ambp3b=ComputeVerticalSpace((horizontal.value > 0), ambp9, ambp5, GlobalContext);
			vertical.value = ambp3b;
		} // if
		
		return __result;
		}

		public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		/// <summary>
		/// Forwards the request to the current child when its index is valid, and answers
		/// AccessRead either way.
		/// </summary>
		public virtual short GetChildElementInfo(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			short __result = 0;

			if ((GetCurrentElementIndex(GlobalContext) >= 0) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level)) {
				((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)]).ElementInfo((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)info, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			} // if
			__result = __globalContext.Visuelembase.InfoCodeSet.AccessRead;
			return __result;
		}

		/// <summary>
		/// Edge-inclusive containment test. Equal rectangles count as contained, and any edge of
		/// inner outside outer gives false.
		/// </summary>
		public virtual bool IsContainedIn(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle outer, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle inner, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;
		
		__result = true;
		if (inner.TopLeft.X < outer.TopLeft.X) {
			__result = false;
			return __result;
		} else
		if (inner.BottomRight.X > outer.BottomRight.X) {
			__result = false;
			return __result;

		} else
		if (inner.TopLeft.Y < outer.TopLeft.Y) {
			__result = false;
			return __result;

		} else
		if (inner.BottomRight.Y > outer.BottomRight.Y) {
			__result = false;
			return __result;

		} 
		return __result;
		}

		/// <summary>
		/// Child at index, or null for an index outside 0 to Level-1.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC GetVisualization(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC __result = null;
    if ((index < 0) || (index >= ChildElements.Level)) {
    	__result = null;
    	return __result;
    }; // if
    __result = ChildElements.Elements[index];
    return __result;
		}

		public virtual void ClearSizeBuffer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		/// <summary>
		/// Sends this frame's Data to the current child and on to LayoutHandler, provided
		/// ClientData exists and the current index is valid.
		/// </summary>
		public virtual void PushClientData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			if (! ((Object)ClientData == __globalContext.Visuelembase.Constants2.NullObject)) {
				if ((GetCurrentElementIndex(GlobalContext) >= 0) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level)) {
					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)]).SetClientData((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)Data, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
	  				ForwardClientData(Data, GlobalContext);
				} // if
			} // if
		}

		/// <summary>
		/// Sends the same info object to every element of the current child. Answers AccessRead
		/// when the index is valid, even if the child has no element array, and 0 otherwise.
		/// </summary>
		public virtual short GetChildrenInfo(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			short __result = 0;
			
	PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elems=null;
		short elemCnt=0;
		short i=0;

		if ((GetCurrentElementIndex(GlobalContext) >= 0) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level)) {
			
			PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper elemCnt_1_virt=new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(elemCnt); 
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] elems_virt=ChildElements.Elements[GetCurrentElementIndex(GlobalContext)].GetElementArray(elemCnt_1_virt, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			elemCnt=elemCnt_1_virt.value;
			elems=elems_virt;

			if (! ((Object)elems == __globalContext.Visuelembase.Constants2.NullObject)) {
				for(i=0; i<=(elemCnt-1); i++) {
					elems[i].ElementInfo((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo) info, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				} // for
			} // if

			__result = __globalContext.Visuelembase.InfoCodeSet.AccessRead;
		} // if
		return __result;
		}

		/// <summary>
		/// The frame counts as static only when there is neither a ValueBinding nor an OwnerFrame,
		/// the base class agrees, and it is not in online mode. The result is stored in
		/// StaticStateSet.
		/// </summary>
		public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;

		if ((Object)ValueBinding == __globalContext.Visuelembase.Constants2.NullObject && (Object)OwnerFrame == __globalContext.Visuelembase.Constants2.NullObject) {
			StaticStateSet = true;
		} else {
			StaticStateSet = false;
		} // if
		if (StaticStateSet) {
			StaticStateSet = base.SetStaticState(GlobalContext);
		} // if
		
		if (IsOnlineMode(GlobalContext)) {
			StaticStateSet = false;
		} // if
		
		__result = StaticStateSet;
		return __result;
		}

		/// <summary>
		/// Chooses one of four renderer calls. A current child that answers the TypeReference
		/// request with Param1 1 gets SetElementStateIndexed or SetElementStateEnd; any other gets
		/// RenderLayeredCore or SetElementState. In each pair, indexed selects the first call. All
		/// four receive the scroll step from GetScrollStep. The current child index must be valid;
		/// UpdateRegion and RefreshRegion only call this after ComputeVisibleArea has confirmed it.
		/// </summary>
		public virtual bool PaintFrameElement(bool indexed, bool scrollX, bool scrollY, bool fixedPosition, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo pDescSizeVar = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
		
			pDescSizeVar.Prepare(false, false, GlobalContext);
			pDescSizeVar.RequestedInfo = __globalContext.Visuelembase.InfoCodeSet.TypeReference;
			if (((((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)]).ElementInfo((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)pDescSizeVar, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) == (__globalContext.Visuelembase.InfoCodeSet.AccessRead))) && (pDescSizeVar.Param1 == 1)) {
				if (indexed) {
					renderer.SetElementStateIndexed(size, rect, fixedPosition, scrollX, scrollY, GetScrollStep(GlobalContext), target, GlobalContext);
				} else {
					renderer.SetElementStateEnd(size, rect, fixedPosition, scrollX, scrollY, GetScrollStep(GlobalContext), target, GlobalContext);
				} // if
			} else {
				if (indexed) {
					renderer.RenderLayeredCore(size, rect, fixedPosition, scrollX, scrollY, GetScrollStep(GlobalContext), target, GlobalContext);
				} else {
					renderer.SetElementState(size, rect, fixedPosition, scrollX, scrollY, GetScrollStep(GlobalContext), target, GlobalContext);
				} // if
			} // if
			return __result;
		}

		/// <summary>
		/// Sets the child index for a client and may write it to ValueBinding. With setEnd,
		/// EndIndex is set first when the client, index range, registration, ItemStore.agc and
		/// child count allow it, even if the SetVisuIndex call that follows reports no change. A
		/// false from SetVisuIndex, which includes an unchanged index, returns false without
		/// writing. Otherwise the index is written as a float when writeValue is set, or when
		/// ActiveState is 1 and OnlineFlag is true, and the result is true.
		/// </summary>
		public virtual bool ApplyVisuIndex(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, short index, bool writeValue, bool setEnd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
			IndexedVisuElement ins=null;
		
			if (setEnd) {
				ins = ClientData;
				if ((! ((Object)clientData == __globalContext.Visuelembase.Constants2.NullObject)) && (index >= 0) && (index < ChildElements.Level)) {
					if (((RegistrationId != -1) && !((Object)clientData.ItemStore.agc == (Object)(__globalContext.Visuelembase.Constants2.NullObject))) && (ChildElements.Level > 1)) {
						if (! ((Object)ins == __globalContext.Visuelembase.Constants2.NullObject)) {
							ins.EndIndex = index;
						} // if
					} // if
				} // if
			} // if
			if (! SetVisuIndex(clientData, index, GlobalContext)) {
				__result = false;
				return __result;
			} // if
			if (! writeValue) {
				if (GetActiveState(GlobalContext) == 1) {
					writeValue = GetOnlineFlag(GlobalContext);
				} // if
			} // if
			
    		if (writeValue && (! ((Object)ValueBinding == __globalContext.Visuelembase.Constants2.NullObject))) {
    				ValueBinding.SetValue((float)(index), GlobalContext);
    		} // if
    		__result = true;
    		return __result;
		}

		/// <summary>
		/// Masks flags through the scroll controller and keeps the low 32 bits.
		/// </summary>
		public virtual long GetScrollValue(long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long __result = 0;

		__result = ScrollController.MaskFlags(flags, GlobalContext)&4294967295L;
		return __result;
		}

		/// <summary>
		/// Frame rectangle from Bounds, optionally converted through ChartMath.CloneBounds, then
		/// deflated for the border. In LayoutMode 1 the deflation is (LineWidth+1)/2 on two sides
		/// and LineWidth/2 on the other two, so LineWidth 3 gives 2 and 1. In LayoutMode 2 it is 1
		/// on two sides.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetFrameRect(bool absolute, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle __result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			short mgN=0;
		short mgN2=0;

		__result = __globalContext.Visuelembase.RegionToRect(Bounds, GlobalContext);

		if (absolute)
		{
			__result = Data.GlobalData.ChartMath.CloneBounds(__result, GlobalContext);
		} // if
		
		if (LayoutMode == 1) {
			mgN = ((short)((LineWidth+1) / 2));
			mgN2 = ((short)(LineWidth / 2));
			__globalContext.Visuelembase.DeflateRect(__result, mgN, mgN, mgN2, mgN2, GlobalContext);
		} else
		if (LayoutMode == 2) {
			__globalContext.Visuelembase.DeflateRect(__result, 1, 1, 0, 0, GlobalContext);
		} // if
		
		return __result;
		}

		/// <summary>
		/// Returns false, so lockedVp in HandleInput is false with this implementation.
		/// </summary>
		public virtual bool IsActive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;		
			bool __n0 = ((bool)(false));
			
			__n0 = false;
			__result = __n0;
			return __result;
		}

		/// <summary>
		/// Reports IsActive6.
		/// </summary>
		public virtual bool IsActive5(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;		
			bool __n0 = ((bool)(false));
			
			__n0 = IsActive6;
			__result = __n0;
			return __result;
		}

		public virtual bool GetOnlineFlag(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;		
			bool __n0 = ((bool)(false));
			
			__n0 = this.OnlineFlag;
			__result = __n0;
			return __result;
		}

		/// <summary>
		/// True only in ScrollPhase 2.
		/// </summary>
		public virtual bool IsBusy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;
		
			if (ScrollPhase == 2) {
				__result = true;
			} // if
			return __result;
		}

		public virtual bool SetOnlineFlag(bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;
		
			OnlineFlag = value;
			return __result;
		}

		/// <summary>
		/// True when scrolling is active, there are several children and the scroll controller
		/// reports visible.
		/// </summary>
		public virtual bool IsClosed(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;
		
			__result = (this.IsScrollActive(GlobalContext) && ((ChildElements.Level > 1) && (ScrollController.GetVisible(GlobalContext))));
			return __result;
		}

		/// <summary>
		/// Per-cycle update, run after the base update. Online frames reset the FrameBounds changed
		/// flag and set its scroll step. A difference between EndIndex and SelectedIndex restores
		/// that child's scroll position. In DisplayMode 4 the current child gets an extra update.
		/// With a handler while commands run, the scroll ranges, offsets, auto-scroll and the First
		/// and Second bindings are synced, and PlacementJob records the positions. Finally, an
		/// enabled frame sizes the current child, recomputes ViewSize and updates the child.
		/// </summary>
		public override bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;

			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sizeVirt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle recVirt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			int val = 0;
			int val2 = 0;

			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IShortPairHandler dja = null; 
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle aR=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			
			base.Update(GlobalContext);
			if (IsOnlineMode(GlobalContext)) {
				FrameBounds.IsEnabled = false; // changed-flag
				if ((LayoutMode == 1) || (LayoutMode == 2)) {
					FrameBounds.Index = GetScrollStep(GlobalContext);
				} // if
			} // if
			
			if ((SelectedIndex >= 0) && (SelectedIndex < ChildElements.Level)) {
				// The range check here is on SelectedIndex itself, not on the mapped index.
				if (GetCurrentIndex(GlobalContext) != SelectedIndex) {
					SyncLayoutToElements(GlobalContext);
				} // if
			} // if
			
			if ((DisplayMode == 4) && (IsEnabled) && (( __globalContext.Visuelembase.Commands.IsRunning))) {
				if ((GetCurrentElementIndex(GlobalContext) >= 0) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level)) {
					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)]).Update((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				} // if
			} // if

			if (! ((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject) && (( __globalContext.Visuelembase.Commands.IsRunning))) {
				// PendingRefresh latches the dirty flag for SyncFrameLayout.
				PendingRefresh = Data.InputData.Animation.IsDirty;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ambp8=recVirt;
				CopySurroundingRect(ambp8, GlobalContext);
				
				FrameBounds.TopLeft = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)  recVirt.TopLeft.__getDeepCopy(GlobalContext));
				FrameBounds.BottomRight = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)  recVirt.BottomRight.__getDeepCopy(GlobalContext));
				PELTELOR.ElreVia.ConvertedIECCode.IntWrapper val_virt=new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(val);
				PELTELOR.ElreVia.ConvertedIECCode.IntWrapper val2_virt=new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(val2);
				ClampScrollRange(val_virt, val2_virt, GlobalContext);
				val=val_virt.value;
				val2=val2_virt.value;

				LayoutHandler.SetScrollOffsets(val, val2, GlobalContext);
				LayoutHandler.Update(GlobalContext);
				
				// Auto-scroll step driven by the handler's direction state, limited to the ranges
				// just computed.
				ApplyScrollOffset(val, val2, GlobalContext);

				if (! ((Object)SizeSource.First == __globalContext.Visuelembase.Constants2.NullObject)) {
					// A bound value is first pushed into the handler and then overwritten with the
					// handler's resulting position.
					LayoutHandler.CheckFlag(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(SizeSource.First.GetValue(GlobalContext)), GlobalContext);
					SizeSource.First.SetValue((float)(LayoutHandler.GetMode(GlobalContext)), GlobalContext);
				} // if
				if (! ((Object)SizeSource.Second == __globalContext.Visuelembase.Constants2.NullObject)) {
					LayoutHandler.CheckState(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(SizeSource.Second.GetValue(GlobalContext)), GlobalContext);
					SizeSource.Second.SetValue((float)(LayoutHandler.GetCount(GlobalContext)), GlobalContext);
				} // if

				PlacementJob.SetHorizontal(this.GetCurrentElementIndex(GlobalContext), ((float)LayoutHandler.GetMode(GlobalContext)), GlobalContext);
				PlacementJob.SetVertical(this.GetCurrentElementIndex(GlobalContext), ((float)LayoutHandler.GetCount(GlobalContext)), GlobalContext);

				// Selected and Enabled record whether horizontal and vertical scrolling exist for
				// this child. ComputeVisibleArea and SyncFrameLayout act on them.
				PlacementJob.SetSelected(this.GetCurrentElementIndex(GlobalContext), (val > 0), GlobalContext);
				PlacementJob.SetEnabled(this.GetCurrentElementIndex(GlobalContext), (val2 > 0), GlobalContext);
			} // if
			
			if (IsEnabled) {
				if ((GetCurrentElementIndex(GlobalContext) >= 0) && (GetCurrentElementIndex(GlobalContext) < ChildElements.Level)) {
					// A child that takes a short pair gets the frame width and height through
					// SetPosition.
					if ((dja = (Object)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)] as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IShortPairHandler) != null) {
						aR = __globalContext.Visuelembase.RegionToRect(Bounds, GlobalContext);
						dja.SetPosition((short)(aR.BottomRight.X - aR.TopLeft.X), (short)(aR.BottomRight.Y - aR.TopLeft.Y), GlobalContext);
					} // if
					sizeVirt = ( (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) ChildElements.Elements[GetCurrentElementIndex(GlobalContext)].GetSize((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
					// A child that passes IsElementVisible defines ViewSize alone. For other
					// children, each axis is at least the FrameBounds extent plus 1. Example: a
					// 150x80 child with FrameBounds from 0,0 to 199,99 gives 200x100.
					if (IsElementVisible(ChildElements.Elements[GetCurrentElementIndex(GlobalContext)], GlobalContext)) {
						ViewSize.X = sizeVirt.X;
						ViewSize.Y = sizeVirt.Y;
					} else {
						ViewSize.X = System.Math.Max(sizeVirt.X, (short)((FrameBounds.BottomRight.X - FrameBounds.TopLeft.X) + 1));
						ViewSize.Y = System.Math.Max(sizeVirt.Y, (short)((FrameBounds.BottomRight.Y - FrameBounds.TopLeft.Y) + 1));
					} // if
					
					((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[GetCurrentElementIndex(GlobalContext)]).Update((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				} // if
			} // if
			
			return __result;
		}

		/// <summary>
		/// Answers AccessRead without filling in the request.
		/// </summary>
		public virtual short GetSimpleElementInfo(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			short __result = 0;
   	
   	__result = __globalContext.Visuelembase.InfoCodeSet.AccessRead;
   	return __result;
		}

		/// <summary>
		/// Lets the visitor visit LayoutHandler. Nothing happens without a handler.
		/// </summary>
		public virtual void ForwardLayoutSource(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementVisitor visitor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			if (! ((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject)) {
				LayoutHandler.Accept(visitor, GlobalContext);
			} // if
		}

		/// <summary>
		/// Applies one auto-scroll step when the handler implements ILayoutCollection. The step
		/// comes from the FrameScrollStepPixels style, with 17 passed as the default. GetFirst
		/// values 2 and 1 move the vertical position; only when neither applies do GetLast values 3
		/// and 4 move the horizontal one. Each result is kept between 0 and the given maximum.
		/// Example: vertical position 90, step 17 and maximum 100 give 100.
		/// </summary>
		public virtual bool ApplyScrollOffset(int maxHorizontal, int maxVertical, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;

		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ILayoutCollection cyComp = null;
		int speed = 0;
		int val = 0;
		int speedLimit = 17;

	if ((cyComp = (Object)LayoutHandler as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ILayoutCollection) != null) {
		speed = Convert.ToInt32(__globalContext.Visuelembase.Commands.Style.GetDINT(__globalContext.Visuelembase.StyleKeys.FrameScrollStepPixels.GetString(), speedLimit, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
   		if (cyComp.GetFirst(GlobalContext) == 2) { // scroll down
    		val = cyComp.GetCount(GlobalContext) + speed;
    		val = System.Math.Min(val, maxVertical);
    		cyComp.FindNext(val, true, GlobalContext);
    	} else
    	if (cyComp.GetFirst(GlobalContext) == 1) { // scroll up
    		val = cyComp.GetCount(GlobalContext) - speed;
    		val = System.Math.Max(val, 0);
    		cyComp.FindNext(val, true, GlobalContext);
    	} else
    	if (cyComp.GetLast(GlobalContext) == 3) { // scroll left
    		val = cyComp.GetMode(GlobalContext) - speed;
    		val = System.Math.Max(val, 0);
    		cyComp.Find(val, true, GlobalContext);
    	} else
    	if (cyComp.GetLast(GlobalContext) == 4) { // scroll right
    		val = cyComp.GetMode(GlobalContext) + speed;
    		val = System.Math.Min(val, maxHorizontal);
    		cyComp.Find(val, true, GlobalContext);
    	} // if
    } // if

	return __result;
	}

		/// <summary>
		/// Scroll step: 0 in LayoutMode 0, 1 when LineWidth is below 2, LineWidth in LayoutMode 1,
		/// and 1 otherwise. Example: LineWidth 4 gives 4 in LayoutMode 1 and 1 in LayoutMode 2.
		/// </summary>
		public virtual short GetScrollStep(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short __result = 0;
	short j=0;
	
		short __n0 = 0;
		if (LayoutMode == 0) {
			__n0 = 0;
		} else {
			if (LineWidth < 2) {
				__n0 = 1;
			} else {
				__n0 = (LayoutMode == 1) ? LineWidth : ((short)1);
			} // if
		} // if
		j = __n0;
		__result = j;
		return __result;
		}

		/// <summary>
		/// Reports an error built from a fixed prefix, FrameName, the message after a comma, and
		/// the code as text, with event flag FlagA.
		/// </summary>
		public virtual bool LogFrameError(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString message, short code, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;

			message = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString) message.__getDeepCopy());

			bool __result = false;
			__globalContext.Visuelembase.ReportErrorWithDetails(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(7, "Frame: "),
					FrameName,
					PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(", ", message),
					PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(code),
					__globalContext.Cmplog.EventFlags.FlagA,
					GlobalContext
				);
			return __result;
		}

		/// <summary>
		/// Closes the bracket with ChartMath as renderer; see RefreshRegion.
		/// </summary>
		public virtual bool RefreshRootRegionFlags(bool invalidate, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __result = false;

		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement imb=Data.GlobalData.ChartMath;
		RefreshRegion(invalidate, imb, GlobalContext);
			return __result;
		}

		/// <summary>
		/// Index of the child to display: the scroll controller's mapping of SelectedIndex. Many
		/// methods call this repeatedly and compare the result against ChildElements.Level before
		/// use.
		/// </summary>
		public virtual short GetCurrentElementIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short __result = 0;
	short ret=0;
			
			short __n0 = 0;

			ret = ScrollController.GetNext((short)SelectedIndex, GlobalContext);

			__n0 = ret;
			__result = __n0;
			return __result;
		}

		/// <summary>
		/// Passes an input event to the right receiver. Events from the input source or from a
		/// closed dialog go straight to Owner2 when it exists. Otherwise, and only while the toggle
		/// is neither enabled nor focused, the event may be rejected for falling outside the frame,
		/// and is dispatched to Owner2 for a non-negative LastIndex. If it is not handled there, or
		/// the current child is a visible component, it goes to LayoutHandler's HandleKey, then to
		/// the current child inside SetInputScope, then to LayoutHandler's TryHandle. The result is
		/// true when any receiver handled it.
		/// </summary>
		public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent evt, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
		
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase vepBehavior = Owner2;
		
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tset=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ipp=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);

		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState inputBlocker = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogArrayState(GlobalContext);
		bool tastNotThrough = false;
		bool frameIsSelected = false;
		bool keyNotLegal = false;
		bool lockedVp = false;
		bool isInputEvent = false;
		
		short actInt = GetCurrentElementIndex(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo valInfoVarDesc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
		bool visibleComponent = false;

		// Param1 1 marks the current child as a visible component. A result from Owner2 then no
		// longer keeps the event from reaching the handler and the child.
		if (actInt >= 0 && actInt < ChildElements.Level) {
			valInfoVarDesc.RequestedInfo = __globalContext.Visuelembase.InfoCodeSet.dlz;
			valInfoVarDesc.WriteAccess = true;
			valInfoVarDesc.Recursive = false;
			valInfoVarDesc.Param1 = 0;
			valInfoVarDesc.Param2 = 0;
			((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[actInt]).ElementInfo(valInfoVarDesc, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			if (valInfoVarDesc.Param1 == 1) {
				visibleComponent = true;
			} // if
		} // if

		if ((! ((Object)Owner2 == __globalContext.Visuelembase.Constants2.NullObject)) &&((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)evt).Source == __globalContext.Visuelembase.Constants2.InputSource)
				 || (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)evt).Source == __globalContext.Cmpvisuhandler.EventKind.DialogClosed))) {
			__result = Owner2.DispatchMouseEvent(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)evt), Data, this, LastIndex, GlobalContext);
			return __result;
		} // if
		
		__result = false;

		if ((! Toggle.IsEnabled) && (! (Toggle.IsFocused))) {
    			// Hit testing applies to mouse and bvf events while IsActive6 is set.
    			// frameIsSelected stays false throughout this method.
    			tastNotThrough = (IsActive6) & 
    					 ((((__globalContext.Visuelembase.IsMouseEvent(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)evt), GlobalContext)) || (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)evt).Source == __globalContext.Cmpvisuhandler.EventKind.bvf))));
    			lockedVp = IsActive(GlobalContext)&!((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)evt).Source == __globalContext.Cmpvisuhandler.EventKind.bvf) | (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)evt).Source == __globalContext.Cmpvisuhandler.EventKind.MouseDown));
    			// keyNotLegal skips the hit test when lockedVp is set or the event sequence has
    			// any StepFour bit.
    			keyNotLegal = (lockedVp) | 
    						!(((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)evt).Sequence&__globalContext.Visuelembase.Constants2.StepFour) == 0));

			if (tastNotThrough && !(frameIsSelected) && !(keyNotLegal)) {
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ambp10=tset;
				CopySurroundingRect(ambp10, GlobalContext);
				ipp = __globalContext.Visuelembase.ext(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)evt).Flags, GlobalContext);
				
				ipp = Data.GlobalData.ChartMath.ResolveVisuHandle(ipp, GlobalContext);
				// An event outside the frame rectangle ends handling with false before Owner2 sees
				// it.
				if (! (__globalContext.Visuelembase.IsPointInRect(ipp, tset, GlobalContext))) {
					return __result;
				} // if
			} // if
    			
    			if (! ((Object)Owner2 == __globalContext.Visuelembase.Constants2.NullObject)) {
				if (LastIndex >= 0) {
					__result = vepBehavior.DispatchMouseEvent(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)evt), Data, this, LastIndex, GlobalContext);
				} // if
			} // if
			
			// isInputEvent carries whether the event was consumed. Clearing it for visible
			// components lets the handler and the child see the event as well.
			isInputEvent = __result;
			
			if (visibleComponent) {
				isInputEvent = false;
			} // if
			
			if (! isInputEvent) {
				// The nesting counters are raised before the handler and child calls and lowered
				// afterwards under the same condition, so they stay balanced.
				if ((visibleComponent) && (__result)) {
					Data.InputData.Palette.IncrementNesting(GlobalContext);
					Data.InputData.Timers.IncrementNesting(GlobalContext);
				} // if
				
				if ((! ((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject)) && (!(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)evt).Source == __globalContext.Visuelembase.Constants2.InputSource))) {
					if (! frameIsSelected) {
						isInputEvent = LayoutHandler.HandleKey(LayoutHandle, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)evt), GlobalContext);
					}; // if
				} else {
					RefreshRootRegion(false, GlobalContext);
				} // if
				
				// The index is read again, so a change made by the handler call is taken into
				// account.
				actInt = GetCurrentElementIndex(GlobalContext);
				
				if ((actInt >= 0) && (actInt < ChildElements.Level) && (! isInputEvent)) {
					SetInputScope(true, inputBlocker, true, GlobalContext);
					
					isInputEvent = ((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)ChildElements.Elements[actInt]).HandleInput(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)evt), GlobalContext);

					SetInputScope(false, inputBlocker, true, GlobalContext);
				} // if
				
				if ((! ((Object)LayoutHandler == __globalContext.Visuelembase.Constants2.NullObject)) && (!(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)evt).Source == __globalContext.Visuelembase.Constants2.InputSource))) {
					if (! frameIsSelected) {
						isInputEvent |= LayoutHandler.TryHandle(LayoutHandle, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)evt), isInputEvent, GlobalContext);
					} // if
				} else {
					RefreshRootRegionFlags(false, GlobalContext);
				} // if

				if ((visibleComponent) && (__result)) {
					Data.InputData.Palette.DecrementNesting(GlobalContext);
					Data.InputData.Timers.DecrementNesting(GlobalContext);
				} // if
				
			} // if
		} // if
		// The Owner2 result and the later handling result are combined.
		__result |= isInputEvent;
		return __result;
		}

		/// <summary>
		/// Numbers children that share a name, only for recursive requests. Each child receives the
		/// request with Param2 set to how many earlier children had the same name, counted in a
		/// table of 21 entries. Example: names A, B, A give 0, 0 and 1. A failed table update is
		/// logged.
		/// </summary>
		public virtual void ListVisualizations(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
	short i=0;
	
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.KeyedValueTable tryFindByName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.KeyedValueTable(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TableEntry[] frmInfos;
		
		int ambp0 = 21;
		frmInfos = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_35(new int[] { ambp0 }, GlobalContext);
		for(int ambp1 = 0; ambp1 < ambp0; ambp1 ++) {
			frmInfos[ambp1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TableEntry(GlobalContext);
		}
		PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC virtVis=null;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString frmLoc=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		short jumpCnt = 0;

		if (info.Recursive) {
			tryFindByName.Initialize(frmInfos, 21, GlobalContext);
			// connect all variants of symbol, first
			for(i=0; i<=(ChildElements.Level-1); i++) {
				virtVis = ChildElements.Elements[i];
				frmLoc.__MOVE(virtVis.GetName(false, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
				
				if (tryFindByName.Contains(frmLoc, GlobalContext)) {
					jumpCnt = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_INT(tryFindByName.GetValue(frmLoc, GlobalContext));
				} else {
					jumpCnt = ((short)0);
				} // if
				
				info.Param2 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(jumpCnt))&4294967295L;
				((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)virtVis).ElementInfo(info, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				if (! tryFindByName.SetValue(frmLoc, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD((short)(jumpCnt + 1)), GlobalContext)) {
					LogFrameError(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(44, "Too many different visualizations in a frame"),
							((short)0), GlobalContext);
				} // if
			} // for
		} // if
		}

		/// <summary>
		/// Focus may move to this frame only while the toggle is neither enabled nor focused and
		/// Owner2 exists. Then a non-negative LastIndex requires Owner2's element info to differ
		/// from Fg.ali, while a negative one allows focus directly.
		/// </summary>
		public override bool ShouldRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase pBeh = Owner2;
			
			__result = false;
			if (! (Toggle.IsEnabled)) {
    			 	if (! (Toggle.IsFocused)) {
    			 		if (! ((Object)Owner2 == __globalContext.Visuelembase.Constants2.NullObject)) {
    			 			if (! ((Object)pBeh == __globalContext.Visuelembase.Constants2.NullObject) && (LastIndex >= 0)) {
    			 				__result = pBeh.GetElementInfo(Data, this, LastIndex, GlobalContext) != __globalContext.Visuinputs.Fg.ali;
    					} else {
    						__result = true;
    					} // if
    				} // if
    			 } // if
    		} // if
    		return __result;
		}

		/// <summary>
		/// Keeps ClientData.IsLocked equal to IsEnabled. On a change, the current child's elements
		/// first get a recursive visibility request.
		/// </summary>
		public virtual bool SyncClientFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
    
	VisuElementFlags ins = null; 

	if (! ((Object)ClientData == __globalContext.Visuelembase.Constants2.NullObject)) {
		ins = ClientData;
		if (ins.IsLocked != IsEnabled) {
			SetElementVisibility(GetCurrentElementIndex(GlobalContext), IsEnabled, true, GlobalContext);
		} // if
		ins.IsLocked = IsEnabled;
	} // if
	return __result;
		}

		/// <summary>
		/// Runs RefreshRegion with the given renderer and no invalidation.
		/// </summary>
		public virtual void RefreshRegionOnly(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement imbVirt=renderer;
			RefreshRegion(false, imbVirt, GlobalContext);
		}

		/// <summary>
		/// Refreshes state from the toggle. Frames with an OwnerFrame first run Visuelems.jkn.
		/// IsEnabled and Pressed then become the inverse of the toggle flags, and the client flags
		/// are synced. An enabled frame applies an in-range ValueBinding value as the client's
		/// child index.
		/// </summary>
		public override bool RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalContext = (__GlobalContext) GlobalContext;
			
			bool __result = false;
		short i=0;
		
    		if (! ((Object)OwnerFrame == __globalContext.Visuelembase.Constants2.NullObject)) {
	   		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 dkXVirt=Toggle;
		    	__globalContext.Visuelems.jkn(this, Owner2, LastIndex, Data, OwnerFrame, dkXVirt, GlobalContext);
    		} // if
		// With this inversion, an enabled frame corresponds to a toggle whose IsEnabled is false,
		// the same condition that PaintElement, ProcessText and GetUpdateRects test on the toggle.
		IsEnabled = !(Toggle.IsEnabled);
		Pressed = !(Toggle.IsFocused);
		
		SyncClientFlags(GlobalContext);
		
		if (IsEnabled) {
    		if (! ((Object)ValueBinding == __globalContext.Visuelembase.Constants2.NullObject)) {
    			i = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)ValueBinding.GetValue(GlobalContext)));
				if ((i >= 0) && (i < ChildElements.Level)) {
    				this.SetVisuIndex(Data, i, GlobalContext);
    			} // if
			} // if
		} // if
		return __result;
		}
	
}
}
