/*
 * Paints, lays out and scrolls an alarm table element. LayoutCells draws a three-point marker in a
 * cell area, LayoutRows decides which entries are active, and PaintAlarmRows draws every visible
 * row cell by cell with per-row blink colours, a focus frame and text. HandleScrollInput and
 * ScrollToRow move the first visible row kept in Rows, and the painting and layout code read that
 * same row, so a scroll only shows on the next paint. Many members switch between a list mode and
 * a normal mode on SelectionState.ListControl.IsDragging. Several virtual members here return
 * fixed defaults.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;
using System.Drawing.Drawing2D;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public partial class AlarmElement : PositionedVisualElement, IVisualElementIEC, IVisualElementIEC2, ISubscriber, IElementLayoutHandler, IAlarmView, IElementArrayProvider, IClientManagerListener, IFlagSource, IAlarmScrollable
	{
		/// <summary>
		/// Builds a triangle inside a square whose side is GetFirstVisibleRow, then draws its
		/// outline unfilled. With a value of 30: third is 10, the base runs from X 10 to 20 at Y
		/// 20, and the apex is at (15,15) when SelectionState.IsSorted. Otherwise the apex is at
		/// (15,20) and the base is at Y 15. So the apex has the smaller Y only in the sorted case.
		/// </summary>
		public virtual void LayoutCells(ChildSlots area, short state, IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			PointList polygon = new PointList(GlobalContext);
			cmpvisuhandler.VisuPoint[] points = null;
			short third;
			short halfWidth;
			bool filled = false;
			points = __ArrayCopy.__CREATE_0(new int[] { 3 }, GlobalContext);
			points[0] = new cmpvisuhandler.VisuPoint(GlobalContext);
			points[1] = new cmpvisuhandler.VisuPoint(GlobalContext);
			points[2] = new cmpvisuhandler.VisuPoint(GlobalContext);
			third = 0;
			halfWidth = 0;
			filled = false;
			polygon.Count = 3;
			polygon.Points = points;
			// All three points start in coordinates relative to the square's corner and are moved
			// to the area only at the end.
			third = (short)(GetFirstVisibleRow(GlobalContext) / 3);
			points[1].X = third;
			points[2].X = (short)(2 * third);
			// An odd base width is widened by one so halfWidth divides evenly and the apex sits
			// exactly centred. With third 7 the base becomes 7 to 15, halfWidth is 4, and the apex
			// X is 11.
			if ((points[2].X - points[1].X) % 2 == 1)
			{
				points[2].X = (short)(points[2].X + 1);
			}
			halfWidth = (short)((points[2].X - points[1].X) / 2);
			points[0].X = (short)(points[1].X + halfWidth);
			points[0].Y = (short)(2 * third);
			points[1].Y = (short)(2 * third);
			points[2].Y = (short)(2 * third);
			// Raising the apex by halfWidth gives the triangle a height equal to half its base.
			points[0].Y = (short)(points[0].Y - halfWidth);
			if (!SelectionState.IsSorted)
			{
				points[0].Y = (short)(2 * third);
				points[1].Y = (short)(third + halfWidth);
				points[2].Y = (short)(third + halfWidth);
			}
			// Every state except 2 pushes the square to the right edge of the area by adding area
			// width minus the square side. State 2 keeps it at the left edge.
			if (!(state == 2))
			{
				halfWidth = (short)(area.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopRight].X - area.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopLeft].X - GetFirstVisibleRow(GlobalContext));
				points[0].X = (short)(points[0].X + halfWidth);
				points[1].X = (short)(points[1].X + halfWidth);
				points[2].X = (short)(points[2].X + halfWidth);
			}
			// Translates all points by the area's top-left corner. This comes after the right-edge
			// shift, so both offsets add up.
			points[0].X = (short)(points[0].X + area.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopLeft].X);
			points[1].X = (short)(points[1].X + area.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopLeft].X);
			points[2].X = (short)(points[2].X + area.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopLeft].X);
			points[0].Y = (short)(points[0].Y + area.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y);
			points[1].Y = (short)(points[1].Y + area.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y);
			points[2].Y = (short)(points[2].Y + area.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y);
			Data.GlobalData.ChartMath.DrawPolygonEdges(polygon, 0, BorderProvider.GetBlinkElementCopy(GlobalContext), BorderProvider.GetAckElementCopy(GlobalContext), filled, false, Data, Data.PaintBuffer, GlobalContext);
		}

		/// <summary>
		/// Runs only while the command is running and a complex call exists. The checks that follow
		/// are separate ifs, not else-ifs, so several scroll actions can apply in one call, in the
		/// order written.
		/// </summary>
		public virtual bool HandleScrollInput(IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			bool handled = false;
			int newFirstRow = 0;
			int pageSize = 0;
			if (instanceGlobalContext.Visuelembase.Commands.IsRunning & !((object)GetComplexCall(GlobalContext) == instanceGlobalContext.Visuelembase.Constants2.NullObject)) {
				// Jumps to the top by setting the first visible row to 0.
				if (IsHeaderVisible(GlobalContext)) {
					Rows.__setFirstVisibleRow2(0, GlobalContext);
					OnRefresh2(GlobalContext);
				}
				// Scrolls by one line through ScrollToRow, which clamps the result at the end of
				// the list.
				if (CanDragItem(GlobalContext)) {
					ScrollToRow(true, false, false, GlobalContext);
					ResetScroll(GlobalContext);
				}
				if (CanEditAlarms(GlobalContext)) {
					Rows.__setFirstVisibleRow2(Rows.__getFirstVisibleRow2(GlobalContext) - 1, GlobalContext);
					OnRefresh(GlobalContext);
				}
				// Scrolls down by one page through ScrollToRow.
				if (IsAlarmActive(GlobalContext)) {
					ScrollToRow(false, true, false, GlobalContext);
					OnBeforeUpdate(GlobalContext);
				}
				// Pages up. When IsAcknowledged, the page size is the measured height of the range
				// just above the current first row, not the plain visible row count.
				if (IsEditable2(GlobalContext)) {
					pageSize = GetVisibleRowCount(GlobalContext);
					if (IsAcknowledged(GlobalContext)) {
						pageSize = CalculateVisibleHeight(Rows.__getFirstVisibleRow2(GlobalContext) - pageSize, Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext);
					}
					newFirstRow = Rows.__getFirstVisibleRow2(GlobalContext) - pageSize;
					// Clamps at the top. A first row of 5 with a page of 8 gives -3, which becomes
					// 0.
					if (newFirstRow < 0) {
						newFirstRow = 0;
					}
					Rows.__setFirstVisibleRow2(newFirstRow, GlobalContext);
					OnRowsUpdated(GlobalContext);
				}
				// HasDeferredScroll returns false in this class, so this branch runs only when a
				// subclass overrides it.
				if (HasDeferredScroll(GlobalContext)) {
					ScrollToRow(false, false, true, GlobalContext);
					OnAfterScroll(GlobalContext);
				}
			}
			return handled;
		}

		/// <summary>
		/// In list mode this returns the list control's Height, otherwise SelectionState.Zoom.
		/// </summary>
		public virtual short GetDisplayedRowCount(IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			short result = 0;
			short rowCount = 0;
			if ((object)SelectionState != instanceGlobalContext.Visuelembase.Constants2.NullObject && SelectionState.ListControl.IsDragging) {
				rowCount = SelectionState.ListControl.Height;
			}
			else {
				rowCount = SelectionState.Zoom;
			}
			result = rowCount;
			return result;
		}

		/// <summary>
		/// Maps a cell to a flat index: (row + first visible row) * GetSelectedRow() + column +
		/// Rows.GetSelectedRow(). With row 2, first row 10, 4 per row, column 1 and an offset of 0,
		/// the result is 49. The short cast wraps on large values.
		/// </summary>
		public virtual short ComputeCellIndex(short column, short row, IGlobalContext GlobalContext)
		{
			short index = 0;
			short columnsPerRow = 0;
			columnsPerRow = GetSelectedRow(GlobalContext);
			index = (short)((row + Rows.__getFirstVisibleRow(GlobalContext)) * columnsPerRow + column + Rows.GetSelectedRow(GlobalContext));
			return index;
		}

		/// <summary>
		/// Writes all four corners of the list control's Scrollbar region from an origin and a
		/// size. Three corners are updated in place, while the bottom-right slot is replaced by the
		/// object AddPoints returns. The return value is always false.
		/// </summary>
		public virtual bool SetSelectionBounds(cmpvisuhandler.VisuPoint origin, cmpvisuhandler.VisuPoint size, IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			SelectionState.ListControl.Scrollbar.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopLeft].X = origin.X;
			SelectionState.ListControl.Scrollbar.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y = origin.Y;
			SelectionState.ListControl.Scrollbar.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopRight].X = (short)(origin.X + size.X);
			SelectionState.ListControl.Scrollbar.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopRight].Y = origin.Y;
			SelectionState.ListControl.Scrollbar.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerBottomRight] = instanceGlobalContext.Visuelembase.AddPoints(origin, size, GlobalContext);
			SelectionState.ListControl.Scrollbar.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerBottomLeft].X = origin.X;
			SelectionState.ListControl.Scrollbar.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(origin.Y + size.Y);
			return result;
		}

		public virtual bool IsRowVisible3(short column, IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}

		public virtual bool HasPendingChanges2(IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}

		public virtual bool CanDrag(IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}

		public override char[] GetTooltip(IGlobalContext GlobalContext)
		{
			char[] result = null;
			return result;
		}

		/// <summary>
		/// Works on a deep copy of Bounds, so inflating by LineWidth does not change the element's
		/// own bounds. It returns whether DrawRegion reports the inflated region as inside. It sets
		/// isVisible, needsRedraw and needsLayout to true and leaves needsText and needsColor as
		/// the caller set them.
		/// </summary>
		public virtual bool UpdateRowState(long paintFlags, BoolWrapper isVisible, BoolWrapper needsRedraw, BoolWrapper needsLayout, BoolWrapper needsText, BoolWrapper needsColor, IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			bool inside = false;
			ChildSlots area = new ChildSlots(GlobalContext);
			area = (ChildSlots)Bounds.__getDeepCopy(GlobalContext);
			instanceGlobalContext.Visuelembase.InflateRegion(area, LineWidth, GlobalContext);
			inside = Data.GlobalData.ChartMath.DrawRegion(area, Data, GlobalContext);
			isVisible.value = true;
			needsLayout.value = true;
			needsRedraw.value = true;
			return inside;
		}

		/// <summary>
		/// Indices from AlarmTableCallCodes.vae to AlarmTableCallCodes.vaf always count as assigned. Indices 201 to 210 always
		/// count as unassigned. Any other index is looked up in ColumnCells and must be inside its
		/// bounds.
		/// </summary>
		public virtual bool IsIndexAssigned(short index, IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			bool assigned = false;
			if (instanceGlobalContext.Visuelemsalarm.AlarmTableCallCodes.vae <= index & index <= instanceGlobalContext.Visuelemsalarm.AlarmTableCallCodes.vaf) {
				assigned = true;
			}
			else
			{
				// The empty branch is what keeps this range unassigned: assigned stays false and
				// ColumnCells is never indexed, so the array does not need to cover these indices.
				if (201 <= index & index <= 210) {
				}
				else
				{
					assigned = !((object)ColumnCells[(int)index] == instanceGlobalContext.Visuelembase.Constants2.NullObject);
				}
			}
			return assigned;
		}

		public virtual bool HasDeferredScroll(IGlobalContext GlobalContext)
		{
			bool result = false;
			bool deferred = false;
			result = deferred;
			return result;
		}

		/// <summary>
		/// Copies the area before inflating it by 1. PaintAlarmRows reuses the same cellBounds for
		/// drawing, so without the copy every cell would grow on each call.
		/// </summary>
		public virtual bool TryPaintRow(ChildSlots area, long paintFlags, IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			area = (ChildSlots)area.__getDeepCopy(GlobalContext);
			bool inside = false;
			instanceGlobalContext.Visuelembase.InflateRegion(area, 1, GlobalContext);
			inside = Data.GlobalData.ChartMath.DrawRegion(area, Data, GlobalContext);
			return inside;
		}

		public virtual void OnFocusChanged(short oldRow, short newRow, IGlobalContext GlobalContext)
		{
		}

		public virtual short[] GetCharWidths(IGlobalContext GlobalContext)
		{
			short[] widths = null;
			return widths;
		}

		public virtual long ComputeOffset(short column, long value, IGlobalContext GlobalContext)
		{
			long offset = 0;
			return offset;
		}

		/// <summary>
		/// Runs only while IsScrolling. Entries before Rows.GetSelectedRow() are deactivated.
		/// Entries from there on are activated and measured one by one until they run out or
		/// GetRowHeight reports the space is full, and any entries left after that are deactivated.
		/// This is the same index range that PaintAlarmRows walks as columns.
		/// </summary>
		public virtual void LayoutRows(IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			short index = 0;
			short lastHidden = 0;
			short sortOrder = 0;
			bool full = false;
			short width = 0;
			if (IsScrolling(GlobalContext)) {
				// The upper bound is capped at RowCount so the deactivation loop stays in range. A
				// start of 0 gives -1, and the loop is skipped.
				lastHidden = (short)(System.Math.Min(Rows.GetSelectedRow(GlobalContext), RowCount) - 1);
				if (!(lastHidden < 0)) {
					for (index = 0; index <= lastHidden; index++) {
						SetRowActive(index, false, GlobalContext);
					}
				}
				// sortOrder is the running position passed to GetRowHeight. It starts at
				// GetSortOrder only for selectable elements and at 0 otherwise.
				if (IsSelectable(GlobalContext)) {
					sortOrder = GetSortOrder(GlobalContext);
				}
				width = (short)(Bounds.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopRight].X - Bounds.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopLeft].X);
				// When the row scroll bar is shown and selection is enabled, the available width
				// shrinks by GetAlarmCount.
				if (Rows.IsRowScrollBarVisible(GlobalContext) && IsSelectionEnabled(GlobalContext)) {
					width = (short)(width - GetAlarmCount(GlobalContext));
				}
				index = Rows.GetSelectedRow(GlobalContext);
				full = false;
				while (index < RowCount & !full) {
					SetRowActive(index, true, GlobalContext);
					SetRowValue(index, GlobalContext);
					BoolWrapper fullWrapper = new BoolWrapper(full);
					// GetRowHeight returns the position for the next entry and reports through the
					// wrapper whether space ran out. The entry that filled the space stays active.
					short nextOrder = GetRowHeight(index, Bounds, sortOrder, (short)GetFirstVisibleRow(GlobalContext), width, fullWrapper, GlobalContext);
					full = fullWrapper.value;
					sortOrder = nextOrder;
					index++;
					// With Layout.IsEnabled the full flag is cleared on every step, so every
					// remaining entry is activated and nothing is deactivated afterwards.
					if (SelectionState.Layout.IsEnabled) {
						full = false;
					}
				}
				// Example: start 2, RowCount 6, and full reported at entry 3. Entries 0 and 1 were
				// already deactivated, and entries 4 and 5 are deactivated here.
				if (full) {
					while (index < RowCount) {
						SetRowActive(index, false, GlobalContext);
						index++;
					}
				}
			}
		}

		public override bool Destruct(IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}

		/// <summary>
		/// The counter starts from ComputeSeed and is kept to 32 unsigned bits by the 4294967295
		/// mask. When Toggle is enabled, 1 is folded in through the same checksum function, so a
		/// toggle change alters the value.
		/// </summary>
		public override long GetUpdateCounter(IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			long counter = 0;
			counter = ComputeSeed(GlobalContext) & 4294967295L;
			if (Toggle.IsEnabled) {
				counter = instanceGlobalContext.Visuelembase.VisuFctAddChecksum(counter, 1L, GlobalContext) & 4294967295L;
			}
			return counter;
		}

		public override bool Paint(long paintFlags, IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			// Character widths are measured once, on the first paint that has flag 4 and a
			// measurer. Setting Sound.IsToggled blocks repeated measuring. Sound.IsBlinking also blocks it.
			if (!(0L == (paintFlags & 4L)) & !((object)CallData.StringApproxMeasurer == instanceGlobalContext.Visuelembase.Constants2.NullObject)) {
				if (!SelectionState.Sound.IsBlinking & !SelectionState.Sound.IsToggled) {
					CallData.StringApproxMeasurer.MeasureRepresentativeCharacters(GetCharWidths(GlobalContext), (IVisuStructClientData)Data, GlobalContext);
					SelectionState.Sound.IsToggled = true;
				}
			}
			// In list mode, bit 16 is set only for base.Paint and is cleared right after. BeginFullPaint and
			// EndFullPaint bracket that call, so the caller's flags stay unchanged. vfn is cleared once
			// painting is done.
			if ((object)SelectionState != instanceGlobalContext.Visuelembase.Constants2.NullObject && SelectionState.ListControl.IsDragging) {
				GetBaseElement(GlobalContext).BeginFullPaint(GlobalContext);
				paintFlags = (paintFlags | 16L) & 4294967295L;
			}
			base.Paint(paintFlags, GlobalContext);
			if ((object)SelectionState != instanceGlobalContext.Visuelembase.Constants2.NullObject && SelectionState.ListControl.IsDragging) {
				paintFlags = paintFlags & -17L & 4294967295L;
				GetBaseElement(GlobalContext).EndFullPaint(GlobalContext);
				SelectionState.ListControl.IsResizing = false;
			}
			return result;
		}

		public virtual void ClientCreated(IVisuStructClientData client, IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Returns 0 when there is no table data. ScrollToRow uses this count to limit how far it
		/// can scroll.
		/// </summary>
		public virtual int GetItemCount(IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			int count = 0;
			IAlarmTableData tableData = null;
			tableData = GetTableData(GlobalContext);
			if (!((object)tableData == instanceGlobalContext.Visuelembase.Constants2.NullObject)) {
				count = tableData.GetDataCount(GlobalContext);
			}
			return count;
		}

		public virtual bool IsRowSelected(short column, bool selected, IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}

		public virtual short GetLastRow(IGlobalContext GlobalContext)
		{
			short result = 0;
			short lastRow = 0;
			result = lastRow;
			return result;
		}

		public virtual void OnAfterScroll(IGlobalContext GlobalContext)
		{
		}

		public virtual bool SetCurrentRow(ChildSlots rowBounds, IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			rowBounds = (ChildSlots)rowBounds.__getDeepCopy(GlobalContext);
			bool result = false;
			if ((object)SelectionState != instanceGlobalContext.Visuelembase.Constants2.NullObject && SelectionState.ListControl.IsDragging) {
				SelectionState.ListControl.Scrollbar = (ChildSlots)rowBounds.__getDeepCopy(GlobalContext);
			}
			else {
				BaseBounds = (ChildSlots)rowBounds.__getDeepCopy(GlobalContext);
			}
			return result;
		}

		public virtual void OnRowsUpdated(IGlobalContext GlobalContext)
		{
		}

		public virtual void NotifyRowChanged(IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			ChildSlots scrollBarBounds = new ChildSlots(GlobalContext);
			VisuRectangle rectangle = new VisuRectangle(GlobalContext);
			scrollBarBounds = (ChildSlots)Rows.GetRowScrollBar(GlobalContext).Bounds.__getDeepCopy(GlobalContext);
			rectangle = instanceGlobalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(scrollBarBounds, GlobalContext), GlobalContext);
			instanceGlobalContext.Visuelembase.InflateRect(rectangle, 1, GlobalContext);
			GetBaseElement(GlobalContext).Invalidate(rectangle, GlobalContext);
		}

		public virtual bool CanHandleInput(IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			bool result = false;
			bool canHandle = false;
			canHandle = false;
			if (!instanceGlobalContext.Visuelembase.IsMultitouchWithScrollbars(GlobalContext)) {
				canHandle = instanceGlobalContext.Visuelembase.ClientScrollsByTouch(Data, GlobalContext);
			}
			result = canHandle;
			return result;
		}

		public virtual int GetRowHeight2(IGlobalContext GlobalContext)
		{
			int result = 0;
			int height = 0;
			if (SelectionState.ListControl.IsDragging) {
				height = SelectionState.FilterState.MaxValue;
			}
			else {
				height = SelectionState.FilterState.MinValue;
			}
			result = height;
			return result;
		}

		/// <summary>
		/// Counts occurrences of CR LF in text. Each search starts one past the previous hit,
		/// starting at 0, and the loop treats a result of 0 as no further match. If the only hit is
		/// at 2, the count is 1, so a text with no break returns 0.
		/// </summary>
		public virtual short CountLines(char[] text, IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			short count = 0;
			__IecString lineBreak = new __IecString("\r\n");
			short position = -1;
			while (position != 0) {
				position = instanceGlobalContext.Stringutils.FindInChars(text, lineBreak.value, __ConversionFunctions.INT_TO_UINT((short)(position + 1)), GlobalContext);
				if (position != 0) {
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Only table data that also implements IAlarmTableView is cleared. Other table data, or
		/// none, is left alone.
		/// </summary>
		public virtual void RefreshAlarms(IGlobalContext GlobalContext)
		{
			IAlarmTableView view = null;
			if ((view = GetTableData(GlobalContext) as IAlarmTableView) != null) {
				view.Clear(GlobalContext);
			}
		}

		public virtual void OnItemRendered(RenderTarget target, short index, long paintFlags, IGlobalContext GlobalContext)
		{
		}

		public virtual bool CanApplyFilter(bool value, IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}

		public virtual bool IsColumnEnabled(short column, IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}

		/// <summary>
		/// Returns 0 without a SelectionState. Otherwise TextAlign and then Padding are folded into
		/// the checksum, and each step is masked to 32 bits.
		/// </summary>
		public virtual long GetDataChecksum(IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			long checksum = 0;
			checksum = 0L;
			if (!((object)SelectionState == instanceGlobalContext.Visuelembase.Constants2.NullObject)) {
				checksum = instanceGlobalContext.Visuelembase.VisuFctAddChecksum(checksum, __ConversionFunctions.INT_TO_UDINT(SelectionState.TextAlign), GlobalContext) & 4294967295L;
				checksum = instanceGlobalContext.Visuelembase.VisuFctAddChecksum(checksum, __ConversionFunctions.DINT_TO_UDINT(SelectionState.Padding), GlobalContext) & 4294967295L;
			}
			return checksum;
		}

		public override void Deactivate(IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Sets a new first visible row. pageDown wins over lineDown, which wins over toEnd, and
		/// with no flag the target is 0. The step is the smaller of the computed row count and the
		/// visible height. The return value is always 0.
		/// </summary>
		public virtual int ScrollToRow(bool lineDown, bool pageDown, bool toEnd, IGlobalContext GlobalContext)
		{
			int result = 0;
			int target = 0;
			int itemCount = 0;
			int available = 0;
			int visible = 0;
			int step = 0;
			bool partial = false;
			BoolWrapper partialWrapper = new BoolWrapper(false);
			short rowCount = ComputeVisibleRowCount(partialWrapper, GlobalContext);
			partial = partialWrapper.value;
			available = rowCount;
			visible = GetVisibleRowCount(GlobalContext);
			if (IsAcknowledged(GlobalContext)) {
				visible = CalculateVisibleHeight(Rows.__getFirstVisibleRow2(GlobalContext), Rows.GetVerticalOffset(GlobalContext), GlobalContext);
			}
			step = visible;
			if (available < visible) {
				step = available;
			}
			itemCount = GetItemCount(GlobalContext);
			if (pageDown) {
				target = Rows.__getFirstVisibleRow2(GlobalContext) + step;
			}
			else if (lineDown) {
				target = Rows.__getFirstVisibleRow2(GlobalContext) + 1;
			}
			else if (toEnd) {
				target = itemCount;
			}
			// Caps the target so a page of step rows still fits. With 20 items and a step of 5,
			// the cap is 16.
			if (target > itemCount + 1 - step) {
				target = itemCount + 1 - step;
			}
			// When the last row is only partly shown, the target is walked down until it is no
			// more than itemCount - step, but never at or below the current first row. Example: 20
			// items, step 5, first row 14, pageDown gives 19, the cap makes it 16, and this loop
			// settles on 15. If the current first row were already 15, the first row would stay
			// unchanged, and with no flag set the target 0 never moves it.
			if (partial) {
				while (target > Rows.__getFirstVisibleRow2(GlobalContext)) {
					if (!(target > itemCount - step)) {
						Rows.__setFirstVisibleRow2(target, GlobalContext);
						break;
					}
					target--;
				}
			}
			else {
				Rows.__setFirstVisibleRow2(target, GlobalContext);
			}
			return result;
		}

		public virtual void SetRowActive(short column, bool active, IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Does nothing without table data. Otherwise it sets the vertical offset from the table's
		/// scrolled index for the current Threshold.
		/// </summary>
		public virtual void EnsureSelectionVisible(IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			IAlarmTableData tableData = null;
			bool pending = false;
			tableData = GetTableData(GlobalContext);
			if (!((object)tableData == instanceGlobalContext.Visuelembase.Constants2.NullObject)) {
				if (!IsAcknowledged(GlobalContext) | !pending) {
					Rows.SetVerticalOffset(tableData.GetScrolledIndex(Rows, SelectionState.Threshold, GlobalContext), GlobalContext);
					// With the column scroll bar shown, an offset that lands on count - 2 is moved
					// to count - 1. For 10 entries, 8 becomes 9.
					if (Rows.IsColumnScrollBarVisible(GlobalContext) & Rows.GetVerticalOffset(GlobalContext) == tableData.GetDataCount(GlobalContext) - 2) {
						Rows.SetVerticalOffset(Rows.GetVerticalOffset(GlobalContext) + 1, GlobalContext);
					}
				}
				else {
					Rows.SetVerticalOffset(System.Math.Max(tableData.GetDataCount(GlobalContext) - 1, Rows.__getFirstVisibleRow2(GlobalContext) + 1), GlobalContext);
				}
			}
		}

		/// <summary>
		/// Code 7 maps to AlarmTableCallCodes.vaa. Codes from vae to vaf map to themselves. Any other code leaves
		/// AlarmTableCallCodes.uzy and returns false.
		/// </summary>
		public virtual bool TryGetSeverity(short code, ShortWrapper severity, IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			bool found = false;
			severity.value = instanceGlobalContext.Visuelemsalarm.AlarmTableCallCodes.uzy;
			if (7 == code) {
				severity.value = instanceGlobalContext.Visuelemsalarm.AlarmTableCallCodes.vaa;
				found = true;
			}
			else if (instanceGlobalContext.Visuelemsalarm.AlarmTableCallCodes.vae <= code & code <= instanceGlobalContext.Visuelemsalarm.AlarmTableCallCodes.vaf) {
				severity.value = code;
				found = true;
			}
			return found;
		}

		/// <summary>
		/// Maps code 7 to priority 0 and codes 102 to 110 to 1 to 9, so 105 gives 4. Any other code
		/// sets -1 and returns false.
		/// </summary>
		public virtual bool TryMapPriority(short code, ShortWrapper priority, IGlobalContext GlobalContext)
		{
			bool found = false;
			priority.value = -1;
			if (7 == code) {
				priority.value = 0;
				found = true;
			}
			else if (102 <= code & code <= 110) {
				priority.value = (short)(1 + code - 102);
				found = true;
			}
			return found;
		}

		/// <summary>
		/// Paints only when the table data exists, implements IAlarmScroller and has alarms. The
		/// hooks OnItemRendered and OnOwnerChanged bracket the painting. If no row was walked,
		/// including when there are no alarms, selection mode is set to -1.
		/// </summary>
		public virtual void PaintAlarmRows(long paintFlags, IGlobalContext GlobalContext)
		{
			__GlobalContext instanceGlobalContext = (__GlobalContext)GlobalContext;
			char[] text;
			short column = 0;
			short rowOffset = 0;
			int row = 0;
			ChildSlots cellBounds = null;
			ChildSlots focusBounds = new ChildSlots(GlobalContext);
			CharBufferString textBuffer = new CharBufferString(0, AlarmClassId, GlobalContext);
			// A 161-character buffer holds up to 160 characters of cell text plus one extra slot,
			// matching the length passed to SetBuffer.
			char[] buffer = __ArrayCopy.__CREATE_29(new int[] { 161 }, GlobalContext);
			FontSettings font = new FontSettings(GlobalContext);
			long alarmState = 0;
			FilledColorScheme colors = new FilledColorScheme(GlobalContext);
			bool anyRow = false;
			short focusedOffset = 0;
			bool useColumnColors = false;
			long rowBackground = 0;
			long rowForeground = 0;
			RenderTarget target = null;
			IAlarmTableData tableData = null;
			IAlarmScroller scroller = null;
			bool filled = false;
			short bufferLength = 160;
			FontSettings rowFont;
			LongWrapper stateWrapper;
			tableData = GetTableData(GlobalContext);
			scroller = tableData as IAlarmScroller;
			if (!((object)tableData == instanceGlobalContext.Visuelembase.Constants2.NullObject) & !((object)scroller == instanceGlobalContext.Visuelembase.Constants2.NullObject)) {
				anyRow = false;
				if (((IAlarmDataBlockBase2)tableData).HasAlarms(GlobalContext)) {
					target = Data.PaintBuffer;
					OnItemRendered(target, 0, paintFlags, GlobalContext);
					textBuffer.SetBuffer(buffer, __ConversionFunctions.INT_TO_UINT((short)(bufferLength + 1)), AlarmClassId, GlobalContext);
					// focusedOffset is the focused row relative to the first visible row, which is
					// the same scale as rowOffset.
					focusedOffset = __ConversionFunctions.DINT_TO_INT(GetFirstRow(GlobalContext) - Rows.__getFirstVisibleRow2(GlobalContext));
					rowOffset = 0;
					// rowOffset advances on every row, so an entry that TryScrollTo fails is
					// skipped and not tried again for the rows after it.
					for (row = Rows.__getFirstVisibleRow2(GlobalContext); row <= Rows.GetVerticalOffset(GlobalContext); row++)
					{
						anyRow = true;
						if (scroller.TryScrollTo(rowOffset, Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext)) {
							rowFont = font;
							stateWrapper = new LongWrapper(0L);
							FillAlarmInfo(scroller.GetAlarmAt(rowOffset, Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext), rowFont, stateWrapper, GlobalContext);
							alarmState = stateWrapper.value;
							// Blink colours depend on the alarm state, the absolute row index and
							// whether display options exist.
							colors = BorderProvider.MakeBlinkElement(alarmState, rowOffset + Rows.__getFirstVisibleRow2(GlobalContext), !((object)CallData.DisplayOptions == instanceGlobalContext.Visuelembase.Constants2.NullObject), GlobalContext);
							useColumnColors = true;
							// The focused row takes cursor colours while navigation is locked, and
							// per-column colour changes are turned off for it.
							if (rowOffset == focusedOffset & IsNavigationLocked(GlobalContext)) {
								colors.SecondaryColor = GetCursorFlags(GlobalContext) & 4294967295L;
								font.Color = GetFlags(GlobalContext) & 4294967295L;
								useColumnColors = false;
							}
							// The row colours are saved so each cell can start from them again.
							// Otherwise a column's colour change would carry over into the next
							// column.
							rowBackground = colors.SecondaryColor & 4294967295L;
							rowForeground = font.Color & 4294967295L;
							// Only columns that IsRowVisible accepts are painted, and a cell is
							// drawn only when TryPaintRow reports its inflated area as inside.
							for (column = Rows.GetSelectedRow(GlobalContext); column <= RowCount - 1; column++)
							{
								if (IsRowVisible(column, GlobalContext)) {
									cellBounds = CreateRowBounds(rowOffset, column, 0, GlobalContext);
									colors.SecondaryColor = rowBackground & 4294967295L;
									font.Color = rowForeground & 4294967295L;
									if (useColumnColors) {
										colors.SecondaryColor = GetPlaceholderValue(column, colors.SecondaryColor, GlobalContext) & 4294967295L;
										font.Color = ComputeOffset(column, font.Color, GlobalContext) & 4294967295L;
									}
									if (TryPaintRow(cellBounds, paintFlags, GlobalContext)) {
										Data.GlobalData.ChartMath.DrawRegionEdges(cellBounds, 0, BorderProvider.GetLimitElementCopy(GlobalContext), colors, filled, Data, Data.PaintBuffer, GlobalContext);
										// While editing, the focused row gets a second outline
										// that is one unit shorter at the top and at the bottom.
										if (rowOffset == focusedOffset & IsEditing(GlobalContext)) {
											focusBounds = (ChildSlots)cellBounds.__getDeepCopy(GlobalContext);
											focusBounds.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y = (short)(focusBounds.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopLeft].Y + 1);
											focusBounds.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopRight].Y = (short)(focusBounds.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerTopRight].Y + 1);
											focusBounds.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(focusBounds.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y - 1);
											focusBounds.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerBottomRight].Y = (short)(focusBounds.Items[(int)instanceGlobalContext.Visuelembase.Constants2.CornerBottomRight].Y - 1);
											Data.GlobalData.ChartMath.DrawRegionEdges(focusBounds, 0, BorderProvider.GetLimitElementCopy(GlobalContext), colors, filled, Data, Data.PaintBuffer, GlobalContext);
										}
										text = GetDisplayText(rowOffset, column, textBuffer, font, GlobalContext);
										if (!((object)text == instanceGlobalContext.Visuelembase.Constants2.NullObject)) {
											// Text is drawn only when GetDisplayText returns
											// something. The call passes whether the buffer's
											// string type equals 17 and ORs 4 into the column's
											// flags.
											Data.GlobalData.ChartMath.dfz(cellBounds, font, text, textBuffer.__getStringType(GlobalContext) == 17L, GetFirstRow(column, GlobalContext) | 4, filled, Data, Data.PaintBuffer, true, GlobalContext);
										}
										RefreshBounds(column, cellBounds, GlobalContext);
									}
								}
							}
						}
						rowOffset++;
					}
					OnOwnerChanged(target, 0, GlobalContext);
				}
				if (!anyRow) {
					SetSelectionMode(-1, GlobalContext);
				}
			}
		}
	}
}
