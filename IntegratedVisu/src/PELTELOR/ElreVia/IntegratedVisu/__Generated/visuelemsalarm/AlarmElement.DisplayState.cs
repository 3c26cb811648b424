/*
 * Manages the on-screen state of an alarm table element in four areas: scrolling, per-cycle
 * refresh, cell text and input. Before alarms are flushed, it moves the scroll position so the row
 * returned by GetFirstRow stays in view. On each update cycle it compares the current selection
 * and layout fields with a snapshot kept in SelectionState.RowState, picks a change kind, runs the
 * matching refresh, and stores that kind for the next cycle. It rebuilds scrollbar visibility and
 * turns alarms fetched through the table's scroller into cell text, one column type at a time.
 * Input events go first to the row container, then to row hit tests, then to a fallback handler.
 */
using System;
using System.Windows.Forms;



namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;
	public partial class AlarmElement:PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement,PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC,PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISubscriber,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmView,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementArrayProvider,PELTELOR.ElreVia.VisuGenerated.IClientManagerListener,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IFlagSource,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IAlarmScrollable
	{
		/// <summary>
		/// Walks row heights from the first visible row to find how much of the row at GetFirstRow
		/// fits in the paged view, then scrolls back by whole rows if the scroll limit leaves too
		/// little room. Example: view height 200 with header Y 20 gives 180; rows of 50 fit three
		/// times (130, 80, 30 left), and a fourth row of 50 is cut by 20. After any scrolling,
		/// alarms are flushed and a selection that was on the last row is moved back onto the last
		/// row.
		/// </summary>
		public virtual void AdjustScrollPosition(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext Global = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller scroller = null;
			Boolean lastRowSelected = new Boolean();
			Int32 rowIndex = new Int32();
			Int32 remainingHeight = new Int32();
			Int16 overflow = new Int16();
			Int16 removedHeight = new Int16();
			Int16 visibleHeight = new Int16();
			Int16 availableHeight = new Int16();
			Int16 rowHeight = new Int16();
			Boolean done = new Boolean();
			Int16 rowOffset = new Int16();
			Int16 cutHeight = new Int16();
			Int16 neededHeight = new Int16();
			// lastRowSelected can only become true inside this branch, so the later use of
			// scroller runs only when the scroller was found.
			if ((scroller = this.GetTableData(GlobalContext) as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller) != null)
			{
				// GetFirstRow is widened to Int32 before the compare, so it can be matched against
				// the scroller's Int32 row count minus one.
				lastRowSelected = __Predefined.__ConversionFunctions.INT_TO_DINT(this.GetFirstRow(GlobalContext)) == scroller.GetRowCount(GlobalContext) - 1;
			}
			if (this.IsPagingEnabled(GlobalContext))
			{
				// The view height is the Y distance between the bottom-left and top-left corners,
				// narrowed to Int16.
				visibleHeight = (Int16)(this.Bounds.Items[(Int32)Global.Visuelembase.Constants2.CornerBottomLeft].Y - this.Bounds.Items[(Int32)Global.Visuelembase.Constants2.CornerTopLeft].Y);
				if (this.IsFiltered(GlobalContext))
				{
					// When filtering is on, the value from GetLastRow is taken off the usable
					// height.
					visibleHeight -= this.GetLastRow(GlobalContext);
				}
				availableHeight = visibleHeight;
				// The header height is not available for rows.
				availableHeight -= this.SelectionState.ListControl.Header.Y;
				rowIndex = this.Rows.__getFirstVisibleRow2(GlobalContext);
				// The loop stops at the row returned by GetFirstRow or at the first row that does
				// not fully fit, whichever comes first; rowHeight keeps the height of that last
				// row.
				while (!done)
				{
					rowHeight = this.GetRowRange(rowIndex,0,GlobalContext);
					if (this.GetFirstRow(GlobalContext) == rowIndex)
					{
						// If the target row is the first visible one, rowOffset becomes minus the
						// header height. neededHeight then adds the header back: a 50-high row
						// under a 20-high header needs 70.
						if (this.GetFirstRow(GlobalContext) == this.Rows.__getFirstVisibleRow2(GlobalContext))
						{
							rowOffset = (Int16)(-this.SelectionState.ListControl.Header.Y);
						}
						// done is set before the fit test, so a target row that fits is still
						// counted and the loop then ends with cutHeight at 0.
						done = true;
					}
					if (rowHeight <= availableHeight)
					{
						availableHeight -= rowHeight;
						rowIndex++;
					}
					else
					{
						// cutHeight is the part of the row below the view. In the example a
						// 50-high row with 30 left gives 20.
						cutHeight = (Int16)(rowHeight - availableHeight);
						done = true;
					}
				}
				// neededHeight is how much of the last row has to become visible.
				neededHeight = (Int16)(rowHeight - rowOffset - cutHeight);
				// remainingHeight is worked out in Int32 from the layout limit, the current scroll
				// and the cut part. Example: Limit 400, ScrollY 380 and cut 20 leave 0, which is
				// less than a needed 30, so the overflow is 30.
				remainingHeight = this.SelectionState.Layout.Limit - this.SelectionState.Layout.ScrollY - __Predefined.__ConversionFunctions.INT_TO_DINT(cutHeight);
				if (remainingHeight < __Predefined.__ConversionFunctions.INT_TO_DINT(neededHeight))
				{
					overflow = __Predefined.__ConversionFunctions.DINT_TO_INT(__Predefined.__ConversionFunctions.INT_TO_DINT(neededHeight) - remainingHeight);
					rowIndex = this.Rows.__getFirstVisibleRow2(GlobalContext);
					// If GetColumnCount plus the overflow is negative, that sum is passed to
					// TryAcknowledge. No rows are removed, and rowIndex stays at the first visible
					// row.
					if (this.GetColumnCount(GlobalContext) + overflow < 0)
					{
						this.TryAcknowledge((Int16)(this.GetColumnCount(GlobalContext) + overflow),GlobalContext);
					}
					else
					{
						this.TryAcknowledge(0,GlobalContext);
						// Steps back one row at a time from the first visible row. Rows no taller
						// than the remaining overflow are removed whole and their height is added
						// to removedHeight. A taller row passes the negative difference to
						// TryAcknowledge and ends the walk; row 0 also ends it.
						while (rowIndex > 0 & overflow > 0)
						{
							rowIndex--;
							rowHeight = this.GetRowRange(rowIndex,0,GlobalContext);
							if (rowHeight <= overflow)
							{
								overflow -= rowHeight;
								removedHeight += rowHeight;
								this.TryAcknowledge(0,GlobalContext);
							}
							else
							{
								this.TryAcknowledge((Int16)(overflow - rowHeight),GlobalContext);
								overflow = 0;
							}
						}
					}
					// The first visible row becomes the row where the backward walk stopped.
					// ScrollY and Limit both drop by the height of the removed whole rows, so
					// their difference stays the same.
					this.Rows.__setFirstVisibleRow2(rowIndex,GlobalContext);
					this.SelectionState.Layout.ScrollY = this.SelectionState.Layout.ScrollY - __Predefined.__ConversionFunctions.INT_TO_DINT(removedHeight);
					this.SelectionState.Layout.Limit = this.SelectionState.Layout.Limit - __Predefined.__ConversionFunctions.INT_TO_DINT(removedHeight);
				}
			}
			// Runs whether or not paging is enabled and whether or not any scrolling happened.
			this.FlushAlarms(GlobalContext);
			// After the flush, the selection is moved to the last row that remains, so a
			// selection that was on the last row stays on a row that still exists.
			if (lastRowSelected)
			{
				this.SetSelectionMode((Int16)(scroller.GetRowCount(GlobalContext) - 1),GlobalContext);
			}
		}
		public virtual System.Boolean IsAcknowledged(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Boolean result = new Boolean();
			System.Boolean acknowledged = new System.Boolean();
			result = acknowledged;
			return result;
		}
		public virtual System.Int64 GetFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Int64 result = new Int64();
			Int64 flags = new Int64();
			result = flags & 4294967295L;
			return result;
		}
		/// <summary>
		/// Returns false without touching the element when Visuelembase reports that no update is
		/// needed for this client at the current command counter.
		/// </summary>
		public override bool GetUpdateRects(System.Int16 clientIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext Global = (__GlobalContext)GlobalContext;
			System.Boolean result = new System.Boolean();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle updateRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ( GlobalContext );
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 element = null;
			if (!Global.Visuelembase.IsUpdateRequired(clientIndex,Global.Visuelembase.Commands.Counter,GlobalContext))
			{
				return result;
			}
			// The per-client element carries Flags, which RefreshState compares with the update
			// counter.
			element = this.Data.Info.Items[clientIndex];
			// If DrawElementHandle fills updateRect, the rectangle goes to RefreshState; otherwise
			// null is passed on to the bounds refresh.
			if (this.Data.GlobalData.ChartMath.DrawElementHandle(updateRect,GlobalContext))
			{
				result = this.RefreshState(element,updateRect,GlobalContext);
			}
			else
			{
				result = this.RefreshState(element,null,GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Decides what changed since the last cycle and runs one refresh per kind. Kind 0 means
		/// full refresh, kind 1 ApplyLayoutChange, kind 2 RefreshLayout, kind 3 LayoutAlarmRows,
		/// kind 4 RebuildRowHighlights, kind 5 SetRowFocus, and kind 6 nothing. The chosen kind is
		/// stored in RowState.Category, so the next call can react to it through NotifyRowChanged
		/// or RefreshLinks.
		/// </summary>
		public virtual bool RefreshState(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 element, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle updateRect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext Global = (__GlobalContext)GlobalContext;
			System.Boolean result = new System.Boolean();
			System.Int16 changeKind = new System.Int16();
			System.Boolean needsRefresh = new System.Boolean();
			System.Boolean editable = new System.Boolean();
			System.Int64 updateCounter = new System.Int64();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData tableData = null;
			tableData = this.GetTableData(GlobalContext);
			// Change detection runs only while commands are running and a complex call object
			// exists. Otherwise changeKind stays 0 and only the save and store steps at the end
			// run.
			if (Global.Visuelembase.Commands.IsRunning & ((object)this.GetComplexCall(GlobalContext) != Global.Visuelembase.Constants2.NullObject))
			{
				editable = this.IsEditable(GlobalContext);
				// The update counter is masked to its low 32 bits, the same form that is written
				// into element.Flags below, so the two compare equal once the counter stops
				// changing.
				updateCounter = this.GetUpdateCounter(GlobalContext) & 4294967295L;
				// The more specific kinds are looked at only when ModeCode has counted down to
				// zero and every snapshot field matches. Those fields are the transition counter,
				// editable, latched, active and element.Flags. Any mismatch forces kind 0.
				if (this.ModeCode <= 0 & this.SelectionState.RowState.Count == this.CallData.AlarmStateTransitionCounter & editable == this.SelectionState.RowState.IsPending & this.SelectionState.RowState.IsLocked == this.SelectionState.IsLatched & this.SelectionState.RowState.IsOpen == this.SelectionState.IsActive & updateCounter == element.Flags)
				{
					if (this.SelectionState.ListControl.IsDragging)
					{
						changeKind = 0;
					}
					else
					{
						// & binds tighter than |. Kind 1 is chosen when paging is off and the
						// first visible row differs from the row offset index, or whenever the row
						// scrollbar's counter differs from CellHeightSum.
						if (!this.SelectionState.Layout.IsEnabled & this.Rows.__getFirstVisibleRow2(GlobalContext) != this.Rows.GetRowOffsetIndex(GlobalContext) | this.CellHeightSum != this.Rows.GetRowScrollBar(GlobalContext).GetUpdateCounter(GlobalContext))
						{
							changeKind = 1;
							// Stores the row scrollbar counter so that a single counter change
							// leads to kind 1 only once.
							this.CellHeightSum = this.Rows.GetRowScrollBar(GlobalContext).GetUpdateCounter(GlobalContext) & 4294967295L;
						}
						else
						{
							// Same test as for kind 1, for the selected row against the stored
							// column index and for the column scrollbar counter against
							// CellWidthSum.
							if (!this.SelectionState.Layout.IsEnabled & this.Rows.GetSelectedRow(GlobalContext) != this.SelectionState.RowState.ColumnIndex | this.CellWidthSum != this.Rows.GetColumnScrollBar(GlobalContext).GetUpdateCounter(GlobalContext))
							{
								changeKind = 2;
								this.CellWidthSum = this.Rows.GetColumnScrollBar(GlobalContext).GetUpdateCounter(GlobalContext) & 4294967295L;
							}
							else
							{
								// With paging on, a vertical scroll that differs from the stored
								// EndRow forces a full refresh; a horizontal difference gives kind
								// 2 instead.
								if (this.SelectionState.Layout.IsEnabled & this.SelectionState.Layout.ScrollY != this.SelectionState.RowState.EndRow)
								{
									changeKind = 0;
								}
								else
								{
									if (this.SelectionState.Layout.IsEnabled & this.SelectionState.Layout.ScrollX != this.SelectionState.RowState.StartRow)
									{
										changeKind = 2;
									}
									else
									{
										if (this.SelectionState.SortOrder != this.SelectionState.RowState.Kind | this.SelectionState.IsSorted != this.SelectionState.RowState.IsDirty)
										{
											changeKind = 3;
										}
										else
										{
											if (this.GetFirstRow(GlobalContext) != this.SelectionState.RowState.Severity)
											{
												changeKind = 4;
											}
											else
											{
												if (this.SelectionState.TextAlign != this.SelectionState.RowState.Align | this.SelectionState.Padding != this.SelectionState.RowState.Margin)
												{
													changeKind = 5;
												}
												else
												{
													changeKind = 6;
												}
											}
										}
									}
								}
							}
						}
					}
				}
				else
				{
					changeKind = 0;
					// The new counter is written into the element so that the next call can match
					// it.
					element.Flags = updateCounter & 4294967295L;
				}
				// ModeCode counts down once per running call and stops at zero. Example: at 2 the
				// next two calls are forced to kind 0, and change detection resumes on the third.
				this.ModeCode--;
				if (this.ModeCode < 0)
				{
					this.ModeCode = 0;
				}
				// An error code that differs from the one in the call data overrides the detected
				// kind with a full refresh.
				if (this.Behavior.Payload.ErrorCode != this.CallData.CallError.ErrorCode)
				{
					changeKind = 0;
				}
				needsRefresh = false;
				if (changeKind == 1)
				{
					this.ApplyLayoutChange(GlobalContext);
					needsRefresh = true;
				}
				else if (changeKind == 2)
				{
					this.RefreshLayout(GlobalContext);
					needsRefresh = true;
				}
				else if (changeKind == 3)
				{
					this.LayoutAlarmRows(GlobalContext);
					needsRefresh = true;
				}
				else if (changeKind == 4)
				{
					// Kind 4 rebuilds highlights without asking for a bounds refresh.
					this.RebuildRowHighlights(GlobalContext);
				}
				else if (changeKind == 5)
				{
					// SetRowFocus is called first with the stored alignment and margin, then with
					// the current ones; kind 5 also asks for no bounds refresh.
					this.SetRowFocus(this.SelectionState.RowState.Align,this.SelectionState.RowState.Margin,GlobalContext);
					this.SetRowFocus(this.SelectionState.TextAlign,this.SelectionState.Padding,GlobalContext);
				}
				else if (changeKind == 0)
				{
					needsRefresh = true;
				}
				// Category still holds the kind stored by the previous call here, because it is
				// overwritten only after these calls.
				if (this.SelectionState.RowState.Category == 1)
				{
					this.NotifyRowChanged(GlobalContext);
				}
				else if (this.SelectionState.RowState.Category == 2)
				{
					this.RefreshLinks(GlobalContext);
				}
				// The wrapper lets RefreshAlarmStates read the flag and also turn a refresh on or
				// off.
				PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper refreshWrapper = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(needsRefresh);
				this.RefreshAlarmStates(refreshWrapper,GlobalContext);
				needsRefresh = refreshWrapper.value;
				if (needsRefresh)
				{
					this.RefreshElementBounds(updateRect,GlobalContext);
				}
			}
			// Both steps also run when detection was skipped, which then stores kind 0.
			this.SaveLayoutState(GlobalContext);
			this.SelectionState.RowState.Category = changeKind;
			return result;
		}
		/// <summary>
		/// Rebuilds scrollbar visibility and scroll state. A negative rowCount while commands are
		/// running skips the rebuild. A rowCount of 0 hides both scrollbars afterwards, regardless
		/// of what the rebuild decided.
		/// </summary>
		public virtual void ApplyRowVisibility(Int32 rowCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext Global = (__GlobalContext)GlobalContext;
			if (rowCount >= 0 | !Global.Visuelembase.Commands.IsRunning)
			{
				// Row spans are updated only when a selection state exists and commands are
				// running.
				if ((object)this.SelectionState != Global.Visuelembase.Constants2.NullObject && Global.Visuelembase.Commands.IsRunning)
				{
					this.UpdateRowSpans(GlobalContext);
				}
				// Both scrollbars are hidden first, so visibility is worked out again from
				// scratch. The column and row updates then run twice in the same order, so the
				// second pass runs with the results of the first pass in place.
				this.Rows.SetColumnScrollBarVisible(false,GlobalContext);
				this.Rows.SetRowScrollBarVisible(false,GlobalContext);
				this.Rows.UpdateColumnScrollBarVisibility(GlobalContext);
				this.Rows.UpdateRowScrollBarVisibility(this.SelectionState.Threshold,GlobalContext);
				this.Rows.UpdateColumnScrollBarVisibility(GlobalContext);
				this.Rows.UpdateRowScrollBarVisibility(this.SelectionState.Threshold,GlobalContext);
				this.Rows.LayoutScrollBars(GlobalContext);
				PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper hasScrollBar = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
				Int16 visibleRowCount = new Int16();
				// The visible row count is computed after the scrollbars are laid out and is
				// passed together with the threshold to UpdateScrollState.
				visibleRowCount = this.ComputeVisibleRowCount(hasScrollBar,GlobalContext);
				this.Rows.UpdateScrollState(this.SelectionState.Threshold,visibleRowCount,GlobalContext);
				this.Rows.UpdateScrollPosition(GlobalContext);
				this.Rows.Update(GlobalContext);
			}
			// Runs after the block above, so an empty table first gets the normal update and then
			// has both scrollbars hidden.
			if (rowCount == 0)
			{
				this.Rows.UpdateColumnScrollBarVisibility(GlobalContext);
				this.Rows.UpdateRowScrollBarVisibility(rowCount,GlobalContext);
				this.Rows.GetColumnScrollBar(GlobalContext).SetVisible(false,GlobalContext);
				this.Rows.GetRowScrollBar(GlobalContext).SetVisible(false,GlobalContext);
			}
		}
		public virtual System.Int64 GetPlaceholderValue(System.Int16 column, System.Int64 value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Int64 result = new Int64();
			return result;
		}
		public virtual System.Boolean TryHandleEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent inputEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Boolean result = new Boolean();
			return result;
		}
		public virtual System.Boolean NeedsRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Boolean result = new Boolean();
			System.Boolean needsRedraw = new System.Boolean();
			result = needsRedraw;
			return result;
		}
		public virtual System.Boolean NeedsLayout(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Boolean result = new Boolean();
			System.Boolean needsLayout = new System.Boolean();
			result = needsLayout;
			return result;
		}
		/// <summary>
		/// While the list control is dragging, its Alignment value is returned in place of the
		/// count from Rows. The &amp;&amp; keeps the dragging test from running when no selection
		/// state exists.
		/// </summary>
		public virtual System.Int16 GetVisibleRowCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext Global = (__GlobalContext)GlobalContext;
			System.Int16 result = new System.Int16();
			System.Int16 count = new System.Int16();
			if ((object)this.SelectionState != Global.Visuelembase.Constants2.NullObject && this.SelectionState.ListControl.IsDragging)
			{
				count = this.SelectionState.ListControl.Alignment;
			}
			else
			{
				count = this.Rows.__getCountVisibleRows(GlobalContext);
			}
			result = count;
			return result;
		}
		/// <summary>
		/// Stores the client data and passes it on to Rows and Behavior, then tells OnStateChanged
		/// about each index from 0 to RowCount - 1. A RowCount of 0 or less makes no OnStateChanged
		/// calls.
		/// </summary>
		public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = new System.Boolean();
			System.Int16 index = new System.Int16();
			this.Data = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)clientData;
			this.Rows.SetClientData( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)clientData, GlobalContext );
			this.Behavior.SetClientData( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)clientData, GlobalContext );
			// When ActiveRow is not -1, the paging flag is copied into the layout and the
			// selection state is handed to Rows.
			if (this.ActiveRow != -1)
			{
				this.SelectionState.Layout.IsEnabled = this.IsPagingEnabled(GlobalContext);
				this.Rows.SetTableState(this.SelectionState, GlobalContext);
				// HasSelection is set here, so this reset to "no selection" (-1 for the selection
				// mode, focused row, severity and group) runs once per selection state object.
				if (!this.SelectionState.HasSelection)
				{
					this.SelectionState.HasSelection = true;
					this.SetSelectionMode(-1,GlobalContext);
					this.SelectionState.FocusedRow = -1;
					this.SelectionState.RowState.Severity = -1;
					this.SelectionState.RowState.Group = -1;
				}
			}
			for (index = 0; index <= this.RowCount - 1; index++)
			{
				this.OnStateChanged(index,(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)clientData,GlobalContext);
			}
			return result;
		}
		public virtual bool SetFocusState(short column, bool focused, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Boolean result = new Boolean();
			return result;
		}
		/// <summary>
		/// Passes the request to Visuelembase.HandleElementInfo and returns its result, then does
		/// extra work for two requested info codes.
		/// </summary>
		public override Int16 ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext Global = (__GlobalContext)GlobalContext;
			Int16 result = new Int16();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 flags = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 ( GlobalContext );
			System.Boolean paramMatches = new System.Boolean();
			PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lastIndex = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(this.LastIndex);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint position = this.Position;
			System.Int16 infoResult = Global.Visuelembase.HandleElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)info,
flags.IsEnabled,
flags.IsFocused,
null,
this,
lastIndex,
position,
GlobalContext);
// HandleElementInfo may change the index through the wrapper, so the value is copied back.
this.LastIndex = lastIndex.value;

			result = infoResult;
			// For the zd code the child elements are initialized.
			if (Global.Visuelembase.InfoCodeSet.zd == ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)info).RequestedInfo)
			{
				this.InitializeElements(GlobalContext);
			}
			else
			{
				if (Global.Visuelembase.InfoCodeSet.yy == ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)info).RequestedInfo)
				{
					// For the yy code, IsMarked is true unless Param1 is 1 or 3. For example,
					// Param1 2 gives IsMarked true. The call data, with call type nju, is then
					// sent through the complex call.
					paramMatches = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)info).Param1 == 1L | ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)info).Param1 == 3L;
					this.CallData.CallType = Global.Visuelemsalarm.AlarmTableCallCodes.nju;
					this.CallData.IsMarked = !paramMatches;
					((this.GetComplexCall(GlobalContext))).ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this,this.Visualisation,(object)this.CallData,(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				}
			}
			return result;
		}
		public virtual bool TrySelectRow(short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Boolean result = new Boolean();
			return result;
		}
		public virtual void ResetState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementText GetBaseElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementText result = default( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementText);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementText text = default( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementText);
			// Returns the Canvas object from the shared client data.
			text = this.Data.GlobalData.Canvas;
			result = text;
			return result;
		}
		/// <summary>
		/// Returns the text for one cell: the alarm at the given row, counted from the first
		/// visible row, formatted by the column's type. Timestamp, value, state, title, key and
		/// latch columns are formatted here. Other non-zero types are requested through the complex
		/// call. When no scroller or alarm is found, or the type is 0, null is returned.
		/// </summary>
		public virtual System.Char[] GetDisplayText(System.Int16 row, System.Int16 column, PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString buffer, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings font, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext Global = (__GlobalContext)GlobalContext;
			// The font parameter is replaced by a deep copy, and only that copy is used below.
			font = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)font.__getDeepCopy(GlobalContext);
			System.Char[] text = null;
			System.Int64 timestamp = new System.Int64();
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue value = null;
			System.Int16 state = new System.Int16();
			System.Int16 stateByte = new System.Int16();
			__Predefined.__IecString stateText = new __Predefined.__IecString();
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarmStub = null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarm = null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStubSupportsAdditionalLatchVariables latchAlarm = null;
			System.Boolean isEmpty = new System.Boolean();
			System.Int16 columnType = new System.Int16();
			System.Int16 charWidthIndex = new System.Int16();
			System.Int16 dataType = new System.Int16();
			System.Int16 latchIndex = new System.Int16();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller scroller = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmTrigger trigger = null;
			System.Int16 triggerValue = -1;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmCollection collection = null;
			text = null;
			if ((scroller = this.GetTableData(GlobalContext) as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller) != null)
			{
				alarmStub = scroller.GetAlarmAt(row,this.Rows.__getFirstVisibleRow2(GlobalContext),GlobalContext);
			}
			if ((alarm = alarmStub) != null)
			{
				// The column type comes from GetRowState for the given column.
				columnType = this.GetRowState(column,GlobalContext);
				// Types 1, 4, 2 and 3 format the last, acknowledge, active and inactive
				// timestamps. The extra value comes from GetRank, GetOrder, GetPhase or GetMode,
				// and stays -1 when the alarm is not an IAlarmTrigger.
				if (columnType == 1)
				{
					timestamp = alarm.GetTimestampLast( (GlobalContext) );
					if ((trigger = alarmStub as PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmTrigger) != null)
					{
						triggerValue = trigger.GetRank(GlobalContext);
					}
					// RaiseAlarm writes into buffer, and the buffer's characters become the cell
					// text.
					this.RaiseAlarm(timestamp,triggerValue,buffer,GlobalContext);
					text = buffer.chars;
				}
				else if (columnType == 4)
				{
					timestamp = alarm.GetTimestampAcknowledge( (GlobalContext) );
					if ((trigger = alarmStub as PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmTrigger) != null)
					{
						triggerValue = trigger.GetOrder(GlobalContext);
					}
					this.RaiseAlarm(timestamp,triggerValue,buffer,GlobalContext);
					text = buffer.chars;
				}
				else if (columnType == 2)
				{
					timestamp = alarm.GetTimestampActive( (GlobalContext) );
					if ((trigger = alarmStub as PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmTrigger) != null)
					{
						triggerValue = trigger.GetPhase(GlobalContext);
					}
					this.RaiseAlarm(timestamp,triggerValue,buffer,GlobalContext);
					text = buffer.chars;
				}
				else if (columnType == 3)
				{
					timestamp = alarm.GetTimestampInactive( (GlobalContext) );
					if ((trigger = alarmStub as PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmTrigger) != null)
					{
						triggerValue = trigger.GetMode(GlobalContext);
					}
					this.RaiseAlarm(timestamp,triggerValue,buffer,GlobalContext);
					text = buffer.chars;
				}
				else if (columnType == 6)
				{
					value = alarm.GetCurrentValue( (GlobalContext) );
					text = Global.Alarmmanager.GetAlarmValueText(value,buffer,GlobalContext);
				}
				else if (columnType == 10)
				{
					state = alarm.GetState( (GlobalContext) );
					// The state is narrowed to a byte for the state text lookup.
					stateByte = __Predefined.__ConversionFunctions.INT_TO_BYTE(state);
					text = Global.Alarmmanager.GetAlarmStateText(stateByte,this.AlarmClassId,GlobalContext);
					// An empty class-specific state text is replaced by the generic state text,
					// copied into buffer.
					isEmpty = Global.Stringutils.eba(text,GlobalContext) <= 0;
					if (isEmpty)
					{
						stateText.__MOVE(Global.Alarmmanager.GetGenericAlarmStateText(stateByte,GlobalContext));
						buffer.FromString(stateText.GetString(),GlobalContext);
						text = buffer.chars;
					}
				}
				else if (columnType == 12)
				{
					// Types 12 and 13 give text only when the alarm is an IAlarmCollection;
					// otherwise text stays null.
					if ((collection = alarmStub as PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmCollection) != null)
					{
						text = Global.Alarmmanager.wvd(collection.GetTitle(GlobalContext),buffer,GlobalContext);
					}
				}
				else if (columnType == 13)
				{
					if ((collection = alarmStub as PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmCollection) != null)
					{
						text = Global.Alarmmanager.wvd(collection.GetKey(GlobalContext),buffer,GlobalContext);
					}
				}
				else if (201 <= columnType && columnType <= 210)
				{
					// Types 201 to 210 map to latch index 1 to 10; for example, 203 gives 3. The
					// buffer is cleared before the value is formatted.
					if ((latchAlarm = alarm as PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStubSupportsAdditionalLatchVariables) != null)
					{
						latchIndex = (System.Int16)(columnType - 200);
						value = latchAlarm.GetLatchVarValue(latchIndex,(GlobalContext));
						buffer.FromString("",GlobalContext);
						text = Global.Alarmmanager.GetAlarmValueText(value,buffer,GlobalContext);
					}
					else
					{
						// Without the additional-latch interface only 201 and 202 have text, from
						// LatchVar1 and LatchVar2; 203 to 210 then stay null.
						if (columnType == 201)
						{
							value = alarm.GetLatchVar1Value( (GlobalContext) );
							text = Global.Alarmmanager.GetAlarmValueText(value,buffer,GlobalContext);
						}
						else if (columnType == 202)
						{
							value = alarm.GetLatchVar2Value( (GlobalContext) );
							text = Global.Alarmmanager.GetAlarmValueText(value,buffer,GlobalContext);
						}
					}
				}
				else if (columnType != 0)
				{
					// uzy works as "no data type". Types 8, 9 and 11 map to vab, vac and vad, and
					// other types take a value from TryGetSeverity only when it reports success.
					this.CallData.DataType = Global.Visuelemsalarm.AlarmTableCallCodes.uzy;
					columnType = this.GetRowState(column,GlobalContext);
					if (columnType == 8)
					{
						this.CallData.DataType = Global.Visuelemsalarm.AlarmTableCallCodes.vab;
					}
					else if (columnType == 9)
					{
						this.CallData.DataType = Global.Visuelemsalarm.AlarmTableCallCodes.vac;
					}
					else if (columnType == 11)
					{
						this.CallData.DataType = Global.Visuelemsalarm.AlarmTableCallCodes.vad;
					}
					else
					{
						PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper severityWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
						System.Boolean hasSeverity = this.TryGetSeverity(columnType,severityWrapper,GlobalContext);
						dataType = severityWrapper.value;
						if (hasSeverity)
						{
							this.CallData.DataType = dataType;
						}
					}
					// The complex call is made only when a data type was found. PstData is cleared
					// first, so the text read back afterwards is what that call stored.
					if (this.CallData.DataType != Global.Visuelemsalarm.AlarmTableCallCodes.uzy)
					{
						this.CallData.AlarmMetaObjectStub = alarm;
						this.CallData.CallType = Global.Visuelemsalarm.AlarmTableCallCodes.uzj;
						this.CallData.PstData = null;
						((this.GetComplexCall(GlobalContext))).ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this,this.Visualisation,(object)this.CallData,(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
						text = this.CallData.PstData;
						PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper indexWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
						System.Boolean hasIndex = this.TryGetRowIndex(indexWrapper,GlobalContext);
						charWidthIndex = indexWrapper.value;
						if (hasIndex)
						{
							// The text is replaced by an approximate measurement only when these
							// all hold: a row index is found, a measurer exists, the BlinkPattern
							// entry at that index is positive, and IsAcknowledged is true. The
							// BlinkPattern entry is the limit passed to the measurer together with
							// the font.
							if ((object)this.CallData.StringApproxMeasurer != Global.Visuelembase.Constants2.NullObject & this.SelectionState.Sound.BlinkPattern[charWidthIndex] > 0 & this.IsAcknowledged(GlobalContext))
							{
								PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper measuredWidth = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
								PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper measuredHeight = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
								System.Char[] measuredText = this.CallData.StringApproxMeasurer.MeasureStringApproximately(this.GetCharWidths(GlobalContext),this.CallData.PstData,Global.Visuelemsalarm.AlarmSortConstants.DefaultTimeout,font.FaceName.GetString(),font.Height,font.Style,this.SelectionState.Sound.BlinkPattern[charWidthIndex],measuredWidth,measuredHeight,GlobalContext);
								text = measuredText;
							}
						}
					}
				}
			}
			return (System.Char[])text;
		}
		public virtual void OnRefresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Handles input only while Toggle.IsEnabled is false. Rows gets the event first, then the
		/// row hit tests inside the element's region, then TryHandleEvent; handled reports whether
		/// any of them took it.
		/// </summary>
		public override System.Boolean HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent inputEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext Global = (__GlobalContext)GlobalContext;
			System.Boolean handled = new System.Boolean();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint eventPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ( GlobalContext );
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint localPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ( GlobalContext );
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ( GlobalContext );
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement zoom = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement ( GlobalContext );
			if (!this.Toggle.IsEnabled)
			{
				if ((object)this.CallData.StringApproxMeasurer != Global.Visuelembase.Constants2.NullObject)
				{
					// Representative character measuring is finished on each event until it
					// reports success. Row heights are then updated on this and every later event
					// while IsBlinking stays true.
					if (!this.SelectionState.Sound.IsBlinking)
					{
						this.SelectionState.Sound.IsBlinking = this.CallData.StringApproxMeasurer.FinishMeasureRepresentativeCharacters(this.GetCharWidths(GlobalContext),(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)inputEvent,GlobalContext);
					}
					if (this.SelectionState.Sound.IsBlinking)
					{
						this.UpdateRowHeights(GlobalContext);
					}
				}
				eventPoint = Global.Visuelembase.GetEventPoint((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)inputEvent,GlobalContext);
				// Events are passed on only when the element is dirty and navigation is not
				// possible.
				if (this.IsDirty(GlobalContext) && !this.CanNavigate(GlobalContext))
				{
					handled = this.Rows.HandleInput((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)inputEvent,this.Data,area,eventPoint,GlobalContext);
					if (!handled)
					{
						localPoint = this.Data.GlobalData.ChartMath.ResolveVisuHandle(eventPoint,GlobalContext);
						area = this.Data.GlobalData.ChartMath.GetRegionOffset(this.Bounds,GlobalContext);
						// & is evaluated before &&. A row hit test needs the point to be inside
						// the element's region and scrolling to be active, and only a MouseDown
						// event qualifies.
						if (Global.Visuelembase.IsPointInRegion(eventPoint,area,GlobalContext) & this.IsScrolling(GlobalContext) && ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)inputEvent).Source == Global.Cmpvisuhandler.EventKind.MouseDown)
						{
							localPoint = this.Data.GlobalData.ChartMath.ResolveVisuHandle(eventPoint,GlobalContext);
							// TryFindAlarmRow is tried only when TrySelectRowAt does not take the
							// event.
							if (this.TrySelectRowAt(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)inputEvent).Source,localPoint,GlobalContext))
							{
								handled = true;
							}
							else
							{
								handled = this.TryFindAlarmRow(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)inputEvent).Source,localPoint,GlobalContext);
							}
						}
						// EndInputHandling is told the outcome whether or not a row was hit.
						Global.Visuelembase.EndInputHandling(handled,(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)inputEvent,this.Data,this,GlobalContext);
					}
					// TryHandleEvent is the last handler tried for an event that is still not
					// handled.
					if (!handled)
					{
						handled = this.TryHandleEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)inputEvent,GlobalContext);
					}
				}
			}
			return handled;
		}
	}
}
