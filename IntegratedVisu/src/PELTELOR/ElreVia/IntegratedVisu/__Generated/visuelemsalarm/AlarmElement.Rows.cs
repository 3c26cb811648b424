/*
 * Handles the row area of an alarm table element: fitting the last rows into view, recomputing and
 * invalidating the element's screen region, stepping an input phase that saves and restores sort
 * settings, painting each visible row, and moving focus to a requested cell. Scrolling always goes
 * through SetFirstVisibleRow and the Rows object, so the painting and focus code see the same
 * first row and row selection. AdvanceInputState keeps its phase in InputPhase between calls, so
 * the caller must call it repeatedly to step through the sequence. RefreshLayout, PaintRows and
 * ResolveCellRect all work from the element's corner points in Bounds.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using System;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
#pragma warning disable 0108, 108		 
	public partial class AlarmElement : PositionedVisualElement, IVisualElementIEC, IVisualElementIEC2, ISubscriber, IElementLayoutHandler, IAlarmView, IElementArrayProvider, IClientManagerListener, IFlagSource, IAlarmScrollable
	{
		
		/// <summary>
		/// Walks backward from the last scroller row and adds up row heights until the visible
		/// offset is used or row 0 is reached. rowIndex only moves up while a row fits, but its
		/// height is added either way, so the loop ends after the first row that does not fit. For
		/// example, with 10 rows of height 30 and an offset of 100, rows 9, 8 and 7 fit, row 6 does
		/// not, rowIndex ends at 6, and the first visible row becomes the data count minus 4.
		/// </summary>
		public virtual void FitRowsToView (IAlarmTableData tableData, IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			short usedHeight = 0;
			int rowIndex = 0;
			IAlarmMetaObjectStub3 alarm = null;
			short rowHeight = 0;
			IAlarmScroller scroller;
			scroller = tableData as IAlarmScroller;

			// Both operands of & are evaluated, so the check passes only when the table data is
			// set and also implements IAlarmScroller.
			if (((Object)tableData != context.Visuelembase.Constants2.NullObject) & ((Object)scroller != context.Visuelembase.Constants2.NullObject)) {
				rowIndex = scroller.GetRowCount(GlobalContext) - 1;
				Rows.SetVerticalOffset(rowIndex, GlobalContext);
				usedHeight = 0;
				while ((rowIndex > 0) & (usedHeight < GetVisibleOffset(GlobalContext))) {
					alarm = scroller.GetAlarmAt(rowIndex, 0, GlobalContext);
					rowHeight = CalculateRequiredHeight(alarm, GlobalContext);
					if (!((usedHeight + rowHeight) > GetVisibleOffset(GlobalContext))) {
						rowIndex--;
					}
					usedHeight += (short)(rowHeight);
				}
				SetFirstVisibleRow(tableData.GetDataCount(GlobalContext) - (scroller.GetRowCount(GlobalContext) - rowIndex), GlobalContext);
			}
		}
		
		public virtual bool IsFiltered (IGlobalContext GlobalContext)
		{
			bool result = false;
			bool filtered = false;

			result = filtered;
			return result;
		}
		
		public virtual void RefreshLayout (IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			ChildSlots bounds = new ChildSlots(GlobalContext);
			VisuRectangle rect = new VisuRectangle(GlobalContext);

			// Works on a deep copy, so narrowing the corners below leaves the element's own Bounds
			// unchanged.
			bounds = (ChildSlots)Bounds.__getDeepCopy(GlobalContext);
			if (Rows.IsRowScrollBarVisible(GlobalContext)) {
				// When the row scroll bar is shown, the right edge is pulled left by
				// GetAlarmCount's value, and the bottom-right corner is copied from it so both
				// right corners stay aligned.
				bounds.Items[(int)(context.Visuelembase.Constants2.CornerTopRight)].X = (short)(bounds.Items[(int)(context.Visuelembase.Constants2.CornerTopRight)].X - GetAlarmCount(GlobalContext));
				bounds.Items[(int)(context.Visuelembase.Constants2.CornerBottomRight)].X = bounds.Items[(int)(context.Visuelembase.Constants2.CornerTopRight)].X;
			}
			if (IsSelectable(GlobalContext)) {
				// When the element is selectable, the left edge moves right by the sort-order
				// width, matching the width PaintRows subtracts.
				bounds.Items[(int)(context.Visuelembase.Constants2.CornerTopLeft)].X = (short)(bounds.Items[(int)(context.Visuelembase.Constants2.CornerTopLeft)].X + GetSortOrder(GlobalContext));
				bounds.Items[(int)(context.Visuelembase.Constants2.CornerBottomLeft)].X = bounds.Items[(int)(context.Visuelembase.Constants2.CornerTopLeft)].X;
			}
			rect = context.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(bounds, GlobalContext), GlobalContext);
			GetBaseElement(GlobalContext).Invalidate(rect, GlobalContext);
			RefreshLinks(GlobalContext);
		}
		
		/// <summary>
		/// Steps InputPhase through phases 1 to 5 while the element is editable and its row is
		/// pending, and returns 0, 1, 2 or 3. Starting at -1 with both conditions true, successive
		/// calls return 3 (begin), 0, 2 (reset), 1, and then 1 again once the phase falls back to
		/// idle. Any other non-idle phase also sets ModeCode to 1.
		/// </summary>
		public virtual short AdvanceInputState (IGlobalContext GlobalContext)
		{
			short result = 0;
			short action = 0;
			short phaseIdle = 0;
			short phaseStart = 1;
			short phaseStep2 = 2;
			short phaseStep3 = 3;
			short phaseStep4 = 4;
			short phaseDone = 5;
			short actionBegin = 1;
			short actionRestore = 2;
			short actionReset = 3;

			if (InputPhase != phaseIdle) {
				if (InputPhase == (short)(-1)) {
					InputPhase = phaseStart;
				}
				else {
					ModeCode = (short)(1);
				}
			}
			// Leaving either condition, or calling in phase 0 or 5, drops the machine to idle, and
			// the idle block below then picks the result.
			if (IsEditable(GlobalContext) && SelectionState.RowState.IsPending) {
				if (InputPhase == phaseStart) {
					action = actionBegin;
					InputPhase = phaseStep2;
				}
				else if (InputPhase == phaseStep2) {
					result = (short)(0);
					InputPhase = phaseStep3;
				}
				else if (InputPhase == phaseStep3) {
					action = actionReset;
					InputPhase = phaseStep4;
				}
				else if (InputPhase == phaseStep4) {
					result = (short)(1);
					InputPhase = phaseDone;
				}
				else {
					InputPhase = phaseIdle;
				}
			}
			else {
				InputPhase = phaseIdle;
			}
			if (InputPhase == phaseIdle) {
				if (IsEditable(GlobalContext)) {
					if (SelectionState.RowState.IsPending) {
						result = (short)(1);
					}
					else {
						action = actionReset;
					}
				}
				else {
					if (SelectionState.RowState.IsPending) {
						action = actionRestore;
					}
					else {
						result = (short)(0);
					}
				}
			}
			// Reset stores the current sort order and sorted flag in Priority and IsAcknowledged,
			// forces sort order 1 unsorted, and scrolls back to the first row. When IsRepeating is
			// set, the stored values are left untouched.
			if (action == actionReset) {
				result = (short)(2);
				if (SelectionState.IsRepeating) {
				}
				else {
					SelectionState.Priority = SelectionState.SortOrder;
					SelectionState.IsAcknowledged = SelectionState.IsSorted;
					SelectionState.SortOrder = (short)(1);
					SelectionState.IsSorted = (bool)(false);
				}
				SetFirstVisibleRow((short)(0), GlobalContext);
			}
			// Restore copies back the values that reset stored. Begin only clears the inverted
			// filter flag, which restore clears as well.
			if ((action == actionRestore) | (action == actionBegin)) {
				result = (short)(3);
				if (action == actionRestore) {
					if (!SelectionState.IsRepeating) {
						SelectionState.SortOrder = SelectionState.Priority;
						SelectionState.IsSorted = SelectionState.IsAcknowledged;
					}
				}
				SelectionState.FilterState.IsInverted = (bool)(false);
			}

			return result;
		}
		
		public virtual void OnRowsChanged (int oll, int olr, IGlobalContext GlobalContext)
		{
		}
		
		public virtual void OnScrollChanged (int vzr, IGlobalContext GlobalContext)
		{
		}
		
		public virtual void PaintRows (long nb, IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			short row = 0;
			ChildSlots rowSlots = new ChildSlots(GlobalContext);
			short textFlags = 0;
			short availableWidth = 0;
			char[] text;
			int textLength = 0;
			TextStyle textStyle = new TextStyle(GlobalContext);
			TimeValues timeValues = new TimeValues(GlobalContext);
			RenderTarget buffer = null;
			bool highlight = false;

			// Outside running mode, rows are skipped entirely when a selectable element has less
			// than 50 units of width left after the sort-order column.
			if (!context.Visuelembase.Commands.IsRunning) {
				availableWidth = (short)(Bounds.Items[(int)(context.Visuelembase.Constants2.CornerTopRight)].X - Bounds.Items[(int)(context.Visuelembase.Constants2.CornerTopLeft)].X);
				if (IsSelectable(GlobalContext)) {
					availableWidth -= GetSortOrder(GlobalContext);
					if (availableWidth < (short)(50)) {
						return;
					}
				}
			}
			// Rows are painted from the selected row to RowCount - 1 between OnItemRendered and
			// OnOwnerChanged, which both receive the same paint buffer.
			if (IsFiltered(GlobalContext)) {
				buffer = Data.PaintBuffer;
				OnItemRendered(buffer, (short)(1), nb, GlobalContext);
				row = Rows.GetSelectedRow(GlobalContext);
				for ( ; !(row > (RowCount - 1)); row++) {
					if (IsRowVisible((short)(row), GlobalContext)) {
						rowSlots = CreateRowElement((short)(row), GlobalContext);
						if (TryPaintRow(rowSlots, nb, GlobalContext)) {
							// Styles are deep-copied for each row, so the per-row overrides in
							// running mode do not leak into BorderProvider or into later rows.
							timeValues = (TimeValues)BorderProvider.GetTextStyleCopy(GlobalContext).__getDeepCopy(GlobalContext);
							if (context.Visuelembase.Commands.IsRunning) {
								if (IsColumnEnabled((short)(row), GlobalContext)) {
									// The & 0xFFFFFFFFL mask keeps the low 32 bits as a
									// non-negative long, and the same applies to the font color
									// below.
									timeValues.StartTicks = (long)(GetPlaceholderValue((short)(row), timeValues.StartTicks, GlobalContext) & 0xFFFFFFFFL);
								}
							}
							context.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(rowSlots, false, true, false, true, Data, timeValues, false, GlobalContext);
							if (HasRowSelection((short)(row), GlobalContext)) {
								textFlags = (short)(GetFirstRow((short)(row), GlobalContext));
							}
							else {
								textFlags = (short)(1);
							}
							text = GetEmptyText((short)(row), GlobalContext);
							// AlarmClassId 17 selects a different Stringutils routine for the
							// length check, and the same condition is passed to dfz as a flag.
							if (AlarmClassId == 17) {
								textLength = context.Stringutils.esg(text, GlobalContext);
							}
							else {
								textLength = context.Stringutils.eba(text, GlobalContext);
							}
							// If the row's own text gives a count of zero, the text is built from
							// the row state instead.
							if (!(textLength > 0)) {
								text = BuildAlarmMessage(GetRowState((short)(row), GlobalContext), GlobalContext);
							}
							textStyle = (TextStyle)BorderProvider.GetStateElementCopy(GlobalContext).__getDeepCopy(GlobalContext);
							if (context.Visuelembase.Commands.IsRunning) {
								if (IsRowVisible3((short)(row), GlobalContext)) {
									textStyle.Font.Color = (long)(ComputeOffset((short)(row), textStyle.Font.Color, GlobalContext) & 0xFFFFFFFFL);
								}
							}
							// Flag 4 is always OR-ed into the row's text flags.
							Data.GlobalData.ChartMath.dfz(rowSlots, textStyle.Font, text, (AlarmClassId == 17), textFlags | 4, highlight, Data, Data.PaintBuffer, true, GlobalContext);
							// Cells are laid out only for rows whose state equals the current sort
							// order, and only when CanScrollUp holds.
							if (CanScrollUp(GlobalContext) & (GetRowState((short)(row), GlobalContext) == SelectionState.SortOrder)) {
								LayoutCells(rowSlots, (short)(textFlags), GlobalContext);
							}
						}
					}
				}
				OnOwnerChanged(buffer, (short)(1), GlobalContext);
			}
		}
		
		public virtual long ResolveCellRect (ClientData2 qo, VisualElementState ux, VisualElementState uy, short[] ach, short ada, short adb, short adc, IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			long result = 0;
			short column = 0;
			short rowIndex = 0;
			short lineOffset = 0;
			ChildSlots cellSlots = null;
			VisuRectangle rect = new VisuRectangle(GlobalContext);
			short selectedRow = 0;
			short tableRowCount = 0;
			short visibleCount = 0;
			IAlarmTableData tableData;
			tableData = GetTableData(GlobalContext);

			// A cell is handled only when ach[adc] matches adb. The column code then sits at
			// ach[adc + 1] and is split into a line offset and a row index.
			if (ach[(int)(adc)] == adb) {
				if (ShouldRedraw(GlobalContext)) {
					column = ach[adc + 1];
					// Scrolling and row selection are reset to 0 before the position is checked.
					SetFirstVisibleRow((short)(0), GlobalContext);
					Rows.SetFirstRowSelection((short)(0), GlobalContext);
					ShortWrapper lineWrapper=new ShortWrapper((short)0);
					ShortWrapper rowWrapper=new ShortWrapper((short)0);
					SplitRowPosition(((short)(column)),lineWrapper,rowWrapper, GlobalContext);
					lineOffset = lineWrapper.value;
					rowIndex = rowWrapper.value;
					selectedRow = GetSelectedRow(GlobalContext);
					// With no table data, tableRowCount stays 0, so the range check fails. If
					// ShouldRedraw was true, the result then stays 0 instead of LevelOne.
					if (!((Object)tableData == context.Visuelembase.Constants2.NullObject)) {
						tableRowCount = ((IAlarmDataBlockBase2)tableData).GetCountRows(GlobalContext);
					}
					if ((rowIndex < tableRowCount) & (lineOffset < selectedRow)) {
						result = context.Visuelembase.SetFocusedElement(Data, uy, (VisuRectangle)GetSurroundingRect(GlobalContext), ada, adb, adc, this, GlobalContext) & 0xFFFFFFFFL;
						// A row past the visible rows is scrolled so that it becomes the last
						// visible row and is then made relative. With 5 visible rows, row 7 sets
						// the first visible row to 3 and becomes 4.
						if (!(rowIndex < Rows.__getCountVisibleRows(GlobalContext))) {
							SetFirstVisibleRow(rowIndex - Rows.__getCountVisibleRows(GlobalContext) + 1, GlobalContext);
							rowIndex -= (short)(Rows.__getFirstVisibleRow(GlobalContext));
						}
						selectedRow = GetSelectedRow(GlobalContext);
						visibleCount = CountVisibleRows(GlobalContext);
						// Row selection is advanced one line at a time until the line offset fits
						// within the visible count.
						for ( ; (lineOffset >= visibleCount) & (lineOffset < selectedRow); visibleCount = (short)(CountVisibleRows(GlobalContext))) {
							Rows.SetFirstRowSelection((short)(Rows.GetSelectedRow(GlobalContext) + 1), GlobalContext);
							lineOffset--;
						}
						// The focus rectangle is taken from the top-left and bottom-right corners
						// of the resolved cell, copied so that later changes to the cell's slots
						// do not affect it.
						cellSlots = CreateRowBounds((short)(rowIndex), (short)(Rows.GetSelectedRow(GlobalContext) + lineOffset), (short)(0), GlobalContext);
						rect.TopLeft = (cmpvisuhandler.VisuPoint)cellSlots.Items[(int)(context.Visuelembase.Constants2.CornerTopLeft)].__getDeepCopy(GlobalContext);
						rect.BottomRight = (cmpvisuhandler.VisuPoint)cellSlots.Items[(int)(context.Visuelembase.Constants2.CornerBottomRight)].__getDeepCopy(GlobalContext);
						context.Visuelembase.SetFocusedItem(Data, uy, rect, (short)(column), (short)(column), (short)(adc + 1), GlobalContext);
						result = context.Visuelembase.Constants.LevelZero & 0xFFFFFFFFL;
					}
				}
				else {
					result = context.Visuelembase.Constants.LevelOne & 0xFFFFFFFFL;
				}
			}
			else {
				result = context.Visuelembase.Constants.LevelOne & 0xFFFFFFFFL;
			}

			return result;
		}
		
		public virtual void ClientDestroyed (IVisuStructClientData qo, IGlobalContext GlobalContext)
		{
		}
		
	}
	
}
