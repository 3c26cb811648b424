/*
 * Implements the update, redraw and row-navigation side of a scrolling list element that gets its
 * data and text through an external call handler. Update runs once per cycle: it refreshes the
 * cursor and scrolling, copies border, style and brush state, lets the data binder and the help
 * and overlay helpers commit, and then round-trips the cursor counts and flags through
 * ColumnLayout. GetUpdateRects then chooses how much to invalidate and records cursor and offset
 * values in LastState. Row drawing goes through InsertRow, which builds each item from
 * CreateDrawContext and GetRowFlags before calling DrawItem. Data requests such as item counts and
 * row text are sent as typed ElementCall requests through CallArgs, which holds the request and
 * its reply.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	using System;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu;
	using PELTELOR.ElreVia.VisuGenerated;
	
	public  partial class ScrollListElement:PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCheck, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISubscriber, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IAlarmScrollable, PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner {
		public virtual void ApplyPageSize2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Computes the vertical page size in rows and publishes it through BorderLeft as a
			// forced variable that ContentElement scales by.
			short pageSize = ((short)(0));
			short spacing = ((short)(0));
			// Spacing stays 0 when there are no elements, which also skips the page-size update
			// below.
			if (!(HasElements(GlobalContext))) {
				spacing = ((short)(0));
			}
			else {
				spacing = GetItemSpacing(((short)(0)), GlobalContext);
			}
			if ((spacing != 0)) {
				// The header row is subtracted from the page index: GetPageIndex 5 with HasHeader
				// true gives 5 - 1 = 4 rows. ScrollOffset changes only when the result is
				// positive, so a value of 0 or less keeps the old offset.
				pageSize = ((short)((GetPageIndex(GlobalContext) - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_INT(HasHeader))));
				if ((pageSize > 0)) {
					ScrollOffset = pageSize;
				}
			}
			// The binding, the raw value and the forced flag are all set before BorderLeft becomes
			// ContentElement's scale variable, so the content sees the finished variable.
			BorderLeft.SetVariable("m_iverticalpagesize", this, GlobalContext);
			// INT_TO_DWORD of 1, masked with 4294967295 to its low 32 bits, stores the value 1 as
			// an unsigned double word held in a long.
			BorderLeft.RawValue = ((long)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(((short)(1))) & 4294967295L)));
			BorderLeft.SetForced(true, GlobalContext);
			ContentElement.ScaleVariable = BorderLeft;
		}
		public virtual bool CheckCellHit(short row, short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = default(bool);
			return result;
		}
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle CreateDrawContext(short row, short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			return result;
		}
		public virtual long GetRowFlags(short row, short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long result = 0;
			return result;
		}
		/// <summary>
		/// Combines, with bitwise AND, the flags of row 0 through row GetSelectedIndex for one
		/// column. A bit survives only if every row in that range has it set.
		/// </summary>
		public virtual long GetCombinedFlags(short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long result = 0;
			short row = ((short)(0));
			// Row 0 seeds the result so the AND has a starting value. When GetSelectedIndex is
			// below 1, the loop does not run and row 0's flags are returned alone.
			result = ((long)((GetRowFlags(((short)(0)), column, GlobalContext) & 4294967295L)));
			row = ((short)(1));
			for (; !((row > GetSelectedIndex(GlobalContext))); row++) {
				result = (((long)(result)) & ((long)((GetRowFlags(row, column, GlobalContext) & 4294967295L))));
			}
			return result;
		}
		/// <summary>
		/// Decides which screen area must be redrawn after an update and then records the cursor
		/// state that was drawn.
		/// </summary>
		public override bool GetUpdateRects(short updateKind, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			bool result = default(bool);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint frameOffset = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle stateRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle dataRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			bool isClipped = default(bool);
			if ((HasUnboundBindings == false)) {
				// Returns at once when the visualisation reports, for this update kind and the
				// current command counter, that nothing needs updating.
				if ((context.Visuelembase.IsUpdateRequired(updateKind, context.Visuelembase.Commands.Counter, GlobalContext) == false)) {
					return result;
				}
				// isClipped and clipRect come from the chart math's handle check and are passed to
				// CommitState, so either branch below can honour the clip.
				if (Data.GlobalData.ChartMath.DrawElementHandle(clipRect, GlobalContext)) {
					isClipped = true;
				}
				// Non-short-circuit & is used, so GetItemCount2 is evaluated even when CallHandler
				// is null. All three conditions must hold before anything is redrawn.
				if (((((((object)(CallHandler)) != context.Visuelembase.Constants2.NullObject)) & ((GetItemCount2(GlobalContext) > ((short)(0))))) & context.Visuelembase.Commands.IsRunning)) {
					frameOffset = CreateFrameBounds(true, GlobalContext);
					// The frame offset is negated so the highlight is placed relative to the frame
					// origin. An offset of (10, 4) is passed as (-10, -4).
					UpdateHighlight(null, ((short)(0)), ((short)((-frameOffset.X))), ((short)((-frameOffset.Y))), GlobalContext);
					// There are three levels of redraw. A data change invalidates the whole Bounds
					// region, inflated by BackgroundBrush.Version. A state change invalidates only
					// the default bounds. Otherwise RedrawChanges handles the rest.
					if (HasDataChanged(GlobalContext)) {
						dataRect = context.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(Bounds, GlobalContext), GlobalContext);
						context.Visuelembase.InflateRect(dataRect, BackgroundBrush.Version, GlobalContext);
						CommitState(dataRect, isClipped, clipRect, GlobalContext);
					}
					else {
						if (HasStateChanged(GlobalContext)) {
							stateRect = context.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(CloneDefaultBounds(GlobalContext), GlobalContext), GlobalContext);
							CommitState(stateRect, isClipped, clipRect, GlobalContext);
						}
						else {
							RedrawChanges(GlobalContext);
						}
					}
					ResetSelection(null, GlobalContext);
					// The cursor counts, flags and row and column offsets are copied to LastState
					// only after the redraw branch above has run. Any check in that branch that
					// reads LastState therefore still sees the values from the previous pass.
					LastState.ValueE = Cursor.CountB;
					LastState.ValueF = Cursor.CountA;
					LastState.FlagA = Cursor.FlagA;
					LastState.FlagB = Cursor.FlagB;
					LastState.ColumnOffset = ColumnOffset;
					LastState.RowOffset = RowOffset;
				}
			}
			return result;
		}
		/// <summary>
		/// Builds a point from x and y and asks the item at the given row to try to take focus at
		/// that point.
		/// </summary>
		public virtual bool SetCursorPosition(short row, short x, short y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = default(bool);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			point.X = x;
			point.Y = y;
			GetItemAt(row, GlobalContext).TryFocus(point, GlobalContext);
			return result;
		}
		public virtual short GetSelectedIndex2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short result = ((short)(0));
			return result;
		}
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase GetInputField(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase result = null;
			return result;
		}
		/// <summary>
		/// Hands the element's rectangle and flags to the canvas's cdu call. The rowIndex argument
		/// is not used.
		/// </summary>
		public virtual void RefreshRow(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase7 element, short rowIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Data.GlobalData.Canvas.cdu(element.Rectangle, element.Flags, GlobalContext);
		}
		public virtual void CloneItem(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			slots = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(slots.__getDeepCopy(GlobalContext)));
		}
		/// <summary>
		/// Navigation is refused whenever multitouch with scrollbars is active. Otherwise it
		/// follows whether multitouch is enabled.
		/// </summary>
		public virtual bool CanNavigate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			bool result = default(bool);
			bool allowed = default(bool);
			allowed = false;
			if (context.Visuelembase.IsMultitouchWithScrollbars(GlobalContext) == false) {
				allowed = context.Visuelembase.IsMultiTouchEnabled(GlobalContext);
			}
			result = allowed;
			return result;
		}
		public virtual bool IsRowLocked(short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = default(bool);
			return result;
		}
		/// <summary>
		/// Moves the row cursor down by one visible row, scrolling the list when the cursor is
		/// already at the bottom. The result comes back through the wrappers: the new row, an
		/// action level and whether a scroll happened.
		/// </summary>
		public virtual void AdvanceRowCursor(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper row, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper action, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper scrolled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			short visibleCount = ((short)(0));
			bool lastPartial = default(bool);
			PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper partialWrapper = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
			// A row that is only partly visible at the bottom is not counted. For example, 6
			// counted rows with a partial last row leave visibleCount at 5.
			short count = CountVisibleItems(partialWrapper, GlobalContext);
			lastPartial = partialWrapper.value;
			visibleCount = count;
			if (lastPartial) {
				visibleCount--;
			}
			// Case one: the row's absolute index (the first visible index plus row) is already the
			// last item. The action becomes LevelOne, and neither row nor scrolled is changed.
			if (((GetFirstVisibleColumn(GlobalContext) + row.value) == (GetItemCount2(GlobalContext) - 1))) {
				action.value = context.Visuelembase.Constants.LevelOne;
			}
			else {
				// Case two: the cursor is on the last fully visible slot or beyond it. The top
				// index advances by one and the row is clamped to that slot. With visibleCount 5,
				// row 4 scrolls and stays 4.
				if ((row.value >= (visibleCount - 1))) {
					SetTopIndex(((short)((GetFirstVisibleColumn(GlobalContext) + 1))), GlobalContext);
					row.value = ((short)((visibleCount - 1)));
					scrolled.value = true;
					action.value = context.Visuelembase.Constants.LevelFive;
				}
				else {
					if ((row.value < visibleCount)) {
						row.value = ((short)((row.value + 1)));
						// Rows whose height is 0 or less are skipped. The skipping continues while
						// the absolute index is below GetScrollStep. If that limit is reached
						// first, the action is LevelOne and the method returns without setting
						// LevelFive.
						while ((GetItemHeight(((short)((row.value + GetFirstVisibleColumn(GlobalContext)))), GlobalContext) <= 0)) {
							if ((row.value + GetFirstVisibleColumn(GlobalContext)) < GetScrollStep(GlobalContext)) {
								row.value = ((short)((row.value + 1)));
							}
							else {
								action.value = context.Visuelembase.Constants.LevelOne;
								return;
							}
						}
						action.value = context.Visuelembase.Constants.LevelFive;
					}
				}
			}
		}
		/// <summary>
		/// Builds the draw item for a visible row. Geometry and flags use the absolute row
		/// (rowIndex plus the first visible index), while DrawItem receives the relative rowIndex.
		/// </summary>
		public virtual void InsertRow(short column, short rowIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase7 item = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase7(GlobalContext);
			item.Rectangle = CreateDrawContext(((short)((rowIndex + GetFirstVisibleColumn(GlobalContext)))), column, GlobalContext);
			item.Flags = ((long)((GetRowFlags(((short)((rowIndex + GetFirstVisibleColumn(GlobalContext)))), column, GlobalContext) & 4294967295L)));
			// When IsDirty2 is true, the rectangle is inflated by Option3 before its bounds are
			// cloned, so the clone includes the inflation.
			if (IsDirty2(GlobalContext)) {
				context.Visuelembase.InflateRect(item.Rectangle, context.Visuelemswincontrols.VisuConstants.Option3, GlobalContext);
			}
			item.Rectangle = Data.GlobalData.ChartMath.CloneBounds(item.Rectangle, GlobalContext);
			DrawItem(item, rowIndex, column, GlobalContext);
		}
		public virtual bool HasPendingEdit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = default(bool);
			return result;
		}
		/// <summary>
		/// Sets the sink's item count from a CallType10 request. A Result of 4 gives SetItems a
		/// count of 5. The sink is also kept in DragSource, and SetItems is called on that stored
		/// reference.
		/// </summary>
		public virtual void ApplyTo(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsSink sink, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			short count = ((short)(0));
			DragSource = sink;
			CallArgs.CallType = context.Visuelemswincontrols.VisuConstants.CallType10;
			CallHandler.ElementCall(((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this)), Visualisation, ((object)(CallArgs)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
			// DWORD_TO_INT narrows the 32-bit reply to a 16-bit count before the +1 is added.
			count = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_INT(CallArgs.Result);
			DragSource.SetItems(null, ((short)((count + ((short)(1))))), GlobalContext);
		}
		/// <summary>
		/// Sets CountA from IndexA plus delta and reports the page output with BaseRow added. For
		/// example, IndexA 3, delta 2 and BaseRow 1 give CountA 5 and a page output of 6.
		/// </summary>
		public virtual void SetRowOffset(bool active, short delta, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Cursor.CountA = ((short)((Cursor.IndexA + delta)));
			Cursor.FlagB = active;
			AcceptPageOutput(((short)((Cursor.CountA + BaseRow))), GlobalContext);
			// Passes the new FlagB to IsPageEnabled after the page output has been accepted. The
			// returned value is not used.
			IsPageEnabled(Cursor.FlagB, GlobalContext);
		}
		/// <summary>
		/// Runs the per-cycle update. The cursor and scrolling are handled first, so the later
		/// layout and binder steps work on the current cursor position.
		/// </summary>
		public override bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			bool result = default(bool);
			short value = ((short)(0));
			bool changed = default(bool);
			bool callElement = true;
			Refresh(GlobalContext);
			// A manual cursor move from the horizontal and vertical scroll values happens only
			// when a Cursor exists and its FlagC is false.
			if ((((((object)(Cursor)) != context.Visuelembase.Constants2.NullObject)) && (Cursor.FlagC == false))) {
				MoveCursor(Cursor.HorizontalScrollValue, Cursor.VerticalScrollValue, GlobalContext);
			}
			// nme starts at DefaultSelection on every pass and can only be lowered by the bound
			// value below.
			Cursor.nme = DefaultSelection;
			ProcessScrolling(GlobalContext);
			if ((((((object)(ElementBinding)) != context.Visuelembase.Constants2.NullObject)) && HasElements(GlobalContext))) {
				value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(ElementBinding.GetValue(GlobalContext))));
				// The bound value is converted from REAL to INT and shifted by BaseRow. For
				// example, DefaultSelection 10, a bound value of 7.0 and BaseRow 1 give min(10, 7)
				// = 7.
				Cursor.nme = ((short)(System.Math.Min(Cursor.nme, ((short)((value - BaseRow + 1))))));
				if ((((IsSelectable(GlobalContext)) && ((GetRowCount(GlobalContext) != Cursor.nme))))) {
					changed = true;
				}
			}
			UpdateItemsLayout(GlobalContext);
			// Toggle and CachedParams are copied with __getDeepCopy. Later writes through
			// DataBinder, made to Toggle, are therefore not written to ElementBorder or the owner
			// link.
			Toggle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(ElementBorder.__getDeepCopy(GlobalContext)));
			CachedParams = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(GetOwnerLink(GlobalContext).__getDeepCopy(GlobalContext)));
			BackgroundBrush.Version = BoundsData.Mode;
			// Step and Position are masked to 32 bits so they keep their unsigned double-word
			// meaning when stored in longs.
			BackgroundBrush.ValueA = ((long)((BoundsData.Step & 4294967295L)));
			BackgroundBrush.ValueB = ((long)((BoundsData.Position & 4294967295L)));
			if ((HasUnboundBindings == false)) {
				if ((((object)(DataBinder)) != context.Visuelembase.Constants2.NullObject)) {
					DataBinder.Target = Toggle;
					// The binder commits into Toggle, and the result is copied back. IsEnabled is
					// tested below only after the binding has been applied.
					DataBinder.Commit(GlobalContext);
					Toggle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(DataBinder.Target.__getDeepCopy(GlobalContext)));
				}
				// All of the following call, helper, child and layout work runs only while Toggle
				// is not enabled.
				if ((Toggle.IsEnabled == false)) {
					if ((((object)(CallHandler)) != context.Visuelembase.Constants2.NullObject)) {
						if ((((object)(Cursor)) != context.Visuelembase.Constants2.NullObject)) {
							// The cursor's IndexA is placed in CurrentValue2 before the CallType0
							// element call is made.
							CurrentValue2 = Cursor.IndexA;
						}
						if (callElement) {
							CallArgs.CallType = context.Visuelemswincontrols.VisuConstants.CallType0;
							CallHandler.ElementCall(((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this)), Visualisation, ((object)(CallArgs)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
						}
					}
					if ((((object)(HelpElement)) != context.Visuelembase.Constants2.NullObject)) {
						// HelpElement commits against the current brush, and the committed brush
						// is copied back into BackgroundBrush.
						HelpElement.Previous = BackgroundBrush;
						HelpElement.Commit(GlobalContext);
						BackgroundBrush = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(HelpElement.Previous.__getDeepCopy(GlobalContext)));
					}
					if ((((object)(OverlayPen)) != context.Visuelembase.Constants2.NullObject)) {
						// The overlay pen gets a copy of the pointer's alarm colours as its target
						// and BackgroundRect as its buffer. After Flush, the buffer is copied back
						// into BackgroundRect.
						OverlayPen.Target = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(PointerState.AlarmColors.__getDeepCopy(GlobalContext)));
						OverlayPen.Buffer = BackgroundRect;
						OverlayPen.Flush(GlobalContext);
						BackgroundRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(OverlayPen.Buffer.__getDeepCopy(GlobalContext)));
					}
					if (HasChildUpdate) {
						ContentElement.Update(GlobalContext);
					}
					if (HasScrollbar) {
						EndColumn.Update(GlobalContext);
					}
					UpdateCursor(false, GlobalContext);
					// Each of the four cursor values is seeded into a wrapper, read through
					// ColumnLayout, and then written back. ColumnLayout sees the current value and
					// can replace it in place.
					PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper shortValue = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
					shortValue.value = Cursor.CountB;
					ColumnLayout.ReadShortValue(shortValue, GlobalContext);
					Cursor.CountB = shortValue.value;
					PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper indexValue = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
					indexValue.value = Cursor.CountA;
					ColumnLayout.ReadIndex(indexValue, GlobalContext);
					Cursor.CountA = indexValue.value;
					PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper flagValue = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
					flagValue.value = Cursor.FlagA;
					ColumnLayout.ReadFlag(flagValue, GlobalContext);
					Cursor.FlagA = flagValue.value;
					PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper activeValue = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
					activeValue.value = Cursor.FlagB;
					ColumnLayout.ReadActive(activeValue, GlobalContext);
					Cursor.FlagB = activeValue.value;
					// The layout properties are set after the cursor values have been read back,
					// and UpdateLayout runs last so it uses them.
					ColumnLayout.IsEnabled = IsDirty2(GlobalContext);
					ColumnLayout.Priority = GetElementSpacing(GlobalContext);
					ColumnLayout.ForeColor = ((long)((GetLayoutMask(GlobalContext) & 4294967295L)));
					ColumnLayout.BackColor = ((long)((GetAuxValue(GlobalContext) & 4294967295L)));
					UpdateLayout(GlobalContext);
				}
				// These flags are cleared whenever there are no unbound bindings, whether or not
				// Toggle was enabled.
				HasChanged = false;
				IsDisabled = false;
			}
			return result;
		}
		public virtual bool CanDrop(short row, ValueWinControl control, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = default(bool);
			return result;
		}
		/// <summary>
		/// Returns the region of the item at the given row. The rectangle created first is replaced
		/// by that region.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetItemFrame(short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			result = GetItemAt(row, GlobalContext).GetRegion(GlobalContext);
			return result;
		}
		/// <summary>
		/// Works like CanNavigate, but when multitouch with scrollbars is off it asks whether the
		/// client scrolls by touch for this element's Data.
		/// </summary>
		public virtual bool CanEditCell(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			bool result = default(bool);
			bool allowed = default(bool);
			allowed = false;
			if (context.Visuelembase.IsMultitouchWithScrollbars(GlobalContext) == false) {
				allowed = context.Visuelembase.ClientScrollsByTouch(Data, GlobalContext);
			}
			result = allowed;
			return result;
		}
		public virtual bool IsReadOnly2(short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = default(bool);
			return result;
		}
		public virtual bool SetRowState(short row, bool state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = default(bool);
			return result;
		}
		public virtual bool ProcessMessage(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent message, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = default(bool);
			result = false;
			return result;
		}
		/// <summary>
		/// Builds zoomable bounds for one of three parts. Part 0 uses the cursor's PointC on both
		/// axes. Part 2 uses the negated ItemSlotTwo X position with the computed Y. Part 1 uses
		/// the computed X with the negated ItemHeightMetric Y position. Any other part returns the
		/// default element.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement CreateBounds(short part, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			if ((part == ((short)(0)))) {
				// Each source coordinate is divided by 1 + 2 × Gain before it is subtracted from
				// PointC. For example, Gain 0.5 gives a divisor of 2, so SourceX 40 becomes 20,
				// and PointC.X 100 passes 80 to ForwardIndex.
				result.SetWithDivisors(Data.GlobalData.ChartMath.ForwardIndex(((short)((Cursor.PointC.X - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)((ItemSlotOne.GetSourceX(GlobalContext) / ((1d + (2d * context.Visuelembase.Commands.Gain)))))))))), GlobalContext), Data.GlobalData.ChartMath.ForwardCount(((short)((Cursor.PointC.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)((ItemSlotOne.GetSourceY(GlobalContext) / ((1d + (2d * context.Visuelembase.Commands.Gain)))))))))), GlobalContext), ((float)(Data.GlobalData.ChartMath.Matrix.ScaleX)), ((float)(Data.GlobalData.ChartMath.Matrix.ScaleY)), ((float)(Data.GlobalData.ChartMath.Matrix.GainX)), ((float)(Data.GlobalData.ChartMath.Matrix.GainY)), GlobalContext);
			}
			else if ((part == ((short)(2)))) {
				result.SetWithDivisors((-ItemSlotTwo.GetPositionX(GlobalContext)), Data.GlobalData.ChartMath.ForwardCount(((short)((Cursor.PointC.Y - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)((ItemSlotOne.GetSourceY(GlobalContext) / ((1d + (2d * context.Visuelembase.Commands.Gain)))))))))), GlobalContext), ((float)(Data.GlobalData.ChartMath.Matrix.ScaleX)), ((float)(Data.GlobalData.ChartMath.Matrix.ScaleY)), ((float)(Data.GlobalData.ChartMath.Matrix.GainX)), ((float)(Data.GlobalData.ChartMath.Matrix.GainY)), GlobalContext);
			}
			else if ((part == ((short)(1)))) {
				result.SetWithDivisors(Data.GlobalData.ChartMath.ForwardIndex(((short)((Cursor.PointC.X - PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)((ItemSlotOne.GetSourceX(GlobalContext) / ((1d + (2d * context.Visuelembase.Commands.Gain)))))))))), GlobalContext), (-ItemHeightMetric.GetPositionY(GlobalContext)), ((float)(Data.GlobalData.ChartMath.Matrix.ScaleX)), ((float)(Data.GlobalData.ChartMath.Matrix.ScaleY)), ((float)(Data.GlobalData.ChartMath.Matrix.GainX)), ((float)(Data.GlobalData.ChartMath.Matrix.GainY)), GlobalContext);
			}
			else {
			}
			return result;
		}
		public virtual bool IsHovered(short row, short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = default(bool);
			return result;
		}
		public virtual long GetLayoutMask(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long result = default(long);
			long mask = 0;
			// The mask is 0 and is masked to 32 bits, so Update writes 0 to ColumnLayout.ForeColor
			// through this method.
			result = ((long)((mask & 4294967295L)));
			return result;
		}
		public virtual bool CanDrawOn(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, long left, long top, long right, long bottom, bool optionA, bool optionB, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = default(bool);
			return result;
		}
		public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = default(bool);
			// The generic event is cast to VisuEvent and passed to ProcessInput with its flag set
			// to false.
			result = ProcessInput(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)), false, GlobalContext);
			return result;
		}
		public virtual bool IsSelectable(short row, short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = default(bool);
			return result;
		}
		public virtual bool HasChildren(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = default(bool);
			return result;
		}
		/// <summary>
		/// Requests row text with a CallType6 element call and returns the text the handler leaves
		/// in CallArgs.SelectedText. Without a CallHandler the result stays null.
		/// </summary>
		public virtual char[] ReadRowText(short column, short rowIndex, char[] text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			char[] result = default(char[]);
			if ((((object)(CallHandler)) != context.Visuelembase.Constants2.NullObject)) {
				// The column argument is written to SelectedRow and rowIndex to Column, exactly as
				// the assignments below show.
				CallArgs.SelectedRow = column;
				CallArgs.Column = rowIndex;
				CallArgs.SelectedText = text;
				CallArgs.CallType = context.Visuelemswincontrols.VisuConstants.CallType6;
				CallHandler.ElementCall(((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)(this)), Visualisation, ((object)(CallArgs)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
				result = CallArgs.SelectedText;
			}
			return result;
		}
	}
}
