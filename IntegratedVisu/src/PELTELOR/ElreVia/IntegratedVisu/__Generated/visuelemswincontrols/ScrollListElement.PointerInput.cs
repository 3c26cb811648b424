/*
 * Routes pointer and key events for a scrolling list of items to scrollbar children, to the item
 * under the pointer, or to the shared default handler, and it supplies geometry and drawing
 * helpers for the same element. ProcessInput keeps the last hovered or pressed item and its
 * command in LastState across calls. It compares each new hit with that state, so it can raise
 * leave, enter and command events only when the item or action changes. Helpers split a flat index
 * into row and column, find the top index that fills a window from the scroll value, measure the
 * inset between Bounds and ClipRect, and draw a frame around one slot between matching PaintBuffer
 * calls.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;

	public partial class ScrollListElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCheck, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISubscriber, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IAlarmScrollable, PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner
	{
		#region BoldMethods
		/// <summary>
		/// Returns whether the event was consumed. The silent flag suppresses HandleMouseEvent and
		/// every RaiseItemEvent call, but hit-testing, LastState updates, scroll updates and
		/// input-data flags still run. Checks run in a fixed order: key input, the bvf and bvg
		/// events, scrollbar children, the Backdrop cut-off, item hit-testing, and finally
		/// DefaultHandleInput for anything still unhandled.
		/// </summary>
		public virtual bool ProcessInput(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent evt, bool silent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			bool handled = default (bool);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint relativePoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			bool scrollHit = default (bool);
			bool itemFound = default (bool);
			short primaryIndex = default (short);
			short secondaryIndex = default (short);
			short command = default (short);
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element = default (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC);
			// Constant 1 written to InputData.Scale, together with IsDirty, on a MouseDown inside
			// the list and on a MouseMove that finds no item.
			short activeFlag = 1;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData = default (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle frontRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement spareRegion1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement spareRegion2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint appPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint pointerPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			// All handling happens only while Toggle.IsEnabled is false; otherwise the method
			// returns false without touching any state.
			if (!this.Toggle.IsEnabled) {
				scrollHit = false;
				if (evt.Source == ctx.Cmpvisuhandler.EventKind.MouseMove) {
					// Pointer-Status holen
					pointerPoint = ctx.Visuelembase.GetEventPoint(evt, GlobalContext);
					// A pointer move inside Owner registers the owner and this event with the
					// input timers; processing then continues normally.
					if (this.Owner.ContainsPoint((PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint) pointerPoint, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext)) {
						PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent focusEvent = evt;
						this.Data.InputData.Timers.AttachElement(this.Owner, focusEvent, GlobalContext);
					}
				}
				if (this.IsScrollable(GlobalContext)) {
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent keyEvent = evt;
					// If hpz reports a match for Cursor.ValueC, the event goes to HandleInput2 and
					// true is returned at once, skipping every hit test below.
					bool isKey = ctx.Visuelembase.hpz(this.Cursor.ValueC, keyEvent, GlobalContext);
					if (isKey) {
						PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent inputEvent = evt;
						this.HandleInput2(inputEvent, GlobalContext);
						handled = true;
						return handled;
					}
					// These two event kinds take their position from ext(evt.Flags) rather than
					// GetEventPoint, and they are tested against the unmapped content bounds.
					if (!handled && (evt.Source == ctx.Cmpvisuhandler.EventKind.bvf || evt.Source == ctx.Cmpvisuhandler.EventKind.bvg)) {
						frontRect = this.GetContentBounds(false, GlobalContext);
						// Pointer-Status holen
						point = ctx.Visuelembase.ext(evt.Flags, GlobalContext);
						relativePoint = this.Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
						// A bvf inside the content bounds is fully decided by LayoutPages, whose
						// result becomes the return value.
						if ((this.Cursor != ctx.Visuelembase.Constants2.NullObject && ctx.Visuelembase.IsPointInRect(relativePoint, frontRect, GlobalContext)) && (evt.Source == ctx.Cmpvisuhandler.EventKind.bvf)) {
							handled = this.LayoutPages(point, GlobalContext);
							return handled;
						}
						// A bvg with FlagC set commits pending items and returns false, because
						// handled has not been set on this path.
						if ((this.Cursor != ctx.Visuelembase.Constants2.NullObject && this.Cursor.FlagC) && evt.Source == ctx.Cmpvisuhandler.EventKind.bvg) {
							this.CommitPendingItems(GlobalContext);
							return handled;
						}
					}
				}
				// The point is re-read from the event for the scrollbar, backdrop and item tests
				// that follow; each child is tested only when it is not toggled on and IsEvenRow
				// holds.
				point = ctx.Visuelembase.GetEventPoint(evt, GlobalContext);
				// Test auf Scrollbar pint
				if (!this.ContentElement.Toggle.IsEnabled & this.IsEvenRow(GlobalContext)) {
					area = this.Data.GlobalData.ChartMath.GetRegionOffset(this.ContentElement.Bounds, GlobalContext);
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent scrollEvent = evt;
					// CanFocus is evaluated before the region test on every pass through this
					// block, so it always runs, and a true result forwards the event even when the
					// point lies outside the child.
					bool canFocus = this.CanFocus(scrollEvent, GlobalContext);
					if (ctx.Visuelembase.IsPointInRegion(point, area, GlobalContext) || canFocus) {
						// Forwarding sets scrollHit, which later keeps item hit-testing from
						// running for the same event.
						this.ContentElement.HandleInput(evt, GlobalContext);
						scrollHit = true;
						handled = true;
						this.HasChanged = true;
					}
				}
				// Test auf Slider pint
				if (!this.EndColumn.Toggle.IsEnabled & this.IsEvenRow(GlobalContext)) {
					area = this.Data.GlobalData.ChartMath.GetRegionOffset(this.EndColumn.Bounds, GlobalContext);
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent sliderEvent = evt;
					// Like CanFocus above, ProcessMessage always runs here. This test does not
					// check scrollHit, so one event can reach both ContentElement and EndColumn.
					bool hasMessage = this.ProcessMessage(sliderEvent, GlobalContext);
					if (ctx.Visuelembase.IsPointInRegion(point, area, GlobalContext) || hasMessage) {
						this.EndColumn.HandleInput(evt, GlobalContext);
						scrollHit = true;
						handled = true;
						this.HasChanged = true;
					}
				}
				// Im SLIDER-Style ist der INSIDE-Bereich wie OUTSIDE, damit nicht bei
				// Klick auf die Scrollbar die INSIDE-Wirkung ausgefuehrt wird
				if (this.HasScrollbar && this.HasChildUpdate) {
					// Returning here with the current handled value means a click on the Backdrop
					// never reaches item selection or DefaultHandleInput.
					area = this.Data.GlobalData.ChartMath.GetRegionOffset(this.Backdrop, GlobalContext);
					if (ctx.Visuelembase.IsPointInRegion(point, area, GlobalContext)) {
						return handled;
					}
				}
				relativePoint = this.Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
				// CurrentRegion is refreshed on every event that gets this far, including silent
				// ones.
				this.CurrentRegion = this.Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
				if (!silent) {
					// Only non-silent events reach HandleMouseEvent, with both the raw and
					// resolved points.
					this.HandleMouseEvent(evt, point, relativePoint, GlobalContext);
				}
				area = this.Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext);
				// The non-short-circuit & evaluates HasElements even when the point lies outside.
				// The block runs only for non-gesture events inside Bounds with at least one
				// element and no scrollbar hit.
				if ((!ctx.Visuelembase.IsGestureEvent(evt, GlobalContext) && ctx.Visuelembase.IsPointInRegion(point, area, GlobalContext)) & this.HasElements(GlobalContext) & !scrollHit) {
					if (this.IsScrollable(GlobalContext)) {
					}
					// Any event that gets inside the list sets IsDisabled, whether or not an item
					// is found.
					this.IsDisabled = true;
					if (evt.Source == ctx.Cmpvisuhandler.EventKind.MouseDown) {
						this.Data.InputData.Scale = activeFlag;
						this.Data.InputData.IsDirty = true;
					}
					// bei Pointer-In bzw Out dem P den Zeiger uebergeben
					this.CallArgs.MouseCursor = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) relativePoint.__getDeepCopy(GlobalContext);
					PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper primaryWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
					PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper secondaryWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
					PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper elementWrapper = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper();
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint hitPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
					// FindItemAt returns the hit through the wrappers. During the call
					// CallArgs.MouseCursor holds a copy of relativePoint; afterwards it holds a
					// copy of point.
					bool found = this.FindItemAt(point, relativePoint, primaryWrapper, secondaryWrapper, elementWrapper, hitPoint, GlobalContext);
					primaryIndex = primaryWrapper.value;
					secondaryIndex = secondaryWrapper.value;
					element = (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) elementWrapper.value;
					itemFound = found;
					this.CallArgs.MouseCursor = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) point.__getDeepCopy(GlobalContext);
					// Test auf Element
					if (itemFound) {
						// The command code depends only on the event kind; it is stored in
						// LastState.Index at the end of this branch.
						command = this.GetCommandCode(evt.Source, GlobalContext);
						// A move over the same item while the last command was Method3 returns
						// early, so LastState and focus handling stay unchanged.
						if (this.LastState.Index == ctx.Visuelemswincontrols.VisuConstants.Method3 && evt.Source == ctx.Cmpvisuhandler.EventKind.MouseMove && primaryIndex == this.LastState.SecondValue && secondaryIndex == this.LastState.Method) {
							return handled;
						}
						// Focus eintrag
						// alten Focus loeschen falls neues Element (focus durch border_width)
						if (evt.Source == ctx.Cmpvisuhandler.EventKind.MouseMove) {
							// On a pointer move, the item's client Opacity is round-tripped
							// through an IntWrapper via nt and narrowed back to short.
							clientData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) element.GetClientData((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext);
							if (!(clientData == ctx.Visuelembase.Constants2.NullObject)) {
								PELTELOR.ElreVia.ConvertedIECCode.IntWrapper focusWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper();
								focusWrapper.value = clientData.InputData.Opacity;
								this.Data.PaintBuffer.nt(focusWrapper, GlobalContext);
								clientData.InputData.Opacity = (short) focusWrapper.value;
							}
						}
						// LastState.Method holds the secondary index and LastState.SecondValue the
						// primary index. When the pair differs, Method5 is raised for the old
						// pair, then Method4 for the new one.
						if (this.LastState.Method != secondaryIndex || this.LastState.SecondValue != primaryIndex) {
							if (!silent) {
								this.RaiseItemEvent(this.LastState.Method, this.LastState.SecondValue, ctx.Visuelemswincontrols.VisuConstants.Method5, element, GlobalContext);
								this.RaiseItemEvent(secondaryIndex, primaryIndex, ctx.Visuelemswincontrols.VisuConstants.Method4, element, GlobalContext);
								// Enter and leave alone count as handled only for MouseMove.
								handled = (evt.Source == ctx.Cmpvisuhandler.EventKind.MouseMove);
							}
						}
						// A MouseUp after a Method3 command is the release case. It re-tests both
						// scrollbar regions, because the release may land on a scrollbar even
						// though the press did not.
						if ((this.LastState.Index == ctx.Visuelemswincontrols.VisuConstants.Method3 && evt.Source == ctx.Cmpvisuhandler.EventKind.MouseUp)) {
							if (!scrollHit & !this.ContentElement.Toggle.IsEnabled & this.IsEvenRow(GlobalContext)) {
								area = this.Data.GlobalData.ChartMath.GetRegionOffset(this.ContentElement.Bounds, GlobalContext);
								if (ctx.Visuelembase.IsPointInRegion(point, area, GlobalContext)) {
									scrollHit = true;
								}
							}
							if (!scrollHit & !this.EndColumn.Toggle.IsEnabled & this.IsEvenRow(GlobalContext)) {
								area = this.Data.GlobalData.ChartMath.GetRegionOffset(this.EndColumn.Bounds, GlobalContext);
								if (ctx.Visuelembase.IsPointInRegion(point, area, GlobalContext)) {
									scrollHit = true;
								}
							}
							if (!scrollHit) {
								if (!silent) {
									// A release outside both scrollbars raises Method7 and then
									// Method2 for the same item, in that order.
									this.RaiseItemEvent(secondaryIndex, primaryIndex, ctx.Visuelemswincontrols.VisuConstants.Method7, element, GlobalContext);
									this.RaiseItemEvent(secondaryIndex, primaryIndex, ctx.Visuelemswincontrols.VisuConstants.Method2, element, GlobalContext);
									handled = true;
								}
							}
						} else {
							// For any other combination, only these four event kinds raise the
							// command from GetCommandCode; other kinds leave handled unchanged.
							if (evt.Source == ctx.Cmpvisuhandler.EventKind.MouseDown || evt.Source == ctx.Cmpvisuhandler.EventKind.MouseUp || evt.Source == ctx.Cmpvisuhandler.EventKind.DialogClosed || evt.Source == ctx.Cmpvisuhandler.EventKind.MouseMove) {
								if (!silent) {
									this.RaiseItemEvent(secondaryIndex, primaryIndex, command, element, GlobalContext);
									handled = true;
								}
							}
						}
						// Scrollbar zeichnen bei Overlay
						if (!scrollHit && evt.Source == ctx.Cmpvisuhandler.EventKind.MouseDown) {
							// A press on an item moves the scroll position to its primary index
							// and the row offset to its secondary index.
							this.UpdateScrollPosition(true, primaryIndex, GlobalContext);
							this.SetRowOffset(true, secondaryIndex, GlobalContext);
						}
						// Indizies beim ersten mal fuer Smalldec, Normaldec, Negnormal setzen
						this.LastState.SecondValue = primaryIndex;
						// LastState is overwritten after every event that hits an item, and it is
						// the reference for the next event's comparisons.
						this.LastState.Method = secondaryIndex;
						this.LastState.Index = command;
					} else {
						// When no item is under the pointer, TrySelectByValue is tried first with
						// the resolved point, then TryHitPage with both points.
						appPoint = this.Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
						if (!scrollHit) {
							itemFound = this.TrySelectByValue(evt.Source, appPoint, GlobalContext);
							if (!itemFound) {
								itemFound = this.TryHitPage(evt.Source, point, appPoint, GlobalContext);
							}
							// Scrollbar zeichnen bei Overlay
							if (!itemFound && evt.Source == ctx.Cmpvisuhandler.EventKind.MouseDown) {
								// primaryIndex and secondaryIndex here still hold whatever
								// FindItemAt wrote to the wrappers.
								this.UpdateScrollPosition(true, primaryIndex, GlobalContext);
								this.SetRowOffset(true, secondaryIndex, GlobalContext);
							}
						}
						if (evt.Source == ctx.Cmpvisuhandler.EventKind.MouseMove) {
							this.Data.InputData.Scale = activeFlag;
							this.Data.InputData.IsDirty = true;
						}
					}
					// no client found
					if (!itemFound) {
						// Scrollbar zeichnen bei Underlay
						if (!scrollHit && evt.Source == ctx.Cmpvisuhandler.EventKind.MouseDown) {
							// A press inside Bounds with nothing found resets scroll position and
							// row offset to the unset constants, with the flag false.
							area = this.Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext);
							// reset drawing index
							if (ctx.Visuelembase.IsPointInRegion(point, area, GlobalContext)) {
								this.UpdateScrollPosition(false, ctx.Visuelemswincontrols.VisuConstants.UnsetValueB, GlobalContext);
								this.SetRowOffset(false, ctx.Visuelemswincontrols.VisuConstants.UnsetValueA, GlobalContext);
							}
						}
						if (!silent) {
							// Method5 is raised for whatever LastState holds, even when that is
							// already the unset pair.
							this.RaiseItemEvent(this.LastState.Method, this.LastState.SecondValue, ctx.Visuelemswincontrols.VisuConstants.Method5, element, GlobalContext);
						}
						// LastState goes back to the unset pair with Method0 as the command, so
						// the next hit on any item counts as a change.
						this.LastState.SecondValue = ctx.Visuelemswincontrols.VisuConstants.UnsetValueB;
						this.LastState.Method = ctx.Visuelemswincontrols.VisuConstants.UnsetValueA;
						this.LastState.Index = ctx.Visuelemswincontrols.VisuConstants.Method0;
					}
					if (this.IsScrollable(GlobalContext)) {
					}
					// 1: no redraw needed
					if ((this.GetLabelOffset(GlobalContext) != 1)) {
						// set focus to this element
						ctx.Visuelembase.EndInputHandling(handled || itemFound, evt, this.Data, this, GlobalContext);
					}
				}
				// Keine Inside, NoInside
				if (!handled) {
					// DefaultHandleInput gets the event whenever nothing above consumed it,
					// including events outside the list or on a scrollbar without a forward.
					handled = ctx.Visuelembase.DefaultHandleInput(evt, this.Data, this.Owner, GlobalContext);
				}
				if ((handled && (evt.Source == ctx.Cmpvisuhandler.EventKind.MouseDown || evt.Source == ctx.Cmpvisuhandler.EventKind.MouseUp))) {
					// A consumed press or release always ends with CommitPendingItems, whichever
					// path set handled.
					this.CommitPendingItems(GlobalContext);
				}
			}
			// This is reached with false when Toggle.IsEnabled is true.
			return handled;
		}
		/// <summary>
		/// Sets ChildIndex either from a fixed page index or from the visible-row count, bumped up
		/// by one when the rows are fewer than the first item's spacing.
		/// </summary>
		public virtual void UpdateOrdinal(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short visibleRows = default (short);
			short spacing = default (short);
			// A page index of -1 means none is set. Otherwise that index wins, and
			// CalculateVisibleRows(false) is still called without using its result.
			if (!(this.GetNoPageIndex(GlobalContext) == -1)) {
				this.ChildIndex = this.GetNoPageIndex(GlobalContext);
				this.CalculateVisibleRows(false, GlobalContext);
			} else {
				visibleRows = this.CalculateVisibleRows(false, GlobalContext);
				this.ChildIndex = this.CalculateVisibleRows(true, GlobalContext);
				if (!this.HasElements(GlobalContext)) {
					spacing = 0;
				} else {
					spacing = this.GetItemSpacing(0, GlobalContext);
				}
				// With no elements, spacing is 0, so the increment never happens. With 3 visible
				// rows and spacing 5, ChildIndex ends one above CalculateVisibleRows(true).
				if (visibleRows < spacing) {
					this.ChildIndex++;
				}
			}
		}
		/// <summary>
		/// When the cursor exists with FlagC set, ChartMath receives its Zoom through CloneSummary.
		/// A scrollable list also calls cgb(false). result is never assigned, so the return is
		/// false.
		/// </summary>
		public virtual bool ResetSelection(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			bool result = default (bool);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			// check WinVar
			if ((this.Cursor != ctx.Visuelembase.Constants2.NullObject && this.Cursor.FlagC)) {
				this.Data.GlobalData.ChartMath.CloneSummary(this.Cursor.Zoom, GlobalContext);
			}
			if (this.IsScrollable(GlobalContext)) {
				this.Data.GlobalData.ChartMath.cgb(false, GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Replaces only the first occurrence of search. Per IEC 61131-3 FIND, positions are
		/// 1-based and 0 means not found; the result is created with 255.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ReplaceText(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString source, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString search, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString replacement, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			
			source = source.__getDeepCopy();
			search = search.__getDeepCopy();
			replacement = replacement.__getDeepCopy();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			short length = default (short);
			short position = default (short);
			position = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__FIND(source, search);
			// No match returns an unchanged copy of source.
			if (position == 0) {
				result.__MOVE(source);
			} else {
				length = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(search);
				// REPLACE removes LEN(search) characters at the found position and inserts
				// replacement there. For source "abcabc", search "bc" and replacement "X", FIND
				// gives 2 and the result is "aXcabc".
				result.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__REPLACE(source, replacement, length, position));
			}
			return result;
		}
		/// <summary>
		/// Berechnet den Top-Index des Fensters fuer eine Scrollbar
		/// </summary>
		public virtual short FindPosition(short height, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short total = default (short);
			short index = default (short);
			// fuer Index iterieren bis
			// - letztes Element erreicht, oder
			// - Fenster voll
			total = this.GetLeadingOffset(GlobalContext);
			// The scan starts at the cursor's HorizontalScrollValue, narrowed to short, and walks
			// upward while adding item heights to the leading offset.
			index = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(this.Cursor.HorizontalScrollValue);
			/* Beginne mit dem untersten Fenstereintrag und suche, wieviele darunter
			* noch reinpassen. Dies wird dann zum oberen Fenstereintrag.  */
			while (index > 0) {
				// The index is decremented before its height is added, so the item at the start
				// index is never counted.
				index = (short) (index - 1);
				total += this.GetItemHeight(index, GlobalContext);
				// The item that reaches or passes height is still counted. With leading offset 2,
				// start 5, heights 10 and height 25, totals go 12, 22, 32, so the loop stops at
				// index 2.
				if (!(total < height)) {
					break;
				}
			}
			// Clamping keeps a negative starting value from producing a negative top index; with a
			// start of 0 or below, the loop never runs.
			this.SetTopIndex(Math.Max((short) 0, index), GlobalContext);
			// Returns the accumulated height, which can exceed height by the last item counted.
			return total;
		}
		public virtual void OnReset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Measures how far ClipRect sits inside Bounds on each side, using mapped regions when
		/// mapped is true and plain copies otherwise.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetDelta(bool mapped, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle delta = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle spareRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sparePoint1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sparePoint2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots outer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots inner = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			if (mapped) {
				outer = this.Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds, GlobalContext);
				inner = this.Data.GlobalData.ChartMath.GetRegionOffset(this.ClipRect, GlobalContext);
			} else {
				outer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.Bounds.__getDeepCopy(GlobalContext);
				inner = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.ClipRect.__getDeepCopy(GlobalContext);
			}
			// Items[0] and Items[2] are used as the opposite corners. The top-left delta is inner
			// minus outer and the bottom-right delta is outer minus inner, so both are positive
			// when inner lies inside outer.
			delta.TopLeft.X = (short) (inner.Items[0].X - outer.Items[0].X);
			delta.TopLeft.Y = (short) (inner.Items[0].Y - outer.Items[0].Y);
			// Example: outer (0,0)-(100,50) and inner (5,3)-(90,45) give TopLeft (5,3) and
			// BottomRight (10,5).
			delta.BottomRight.X = (short) (outer.Items[2].X - inner.Items[2].X);
			delta.BottomRight.Y = (short) (outer.Items[2].Y - inner.Items[2].Y);
			return delta;
		}
		/// <summary>
		/// For a scrollable list, the flat index is split by ColumnCount2. With 3 columns, index 7
		/// gives row 2 and column 1.
		/// </summary>
		public virtual void SplitCoordinates(int index, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper row, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Umrechnung des Index der Datenstruktur in den Index des Winelements
			if (this.IsScrollable(GlobalContext)) {
				// Anzahl der members in winvar-par-members
				row.value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(index / this.ColumnCount2);
				// Index eines components des winvar-par-member
				column.value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(index % this.ColumnCount2);
			} else {
				// Otherwise the whole index becomes the row and column is left as the caller
				// passed it.
				row.value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(index);
			}
		}
		/// <summary>
		/// Builds the outer rectangle from Bounds alone; the freshly created rect is replaced by
		/// RegionToRect's result.
		/// </summary>
		public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext ctx = (__GlobalContext) GlobalContext;
			PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			rect = ctx.Visuelembase.RegionToRect(this.Bounds, GlobalContext);
			return rect;
		}
		/// <summary>
		/// Draws a deflated frame around the item held in one state slot, clipped to the default
		/// bounds, and always returns false.
		/// </summary>
		public virtual bool ProcessText(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, short inflate, short slot, long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) colors.__getDeepCopy(GlobalContext);
			look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) look.__getDeepCopy(GlobalContext);
			bool result = default (bool);
			short slotIndex = default (short);
			short column = default (short);
			short row = default (short);
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element = default (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots highlight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			if (!this.Toggle.IsEnabled) {
				// The slot is read at slot + 1 in SecondarySlots, and SplitIndex turns it into row
				// and column.
				slotIndex = state.SecondarySlots[slot + 1];

				PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
				PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper columnWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short) 0);
				this.SplitIndex(slotIndex, rowWrapper, columnWrapper, GlobalContext);
				row = rowWrapper.value;
				column = columnWrapper.value;

				// A negative row or column skips all drawing, including both clip calls.
				if (0 <= column && 0 <= row) {
					bounds = this.Data.GlobalData.ChartMath.GetRegionOffset(this.CloneDefaultBounds(GlobalContext), GlobalContext);
					clip.BottomRight = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) bounds.Items[ctx.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
					clip.TopLeft = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) bounds.Items[ctx.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
					// The clip's bottom-right corner is pushed out by one pixel on each axis
					// beyond the bounds corner.
					clip.BottomRight.X = (short) (clip.BottomRight.X + 1);
					clip.BottomRight.Y = (short) (clip.BottomRight.Y + 1);
					// The same clip is passed to of before drawing and to ps after it, bracketing
					// the frame drawing.
					this.Data.PaintBuffer.of(clip, GlobalContext);
					if (this.IsAnyEditing(GlobalContext)) {
						// While any editing is active, the frame follows NewBoundsCopy for the
						// column instead of a concrete element.
						highlight = this.NewBoundsCopy(column, GlobalContext);
					} else {
						// The element row is offset by the first visible column. If no element
						// exists, highlight stays a freshly constructed region.
						element = this.GetElementInstance((short) (this.GetFirstVisibleColumn(GlobalContext) + row), column, GlobalContext);
						if (!(element == ctx.Visuelembase.Constants2.NullObject)) {
							highlight = ctx.Visuelembase.RectToRegion((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) element.GetSurroundingRect((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext), GlobalContext);
						}
					}
					// Deflating by inflate on all four sides shrinks the frame evenly.
					ctx.Visuelembase.DeflateRegion(highlight, inflate, inflate, inflate, inflate, GlobalContext);
					// The frame is drawn only when this element's Bounds are dirty, but the clip
					// is released either way.
					if (ctx.Visuelembase.IsRegionDirty(this.Data, this.Bounds, GlobalContext)) {
						// Rechteck
						this.Data.GlobalData.ChartMath.DrawRegionEdges(highlight, 0, look, colors, true, this.Data, this.Data.PaintBuffer, GlobalContext);
					}
					// Zeiger auf Graphikobjekt ruecksetzen
					this.Data.PaintBuffer.ps(clip, GlobalContext);
				}
			}
			return result;
		}
		/// <summary>
		/// Chooses fill and border flags for CanDrawOn from BorderStyle.
		/// </summary>
		public virtual void Draw(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Style 8 uses the element's own four colors with the flags true and false.
			if (this.BorderStyle == 8) {
				// Fill
				this.CanDrawOn(visu, this.BackColor, this.BorderColor, this.TextColor, this.AccentColor, true, false, GlobalContext);
			} else {
				// Styles 9 and 10 use the same colors with both flags true.
				if (this.BorderStyle == 9 || this.BorderStyle == 10) {
					this.CanDrawOn(visu, this.BackColor, this.BorderColor, this.TextColor, this.AccentColor, true, true, GlobalContext);
				} else {
					// Any other style keeps BackColor and passes fixed constant colors with both
					// flags false.
					this.CanDrawOn(visu, this.BackColor, 4278190080u, 4294967295u, 4294967295u, false, false, GlobalContext);
					// Default
				}
			}
		}
		/// <summary>
		/// Always returns the default value of TextStyle.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle GetOwnerLink(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle result = default (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle none = default (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle);
			result = none;
			return result;
		}
		#endregion
	}
}
