/*
 * Implements a clickable on/off visual element that computes its screen rectangle, decides when to
 * repaint, and turns mouse or touch events into writes to the value held by the current frame.
 * Construction runs Activate, which runs __init, so every field is set before any other call.
 * AttachVisualisation does one-time label and tooltip setup, and RefreshContent then re-syncs
 * Toggle through ChildElement on each refresh. HandleInput keeps the pressed state in
 * ToggleState.isLocked, and GetUpdateCounter folds that state into the checksum that
 * GetUpdateRects compares, so pressing or releasing triggers a repaint. Cancel hands back the
 * ClientDataIndex slot that Initialize takes.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
	public  class SpecialControlElement : SpecialControlElement2, IVisualElementIEC, IElementLayoutHandler, IItemHandler
	{
		
		
		public ElementTexts TooltipElement;
		public ElementLook ElementInfo2;
		public ElementState ToggleState;
		/// <summary>
		/// Index of the client-specific data slot. The value -1 means no slot is held, and Cancel
		/// releases and resets it only when it differs from -1.
		/// </summary>
		public int ClientDataIndex;
		/// <summary>
		/// Stays true until AttachVisualisation sees a nonzero Position.Extra1 and Extra2 and runs
		/// its one-time setup.
		/// </summary>
		public bool IsPendingLayout;
		public ToggleInputElement InputList;
		/// <summary>
		/// Not set by __init, so it is null on a fresh instance until __MOVE copies it from another
		/// element.
		/// </summary>
		public char[] TooltipText;
		public visuelembase.ElementTexts SourceElement;
		public ElementReferenceHolder DisplayStyle;
		/// <summary>
		/// Null after __init. While it is null, RefreshContent skips the Toggle sync and
		/// GetUpdateCounter leaves out the child checksum.
		/// </summary>
		public DualElement ChildElement;
		
		public SpecialControlElement(IGlobalContext GlobalContext) : 
				base(GlobalContext)
		{
			// The cast throws InvalidCastException if the context is not a __GlobalContext.
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			Activate(false, false, GlobalContext);
		}
		
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			TooltipElement = new ElementTexts(GlobalContext);
			ElementInfo2 = new ElementLook(GlobalContext);
			ToggleState = new ElementState(GlobalContext);
			ClientDataIndex = -1;
			IsPendingLayout = true;
			InputList = new ToggleInputElement(GlobalContext);
			SourceElement = new visuelembase.ElementTexts(GlobalContext);
			DisplayStyle = new ElementReferenceHolder(GlobalContext);
			ChildElement = null;
		}
		
		/// <summary>
		/// Builds a fresh instance, whose constructor already ran __init, and then overwrites its
		/// fields from this one through __MOVE.
		/// </summary>
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			SpecialControlElement result = new SpecialControlElement(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Copies every field from another SpecialControlElement. Nested objects such as Toggle,
		/// Position, Bounds and ViewState go through __getDeepCopy or __MOVE, while Data,
		/// Visualisation, Owner, ToggleState, TooltipText and ChildElement are assigned directly.
		/// The source must be a SpecialControlElement or the cast throws.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			SpecialControlElement src = ((SpecialControlElement)(obj));
			Data = src.Data;
			Visualisation = src.Visualisation;
			Owner = src.Owner;
			Toggle = ((ElementFlags2)(src.Toggle.__getDeepCopy(GlobalContext)));
			StaticStateSet = src.StaticStateSet;
			IsEnabled = src.IsEnabled;
			LineWidth = src.LineWidth;
			LastIndex = src.LastIndex;
			Position = ((ShapePoint)(src.Position.__getDeepCopy(GlobalContext)));
			Bounds = ((ChildSlots)(src.Bounds.__getDeepCopy(GlobalContext)));
			ActiveText.__MOVE(src.ActiveText);
			TextWhenTrue.__MOVE(src.TextWhenTrue);
			TextWhenFalse.__MOVE(src.TextWhenFalse);
			AltText.__MOVE(src.AltText);
			OffsetX = src.OffsetX;
			OffsetY = src.OffsetY;
			ViewState = ((cmpvisuhandler.VisuPoint)(src.ViewState.__getDeepCopy(GlobalContext)));
			TooltipElement = ((ElementTexts)(src.TooltipElement.__getDeepCopy(GlobalContext)));
			ElementInfo2 = ((ElementLook)(src.ElementInfo2.__getDeepCopy(GlobalContext)));
			ToggleState = src.ToggleState;
			ClientDataIndex = src.ClientDataIndex;
			IsPendingLayout = src.IsPendingLayout;
			InputList = ((ToggleInputElement)(src.InputList.__getDeepCopy(GlobalContext)));
			TooltipText = src.TooltipText;
			SourceElement = ((visuelembase.ElementTexts)(src.SourceElement.__getDeepCopy(GlobalContext)));
			DisplayStyle = ((ElementReferenceHolder)(src.DisplayStyle.__getDeepCopy(GlobalContext)));
			ChildElement = src.ChildElement;
		}
		
		/// <summary>
		/// Both startup flags are ignored. It only re-runs __init, which resets all element fields
		/// to their defaults, and it always reports false.
		/// </summary>
		public override bool Activate(bool StartupAllocation, bool StartupDBAndFBAndValueCheck, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __STARTUP = false;
			return __STARTUP;
		}
		
		/// <summary>
		/// Repaints only when the element's checksum changed since the last call. The new area is
		/// the element region inflated by ElementInfo2.Version, joined with the handle rectangle
		/// when DrawElementHandle reports one. If a previous rectangle is stored on the item and
		/// differs from the new area, that old area is invalidated too, so no stale pixels remain
		/// where the element used to be. The method always returns false.
		/// </summary>
		public override bool GetUpdateRects(short Element, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			bool __GETUPDATERECTS = false;
			VisuElement2 cursel = null;
			ChildSlots bounds = new ChildSlots(GlobalContext);
			VisuRectangle redrawarea = new VisuRectangle(GlobalContext);
			VisuRectangle rect = new VisuRectangle(GlobalContext);
			bool isselected = false;
			long checksum = 0;
			// An early exit when the element handler says no update is needed for this element at
			// the current command counter.
			if (!__globalcontext.Visuelembase.IsUpdateRequired(Element, __globalcontext.Visuelembase.Commands.Counter, GlobalContext))
			{
				return __GETUPDATERECTS;
			}
			// The mask keeps the low 32 bits, so the value matches the stored Flags. For example,
			// 0x100000005 becomes 5.
			checksum = GetUpdateCounter(GlobalContext) & 4294967295L;
			cursel = Data.Info.Items[((int)(Element))];
			// The checksum is stored in cursel.Flags further down, so the next call with an
			// unchanged counter skips all invalidation.
			if (checksum != cursel.Flags)
			{
				if (Data.GlobalData.ChartMath.DrawElementHandle(rect, GlobalContext))
				{
					isselected = true;
				}
				ComputeBounds(Position, bounds, GlobalContext);
				redrawarea = __globalcontext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(bounds, GlobalContext), GlobalContext);
				__globalcontext.Visuelembase.InflateRect(redrawarea, ElementInfo2.Version, GlobalContext);
				if (isselected)
				{
					redrawarea = __globalcontext.Visuelembase.UnionRect(redrawarea, rect, GlobalContext);
				}
				Data.GlobalData.Canvas.Invalidate(redrawarea, GlobalContext);
				cursel.Flags = checksum & 4294967295L;
				// A stored rectangle equal to NullObject is left as it is. Only an existing
				// rectangle is compared with the new area and replaced by it.
				if (!((object)cursel.Bounds == __globalcontext.Visuelembase.Constants2.NullObject))
				{
					VisuRectangle tmpRect1 = cursel.Bounds;
					VisuRectangle tmpRect2 = redrawarea;
					bool f = __globalcontext.Visuelembase.RectsEqual(tmpRect1, tmpRect2, GlobalContext);
					if (!f)
					{
						Data.GlobalData.Canvas.Invalidate(cursel.Bounds, GlobalContext);
					}
					cursel.Bounds = ((VisuRectangle)(redrawarea.__getDeepCopy(GlobalContext)));
				}
			}
			return __GETUPDATERECTS;
		}
		
		/// <summary>
		/// Accumulates a 32-bit checksum from three optional parts: the child element's checksum,
		/// the current frame's value, and, at level 0, the IsFocused flag. Any change in these
		/// parts changes the result that GetUpdateRects compares.
		/// </summary>
		public override long GetUpdateCounter(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			long res = 0;
			if (!((object)ChildElement == __globalcontext.Visuelembase.Constants2.NullObject))
			{
				// Each step re-masks to 32 bits so the running sum stays in the UDINT range.
				res = __globalcontext.Visuelembase.VisuFctAddChecksum(res, ChildElement.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
			}
			if (!((object)GetCurrentFrame(GlobalContext) == __globalcontext.Visuelembase.Constants2.NullObject))
			{
				res = __globalcontext.Visuelembase.VisuFctAddChecksum(res, GetCurrentFrame(GlobalContext).ReadValue(GlobalContext), GlobalContext) & 4294967295L;
			}
			if (GetLevel(GlobalContext) == 0)
			{
				// As GetLevel is written here it returns 0, so the lock state from IsFocused is
				// part of the checksum and a press or release forces a repaint.
				res = __globalcontext.Visuelembase.VisuFctAddChecksum(res, __Predefined.__ConversionFunctions.BOOL_TO_UDINT(IsFocused(GlobalContext)), GlobalContext) & 4294967295L;
			}
			return res;
		}
		
		/// <summary>
		/// Hit-tests against the same offset region that GetUpdateRects invalidates. The point is
		/// replaced by its __getDeepCopy before use.
		/// </summary>
		public override bool ContainsPoint(IVisuStructPoint pnt, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			pnt = ((cmpvisuhandler.VisuPoint)(((cmpvisuhandler.VisuPoint)(pnt)).__getDeepCopy(GlobalContext)));
			bool CONTAINSPOINT = false;
			ChildSlots rt = new ChildSlots(GlobalContext);
			ChildSlots check = new ChildSlots(GlobalContext);
			ComputeBounds(Position, check, GlobalContext);
			rt = Data.GlobalData.ChartMath.GetRegionOffset(check, GlobalContext);
			CONTAINSPOINT = __globalcontext.Visuelembase.IsPointInRegion(((cmpvisuhandler.VisuPoint)(pnt)), rt, GlobalContext);
			return CONTAINSPOINT;
		}
		
		/// <summary>
		/// Clearing StaticStateSet makes the next RefreshContent re-sync Toggle from ChildElement
		/// and recompute IsEnabled.
		/// </summary>
		public override bool SetStaticState(IGlobalContext GlobalContext)
		{
			bool SETSTATICSTATE = false;
			StaticStateSet = false;
			return SETSTATICSTATE;
		}
		
		public override char[] GetTooltip(IGlobalContext GlobalContext)
		{
			char[] GETTOOLTIP = null;
			// The hint is refreshed from SourceElement.Hint in both RefreshContent and
			// AttachVisualisation.
			GETTOOLTIP = TooltipElement.Hint;
			return GETTOOLTIP;
		}
		
		/// <summary>
		/// At level 1 it routes event code 128 with focus over the element's surrounding rectangle.
		/// At any other level it does nothing. It always returns false.
		/// </summary>
		public virtual bool ApplyBounds(IElementBatch batch, IGlobalContext GlobalContext)
		{
			bool APPLYBOUNDS = false;
			if (GetLevel(GlobalContext) == 1)
			{
				batch.RouteEventWithFocus(128L, ((VisuRectangle)(GetSurroundingRect(GlobalContext))), GlobalContext);
			}
			return APPLYBOUNDS;
		}
		
		/// <summary>
		/// Returns a new empty IEC string. UpdateOnOffLabels appends its suffixes to it.
		/// </summary>
		public override __IecString CreateEmptyText(IGlobalContext GlobalContext)
		{
			__IecString Result = new __IecString();
			__IecString CREATEEMPTYTEXT = new __IecString();
			Result.__MOVE(CREATEEMPTYTEXT);
			return Result;
		}
		
		/// <summary>
		/// Always returns 0 here. The level-1 branches in HandleInput, ApplyBounds and
		/// RefreshContent depend on an override returning 1.
		/// </summary>
		public override short GetLevel(IGlobalContext GlobalContext)
		{
			short GETLEVEL = 0;
			short level = 0;
			GETLEVEL = level;
			return GETLEVEL;
		}
		
		/// <summary>
		/// Draws the focus rectangle only while Toggle.IsEnabled is false. The region used for the
		/// dirty check is inflated by look.Version, while the drawn frame is deflated by inset on
		/// all four sides. For example, with inset 2 the frame sits 2 units inside the bounds on
		/// each side. colors and look are replaced by their deep copies before use.
		/// </summary>
		public virtual bool ProcessText(VisualElementState state, FilledColorScheme colors, ElementLook look, short inset, short index, long flags, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			colors = ((FilledColorScheme)(colors.__getDeepCopy(GlobalContext)));
			look = ((ElementLook)(look.__getDeepCopy(GlobalContext)));
			bool PROCESSTEXT = false;
			ChildSlots bounds = new ChildSlots(GlobalContext);
			ChildSlots frame = new ChildSlots(GlobalContext);
			if (!Toggle.IsEnabled)
			{
				ComputeBounds(Position, bounds, GlobalContext);
				frame = ((ChildSlots)(bounds.__getDeepCopy(GlobalContext)));
				__globalcontext.Visuelembase.InflateRegion(bounds, look.Version, GlobalContext);
				__globalcontext.Visuelembase.DeflateRegion(frame, inset, inset, inset, inset, GlobalContext);
				if (__globalcontext.Visuelembase.IsRegionDirty(Data, bounds, GlobalContext))
				{
					Data.GlobalData.ChartMath.DrawFocusRect(frame, 0, look, colors, true, Data, Data.PaintBuffer, GlobalContext);
				}
			}
			return PROCESSTEXT;
		}
		
		/// <summary>
		/// Returns the value written when a level-1 press is released. The press itself writes its
		/// negation, so here a press writes true and a release writes false.
		/// </summary>
		public virtual bool GetDefaultToggle(IGlobalContext GlobalContext)
		{
			bool GETDEFAULTTOGGLE = false;
			bool value = false;
			GETDEFAULTTOGGLE = value;
			return GETDEFAULTTOGGLE;
		}
		
		public virtual bool UpdateOnOffLabels(IGlobalContext GlobalContext)
		{
			bool UPDATEONOFFLABELS = false;
			// Both labels start from CreateEmptyText, so they become the bare suffixes "-On" and
			// "-Off".
			TextWhenTrue.__MOVE(__Predefined.__IecString.__CONCAT(CreateEmptyText(GlobalContext), "-On"));
			TextWhenFalse.__MOVE(__Predefined.__IecString.__CONCAT(CreateEmptyText(GlobalContext), "-Off"));
			return UPDATEONOFFLABELS;
		}
		
		public override bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)
		{
			bool SETCLIENTDATA = false;
			// The cast throws InvalidCastException unless clientData is a ClientData2.
			base.SetClientData(((ClientData2)(clientData)), GlobalContext);
			return SETCLIENTDATA;
		}
		
		/// <summary>
		/// Starts from Constants.LevelOne and replaces it with the SetFocusedElement result only on
		/// a hit while ShouldRedraw holds. For StatusNine a hit means states[stateIndex] equals
		/// stateTo, and an index outside the array throws. For StatusSixteen a hit means the caller
		/// is this element's Owner. For any other mode a hit means StatesEqual reports a change
		/// between oldState and newState.
		/// </summary>
		public virtual long ComputeHitMask(ClientData2 clientData, VisualElementState oldState, VisualElementState newState, long mode, long extra, short[] states, IVisualElementIEC visuElt, short stateFrom, short stateTo, short stateIndex, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			long COMPUTEHITMASK = 0;
			bool hit = false;
			COMPUTEHITMASK = __globalcontext.Visuelembase.Constants.LevelOne & 4294967295L;
			if (mode == __globalcontext.Visuelembase.Constants.StatusNine)
			{
				if (states[((int)(stateIndex))] == stateTo)
				{
					hit = true;
				}
			}
			else if (mode == __globalcontext.Visuelembase.Constants.StatusSixteen)
			{
				if ((object)visuElt == (object)Owner)
				{
					if (ShouldRedraw(GlobalContext))
					{
						hit = true;
					}
				}
			}
			else
			{
				if (!__globalcontext.Visuelembase.StatesEqual(oldState, newState, stateFrom, stateTo, stateIndex, GlobalContext))
				{
					if (ShouldRedraw(GlobalContext))
					{
						hit = true;
					}
				}
			}
			if (ShouldRedraw(GlobalContext) & hit)
			{
				COMPUTEHITMASK = __globalcontext.Visuelembase.SetFocusedElement(Data, newState, ((VisuRectangle)(GetSurroundingRect(GlobalContext))), stateFrom, stateTo, stateIndex, this, GlobalContext) & 4294967295L;
			}
			return COMPUTEHITMASK;
		}
		
		/// <summary>
		/// Decides whether a held press ends. It returns true on MouseUp, or when the same touch is
		/// now outside the bounds. Because &amp; binds tighter than |, the expression reads as
		/// MouseUp | (sameTouch &amp; !inside). Without multi-touch, or when the event carries no
		/// touch id, every event counts as the same touch. For example, a press held by touch 3
		/// that receives an outside move from touch 5 does not end.
		/// </summary>
		public virtual bool CheckToggleInput(VisuEvent visuEvent, ChildSlots bounds, cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			// bounds and point are replaced by their deep copies, so the caller's objects are not
			// changed through them.
			bounds = ((ChildSlots)(bounds.__getDeepCopy(GlobalContext)));
			point = ((cmpvisuhandler.VisuPoint)(point.__getDeepCopy(GlobalContext)));
			bool CHECKTOGGLEINPUT = false;
			bool inside = false;
			bool sameTouch = false;
			int touchId = 0;
			if ((object)ToggleState != __globalcontext.Visuelembase.Constants2.NullObject && ToggleState.isLocked)
			{
				inside = __globalcontext.Visuelembase.IsPointInRegion(point, bounds, GlobalContext);
				if (__globalcontext.Visuelembase.IsMultiTouchEnabled(GlobalContext) & IsInVisualisation(GlobalContext))
				{
					VisuEvent evt = visuEvent;
					IntWrapper touchIdWrapper = new IntWrapper(0);
					BoolWrapper isPrimary = new BoolWrapper(false);
					bool hasTouch = __globalcontext.Visuelembase.GetTouchId(evt, touchIdWrapper, isPrimary, GlobalContext);
					touchId = touchIdWrapper.value;
					if (hasTouch)
					{
						sameTouch = touchId == ToggleState.stateCode;
					}
					else
					{
						sameTouch = true;
					}
				}
				else
				{
					sameTouch = true;
				}
				CHECKTOGGLEINPUT = visuEvent.Source == __globalcontext.Cmpvisuhandler.EventKind.MouseUp | sameTouch & !inside;
			}
			return CHECKTOGGLEINPUT;
		}
		
		public virtual bool IsInVisualisation(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			bool ISINVISUALISATION = false;
			bool online = false;
			// The && short-circuits, so Data.GlobalData is not read when Data is NullObject.
			online = (object)Data != __globalcontext.Visuelembase.Constants2.NullObject && Data.GlobalData.dwe;
			ISINVISUALISATION = online;
			return ISINVISUALISATION;
		}
		
		/// <summary>
		/// Stores the visualisation, then hands off to AttachVisualisation, which does the one-time
		/// label setup.
		/// </summary>
		public override bool Initialize(IVisualisationIEC visu, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			bool INITIALIZE = false;
			Visualisation = visu;
			// A slot is claimed only when none is held and the command handler reports IsRunning.
			if (ClientDataIndex == -1 & __globalcontext.Visuelembase.Commands.IsRunning)
			{
				ClientDataIndex = 0;
				if (ClientDataIndex == -1)
				{
					__globalcontext.Visuelembase.LogMessage(new __Predefined.__IecString(65, "VisuFbElemBase.Initialize: Registering clientspecific data failed"), __globalcontext.Cmplog.EventFlags.FlagC, GlobalContext);
				}
			}
			AttachVisualisation(visu, GlobalContext);
			return INITIALIZE;
		}
		
		/// <summary>
		/// Converts the element's computed bounds into a rectangle. ApplyBounds and ComputeHitMask
		/// use it as the element's screen area.
		/// </summary>
		public override IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			IVisuStructSimpleRectangle Rect = new VisuRectangle(GlobalContext);
			ChildSlots bounds = new ChildSlots(GlobalContext);
			ComputeBounds(Position, bounds, GlobalContext);
			Rect = __globalcontext.Visuelembase.RegionToRect(bounds, GlobalContext);
			return Rect;
		}
		
		/// <summary>
		/// Does nothing and returns false. HandleInput still calls it before its own pointer
		/// handling.
		/// </summary>
		public virtual bool ClearInputFocus(ClientData2 clientData, int index, IGlobalContext GlobalContext)
		{
			bool CLEARINPUTFOCUS = false;
			return CLEARINPUTFOCUS;
		}
		
		/// <summary>
		/// Returns AccessNone when there is no current frame. Otherwise HandleElementInfo works on
		/// LastIndex through an IntWrapper, and the updated index is written back so ShouldRedraw
		/// and HandleInput use it later.
		/// </summary>
		public override short GetElementStatus(ElementInfo info, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			short GETELEMENTSTATUS = 0;
			IElementInfoProvider2 input = GetInputElement(GlobalContext);
			GETELEMENTSTATUS = __globalcontext.Visuelembase.InfoCodeSet.AccessNone;
			if (!((object)GetCurrentFrame(GlobalContext) == __globalcontext.Visuelembase.Constants2.NullObject))
			{
				IntWrapper lastIndex = new IntWrapper(LastIndex);
				ShapePoint position = Position;
				short status = __globalcontext.Visuelembase.HandleElementInfo(info, Toggle.IsEnabled, Toggle.IsFocused, input, this, lastIndex, position, GlobalContext);
				LastIndex = lastIndex.value;
				GETELEMENTSTATUS = status;
			}
			return GETELEMENTSTATUS;
		}
		
		/// <summary>
		/// During the startup value check nothing is released. Otherwise the slot is returned to
		/// the pump and the index is reset to -1, so a second Cancel does not release it again.
		/// </summary>
		public override bool Cancel(bool StartupDBAndFBAndValueCheck, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			bool CANCEL = false;
			if (!StartupDBAndFBAndValueCheck)
			{
				if (!(ClientDataIndex == -1))
				{
					__globalcontext.Visuelembase.Commands.Pump.Release(ClientDataIndex, GlobalContext);
					ClientDataIndex = -1;
				}
			}
			return CANCEL;
		}
		
		/// <summary>
		/// Always yields InputList, typed as the input base class. A null InputList makes callers
		/// skip input dispatch.
		/// </summary>
		public virtual VisuFbInputBase GetInputElement(IGlobalContext GlobalContext)
		{
			VisuFbInputBase GETINPUTELEMENT = null;
			VisuFbInputBase input = null;
			input = InputList;
			GETINPUTELEMENT = input;
			return GETINPUTELEMENT;
		}
		
		/// <summary>
		/// Returns false whenever Toggle.IsEnabled or Toggle.IsFocused is set. Otherwise it returns
		/// true unless a valid LastIndex maps to the Fg.ali element info.
		/// </summary>
		public virtual bool ShouldRedraw(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			bool SHOULDREDRAW = false;
			VisuFbInputBase input = GetInputElement(GlobalContext);
			if (!Toggle.IsEnabled & !Toggle.IsFocused)
			{
				if (!((object)input == __globalcontext.Visuelembase.Constants2.NullObject) & LastIndex >= 0)
				{
					SHOULDREDRAW = !(input.GetElementInfo(Data, this, LastIndex, GlobalContext) == __globalcontext.Visuinputs.Fg.ali);
				}
				else
				{
					SHOULDREDRAW = true;
				}
			}
			return SHOULDREDRAW;
		}
		
		public override void Deactivate(IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// The element counts as focused exactly while a press is held, as recorded in
		/// ToggleState.isLocked. A NullObject ToggleState gives false.
		/// </summary>
		public override bool IsFocused(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			bool ISFOCUSED = false;
			bool locked = false;
			if (!((object)ToggleState == __globalcontext.Visuelembase.Constants2.NullObject))
			{
				locked = ToggleState.isLocked;
			}
			ISFOCUSED = locked;
			return ISFOCUSED;
		}
		
		/// <summary>
		/// Events from InputSource go straight to the input element, and the method returns its
		/// result. Other events are handled only when Toggle.IsEnabled and Toggle.IsFocused are
		/// both false and ToggleState exists. At level 1 a press inside writes the negated default
		/// and locks, and CheckToggleInput decides when to write the default back and unlock. At
		/// other levels a press inside inverts the current frame value and locks, and MouseUp
		/// unlocks. The final lock state goes to EndInputHandling, and then the event is passed on
		/// to the input element.
		/// </summary>
		public override bool HandleInput(IVisuStructEvent vk, IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			bool HANDLEINPUT = false;
			ChildSlots bounds = new ChildSlots(GlobalContext);
			cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
			VisuFbInputBase input = GetInputElement(GlobalContext);
			if ((object)input != __globalcontext.Visuelembase.Constants2.NullObject && ((VisuEvent)(vk)).Source == __globalcontext.Visuelembase.Constants2.InputSource)
			{
				HANDLEINPUT = input.DispatchMouseEvent(((VisuEvent)(vk)), Data, this, LastIndex, GlobalContext);
				return HANDLEINPUT;
			}
			ClearInputFocus(Data, LastIndex, GlobalContext);
			if (!Toggle.IsEnabled && !Toggle.IsFocused && (object)ToggleState != __globalcontext.Visuelembase.Constants2.NullObject)
			{
				point = __globalcontext.Visuelembase.GetEventPoint(((VisuEvent)(vk)), GlobalContext);
				point = Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
				ComputeBounds(Position, bounds, GlobalContext);
				if (GetLevel(GlobalContext) == 1)
				{
					if (CheckToggleInput(((VisuEvent)(vk)), bounds, point, GlobalContext))
					{
						if (!((object)GetCurrentFrame(GlobalContext) == __globalcontext.Visuelembase.Constants2.NullObject))
						{
							GetCurrentFrame(GlobalContext).ApplyValue(GetDefaultToggle(GlobalContext), Data, 0, GlobalContext);
						}
						ToggleState.isLocked = false;
					}
					if (__globalcontext.Visuelembase.IsPointInRegion(point, bounds, GlobalContext))
					{
						if (((VisuEvent)(vk)).Source == __globalcontext.Cmpvisuhandler.EventKind.MouseDown)
						{
							if (!((object)GetCurrentFrame(GlobalContext) == __globalcontext.Visuelembase.Constants2.NullObject))
							{
								GetCurrentFrame(GlobalContext).ApplyValue(!GetDefaultToggle(GlobalContext), Data, 0, GlobalContext);
							}
							ToggleState.isLocked = true;
							HANDLEINPUT = true;
							VisuEvent evt = ((VisuEvent)(vk));
							IntWrapper touchId = new IntWrapper(0);
							BoolWrapper isPrimary = new BoolWrapper(false);
							__globalcontext.Visuelembase.GetTouchId(evt, touchId, isPrimary, GlobalContext);
							// The touch id of the press is kept in stateCode, so CheckToggleInput
							// can ignore other touches while this press is held.
							ToggleState.stateCode = touchId.value;
						}
					}
				}
				else
				{
					if (((VisuEvent)(vk)).Source == __globalcontext.Cmpvisuhandler.EventKind.MouseDown)
					{
						if (__globalcontext.Visuelembase.IsPointInRegion(point, bounds, GlobalContext))
						{
							if (!((object)GetCurrentFrame(GlobalContext) == __globalcontext.Visuelembase.Constants2.NullObject))
							{
								// The new value is the frame's current value negated, so each
								// press inside flips it once.
								GetCurrentFrame(GlobalContext).ApplyValue(!GetCurrentFrame(GlobalContext).GetValue(GlobalContext), Data, 0, GlobalContext);
							}
							ToggleState.isLocked = true;
							HANDLEINPUT = true;
						}
					}
					if (((VisuEvent)(vk)).Source == __globalcontext.Cmpvisuhandler.EventKind.MouseUp & ToggleState.isLocked)
					{
						HANDLEINPUT = true;
						ToggleState.isLocked = false;
					}
				}
				__globalcontext.Visuelembase.EndInputHandling(ToggleState.isLocked, ((VisuEvent)(vk)), Data, this, GlobalContext);
				if (!((object)input == __globalcontext.Visuelembase.Constants2.NullObject))
				{
					if (!(LastIndex < 0))
					{
						// The input element's result is ORed in, so either handler can mark the
						// event as handled.
						HANDLEINPUT |= input.DispatchMouseEvent(((VisuEvent)(vk)), Data, this, LastIndex, GlobalContext);
					}
				}
			}
			return HANDLEINPUT;
		}
		
		/// <summary>
		/// Rebuilds Bounds from Position. Below ExactSizeVersion the bottom-right corner is
		/// inclusive: X 10 with Extra1 20 gives 29. Otherwise the offsets are added: with OffsetX 0
		/// the same values give 30. It then copies the source hint into the tooltip and, unless
		/// StaticStateSet is set, re-syncs Toggle.
		/// </summary>
		public override bool RefreshContent(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
			bool REFRESHCONTENT = false;
			cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
			cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
			topLeft.X = Position.X;
			topLeft.Y = Position.Y;
			if (Data.GlobalData.ProtocolVersion < __globalcontext.Cmpvisuhandler.EventKind.ExactSizeVersion)
			{
				bottomRight.X = ((short)(Position.X + Position.Extra1 - 1));
				bottomRight.Y = ((short)(Position.Y + Position.Extra2 - 1));
			}
			else
			{
				bottomRight.X = ((short)(Position.X + Position.Extra1 + OffsetX));
				bottomRight.Y = ((short)(Position.Y + Position.Extra2 + OffsetY));
			}
			__globalcontext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, Bounds, GlobalContext);
			TooltipElement.Hint = SourceElement.Hint;
			if (!StaticStateSet)
			{
				if ((object)ChildElement != __globalcontext.Visuelembase.Constants2.NullObject && (object)ToggleState != __globalcontext.Visuelembase.Constants2.NullObject)
				{
					// Skipped at level 1 while a press is locked, so the sync does not replace
					// Toggle between the press and release handled in HandleInput.
					if (!(GetLevel(GlobalContext) == 1 & ToggleState.isLocked))
					{
						ChildElement.Target = Toggle;
						ChildElement.Commit(GlobalContext);
						// Toggle becomes a deep copy of the committed target rather than the same
						// object that ChildElement holds.
						Toggle = ((ElementFlags2)(ChildElement.Target.__getDeepCopy(GlobalContext)));
					}
				}
				IsEnabled = !Toggle.IsEnabled;
			}
			return REFRESHCONTENT;
		}
		
		/// <summary>
		/// The base class always attaches the visualisation. The one-time setup waits for a nonzero
		/// Position.Extra1 and Extra2, so an element with either value at zero retries on each
		/// later call. The setup starts the display on TextWhenFalse and clears IsPendingLayout.
		/// </summary>
		public override bool AttachVisualisation(IVisualisationIEC visu, IGlobalContext GlobalContext)
		{
			bool ATTACHVISUALISATION = false;
			base.AttachVisualisation(visu, GlobalContext);
			if (IsPendingLayout & !(Position.Extra2 == 0) & !(Position.Extra1 == 0))
			{
				Visualisation = visu;
				UpdateOnOffLabels(GlobalContext);
				ActiveText.__MOVE(TextWhenFalse);
				TooltipElement.Hint = SourceElement.Hint;
				StaticStateSet = false;
				IsPendingLayout = false;
			}
			return ATTACHVISUALISATION;
		}
	}
}
