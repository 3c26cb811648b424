/*
 * Builds and refreshes an alarm table element. InitializeElements derives the element's rectangles
 * from Position once, then wires Rows and initializes every child cell. Update reconciles
 * scrolling, hover, filter and selection state with alarm data. It does this by setting
 * CallData.CallType to an AlarmTableCallCodes value, invoking ElementCall on the complex call, and
 * reading back what that call wrote into CallData. State carried from one Update to the next lives
 * in SelectionState, CallData and Rows, so the order of steps inside Update matters. The remaining
 * methods compute a display-options checksum, how many columns fit the width, and the number of
 * text lines a row needs.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
    using System;
    using PELTELOR.ElreVia;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
    
    public partial class AlarmElement : PositionedVisualElement, IVisualElementIEC, IVisualElementIEC2, ISubscriber, IElementLayoutHandler, IAlarmView, IElementArrayProvider, IClientManagerListener, IFlagSource, IAlarmScrollable {

        /// <summary>
        /// Sets up geometry and children before any Update. ActiveIndex comes from the visu mode
        /// and seeds BorderProvider. Bounds spans from Position to Position plus Extra1 and Extra2.
        /// For example, Position (10,20) with Extra1 100 and Extra2 50 gives corners (10,20) and
        /// (110,70). Rows is then bound to this element, and the cells are registered in
        /// CellElements and ColumnCells and initialized with the current complex call and CallData.
        /// </summary>
        public virtual void InitializeElements(IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException if the context passed in is not a
            // __GlobalContext; every method here that reads ___GlobalContext depends on it.
            __GlobalContext ___GlobalContext = ((__GlobalContext)(GlobalContext));
            cmpvisuhandler.VisuPoint endPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint startPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            short columnIndex = 0;
            ActiveIndex = ___GlobalContext.Visuelembase.GetVisuMode(GlobalContext);
            BorderProvider.Initialize(DefaultState, ActiveIndex, GlobalContext);
            startPoint.X = Position.X;
            startPoint.Y = Position.Y;
            endPoint.X = ((short)((Position.X + Position.Extra1)));
            endPoint.Y = ((short)((Position.Y + Position.Extra2)));
            ___GlobalContext.Visuelembase.SetRectangleCorners(startPoint, endPoint, Bounds, GlobalContext);
            // BaseBounds is a deep copy, so insetting it leaves Bounds unchanged. Left and top
            // move in by 1 and right and bottom by 2. The example corners (10,20) and (110,70)
            // become (11,21) and (108,68).
            BaseBounds = (ChildSlots)(Bounds.__getDeepCopy(GlobalContext));
            BaseBounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerTopLeft))].X = ((short)((BaseBounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerTopLeft))].X + 1)));
            BaseBounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y = ((short)((BaseBounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerTopLeft))].Y + 1)));
            BaseBounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerTopRight))].X = ((short)((BaseBounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerTopRight))].X - 2)));
            BaseBounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerTopRight))].Y = ((short)((BaseBounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerTopRight))].Y + 1)));
            BaseBounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerBottomRight))].X = ((short)((BaseBounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerBottomRight))].X - 2)));
            BaseBounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y = ((short)((BaseBounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerBottomRight))].Y - 2)));
            BaseBounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X = ((short)((BaseBounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerBottomLeft))].X + 1)));
            BaseBounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y = ((short)((BaseBounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerBottomLeft))].Y - 2)));
            // BorderProvider is set as the value source before Rows.Initialize runs.
            // ContentRectangle gets its own deep copy of the un-inset Bounds, so Rows can change
            // it without touching Bounds.
            Rows.ValueSource = BorderProvider;
            Rows.Initialize(Visualisation, GlobalContext);
            Rows.Visualisation = Visualisation;
            Rows.Rows = this;
            Rows.ContentRectangle = ((ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
            HeaderCell.ColumnIndex = ___GlobalContext.Visuelemsalarm.AlarmTableCallCodes.vaa;
            // Codes vae through vaf, inclusive, are stored in CellElements at index code minus
            // 102. So vae must be at least 102 and vaf minus 102 must fit the array. Update uses
            // the same offset when it picks a sort comparer from SortOrder.
            for (columnIndex = ___GlobalContext.Visuelemsalarm.AlarmTableCallCodes.vae; (columnIndex <= ___GlobalContext.Visuelemsalarm.AlarmTableCallCodes.vaf); columnIndex = ((short)((columnIndex + 1)))) {
                CellElements[(columnIndex - 102)].ColumnIndex = columnIndex;
                CellElements[(columnIndex - 102)].Initialize(this, Visualisation, GetComplexCall(GlobalContext), CallData, GlobalContext);
            }
            // Update later reads ColumnCells[SortOrder] as an IAlarmComparer for sort orders
            // outside the cell range, so these slot numbers double as sort-order values. Slots 0,
            // 5 and 6 are not filled here.
            ColumnCells[7] = HeaderCell;
            ColumnCells[1] = FilterElement;
            ColumnCells[2] = Filter;
            ColumnCells[3] = Formatter;
            ColumnCells[4] = PageElement;
            ColumnCells[8] = TitleElement;
            ColumnCells[9] = Binder;
            ColumnCells[10] = ButtonElement;
            ColumnCells[11] = Notifier;
            // The remaining children are initialized only after all of them are placed in
            // ColumnCells. Each receives the same owner, Visualisation, complex call and CallData
            // as the column cells.
            HeaderCell.Initialize(this, Visualisation, GetComplexCall(GlobalContext), CallData, GlobalContext);
            FilterElement.Initialize(this, Visualisation, GetComplexCall(GlobalContext), CallData, GlobalContext);
            Filter.Initialize(this, Visualisation, GetComplexCall(GlobalContext), CallData, GlobalContext);
            Formatter.Initialize(this, Visualisation, GetComplexCall(GlobalContext), CallData, GlobalContext);
            PageElement.Initialize(this, Visualisation, GetComplexCall(GlobalContext), CallData, GlobalContext);
            TitleElement.Initialize(this, Visualisation, GetComplexCall(GlobalContext), CallData, GlobalContext);
            Binder.Initialize(this, Visualisation, GetComplexCall(GlobalContext), CallData, GlobalContext);
            ButtonElement.Initialize(this, Visualisation, GetComplexCall(GlobalContext), CallData, GlobalContext);
            Notifier.Initialize(this, Visualisation, GetComplexCall(GlobalContext), CallData, GlobalContext);
        }

        /// <summary>
        /// Ignores the point and corners passed in and reports no hit.
        /// </summary>
        public virtual System.Boolean HitTest(cmpvisuhandler.VisuPoint point, cmpvisuhandler.VisuPoint start, cmpvisuhandler.VisuPoint end, IGlobalContext GlobalContext) {
            System.Boolean hit = false;

            return hit;
        }

        /// <summary>
        /// Always returns false. Its work is done through side effects on SelectionState, CallData,
        /// Rows and the scroll bars. The flags entered, left, positionChanged and offsetChanged are
        /// snapshots taken early and consulted near the end. inputState stays 0 unless commands are
        /// running.
        /// </summary>
        public override bool Update(IGlobalContext GlobalContext) {
            __GlobalContext ___GlobalContext = ((__GlobalContext)(GlobalContext));
            bool result = false;
            System.Int32 rowCount = -1;
            bool hasVisibleRows = false;
            bool counterChanged = false;
            short inputState = 0;
            bool resetScroll = false;
            short delta = 0;
            bool refresh = false;
            IAlarmTableData tableData = default(IAlarmTableData);
            IAlarmScroller scroller = default(IAlarmScroller);
            System.Int32 dataCount = 0;
            IAlarmComparer comparer = default(IAlarmComparer);
            ElementBase2 scrollBar = default(ElementBase2);
            System.Int32 previousRowCount = 0;
            System.Int32 scrollStep = 0;
            System.Int32 columnOffset = 0;
            System.Int16 targetRow = 0;
            System.Int32 firstRow = 0;
            System.Int32 selectionRow = 0;
            System.Boolean entered = false;
            System.Boolean left = false;
            System.Boolean positionChanged = false;
            System.Boolean offsetChanged = false;
            System.Int32 offset = 0;
            // The whole update is skipped while the element is editable and the view range is
            // open. The non-short-circuit & evaluates both operands, so IsEditable is called even
            // when the range is closed; the same holds for the other & conditions below.
            if ((IsEditable(GlobalContext) & Data.ViewRange.IsOpen)) {
                return result;
            } 
            tableData = GetTableData(GlobalContext);
            // While the list control is pressed, scroll limits are recomputed from the current
            // data count and visible row count before anything else moves.
            if (SelectionState.ListControl.IsPressed) {
                BoolWrapper visible = new BoolWrapper(false);
                short visibleRowCount = ComputeVisibleRowCount(visible, GlobalContext);
                Rows.UpdateScrollState(tableData.GetDataCount(GlobalContext), visibleRowCount, GlobalContext);
            }
            // With commands running and a complex call present, state listeners are notified and
            // the uzk call is issued first. Later steps in this method then see any CallData it
            // filled.
            if ((___GlobalContext.Visuelembase.Commands.IsRunning & (GetComplexCall(GlobalContext) != ___GlobalContext.Visuelembase.Constants2.NullObject))) {
                NotifyStateChanged(GlobalContext);
                CallData.CallType = ((___GlobalContext.Visuelemsalarm.AlarmTableCallCodes.uzk));
                GetComplexCall(GlobalContext).ElementCall(((IVisualElementIEC)(this)), Visualisation, CallData, GlobalContext);
            }
            // entered is true only on the first update where the list is hovered but the row is
            // not yet highlighted; left is the mirror case. positionChanged and offsetChanged
            // compare stored row bounds with the current layout scroll before the steps below
            // alter it.
            OnLayoutChanged(GlobalContext);
            HandleScrollInput(GlobalContext);
            entered = (SelectionState.ListControl.IsHovered & (!SelectionState.RowState.IsHighlighted));
            left = ((!SelectionState.ListControl.IsHovered) & SelectionState.RowState.IsHighlighted);
            positionChanged = (!(SelectionState.RowState.EndRow == SelectionState.Layout.ScrollY));
            offsetChanged = (!(SelectionState.RowState.StartRow == SelectionState.Layout.ScrollX));
            // CanApplyFilter(true) and CanApplyFilter(false) bracket SyncVisibleRows only on the
            // update where the pointer left an editable table.
            if ((left & IsEditable(GlobalContext))) {
                CanApplyFilter(true, GlobalContext);
            }
            Rows.SyncVisibleRows(GlobalContext);
            if ((left & IsEditable(GlobalContext))) {
                CanApplyFilter(false, GlobalContext);
            }
            OnLeave(GlobalContext);
            // The first visible row is not synced while dragging. The left branch below sets
            // IsDragging only for the span of its own selection mapping.
            if ((!SelectionState.ListControl.IsDragging)) {
                SyncFirstVisibleRow(GlobalContext);
            }
            // ShowGrid acts as a one-shot flag: the first update lays out rows and sets it, and
            // later updates skip this layout.
            if ((!SelectionState.ShowGrid)) {
                LayoutRows(GlobalContext);
                SelectionState.ShowGrid = true;
            }
            FindFocusCells(GlobalContext);
            // inputState is advanced only while commands run. Values 1, 2 and 3 choose the read,
            // reset and refresh paths below.
            if ((___GlobalContext.Visuelembase.Commands.IsRunning)) {
                inputState = AdvanceInputState(GlobalContext);
            }
            Rows.Update(GlobalContext);
            // A zero layout limit pins the vertical scroll and the header to the top.
            if ((SelectionState.Layout.Limit == 0)) {
                SelectionState.Layout.ScrollY = 0;
                SelectionState.ListControl.Header.Y = 0;
            }
            // Table data is read again because the calls above may have replaced
            // CallData.AlarmDataBlock.
            tableData = GetTableData(GlobalContext);
            if ((tableData != ___GlobalContext.Visuelembase.Constants2.NullObject)) {
                dataCount = tableData.GetDataCount(GlobalContext);
                // Catches a first visible row past the end of non-empty data. For example, with 5
                // rows a first row of 5 or 8 triggers FitRowsToView. A first row of 0 never does.
                if (((dataCount > 0) 
                            & ((Rows.__getFirstVisibleRow2(GlobalContext) > 0) 
                            & (Rows.__getFirstVisibleRow2(GlobalContext) >= dataCount))))
                {
                    FitRowsToView(tableData, GlobalContext);
                }
            }
            // The scroll position is the first visible row minus the row offset index; for
            // example, 12 minus 2 gives 10.
            SetScrollPosition((Rows.__getFirstVisibleRow2(GlobalContext) - Rows.GetRowOffsetIndex(GlobalContext)), GlobalContext);
            // Case 2 clears the filter operator and id, resets selection and scroll to -1, returns
            // to row 0 and turns HistoryMode on. Case 3 resets to the top and refreshes and
            // flushes alarms. Cases 0 and 1 fall to default, where only 0 does anything.
            switch (inputState) {
                case 2:
                    SelectionState.FilterState.Operator = 0;
                    SelectionState.FilterState.Id = 0;
                    SetSelectionMode(-1, GlobalContext);
                    OnScrollChanged(-1, GlobalContext);
                    Rows.__setFirstVisibleRow2(0, GlobalContext);
                    CallData.HistoryMode = true;
                    SyncFirstVisibleRow(GlobalContext);
                    break;
                case 3:
                    SetFirstVisibleRow(0, GlobalContext);
                    SetSelectionMode(-1, GlobalContext);
                    OnScrollChanged(-1, GlobalContext);
                    RefreshAlarms(GlobalContext);
                    SelectionState.Layout.ScrollY = 0;
                    SelectionState.ListControl.Header.Y = 0;
                    FlushAlarms(GlobalContext);
                    break;
                default:
                    if ((inputState == 0)) {
                        tableData = GetTableData(GlobalContext);
                        scroller = (tableData as IAlarmScroller);
                        if (((tableData != ___GlobalContext.Visuelembase.Constants2.NullObject) 
                                        & (scroller != ___GlobalContext.Visuelembase.Constants2.NullObject))) {
                            if ((((IAlarmDataBlockBase2)(tableData)).HasAlarms(GlobalContext))) {
                                // ListControl.Tag caches the last row count seen, so FlushAlarms
                                // runs only when the count changes. Tag 4 with a count of 6 sets
                                // Tag to 6 and flushes; the next update with 6 skips. The cast to
                                // IAlarmDataBlockBase2 throws if the data does not implement it.
                                if ((SelectionState.ListControl.Tag != scroller.GetRowCount(GlobalContext))) {
                                    SelectionState.ListControl.Tag = scroller.GetRowCount(GlobalContext);
                                    FlushAlarms(GlobalContext);
                                }
                            }
                        }
                    }
                    break;
            }
            resetScroll = ((inputState == 1) 
                        & (IsAcknowledgeable(GlobalContext) 
                        & ((Rows.__getFirstVisibleRow2(GlobalContext) < SelectionState.FilterState.Operator) 
                        & (GetRowHeight2(GlobalContext) < 0))));
            if (resetScroll) {
                SelectionState.FilterState.IsInverted = false;
                SetScrollPosition(0, GlobalContext);
                SetFirstVisibleRow(0, GlobalContext);
                SelectionState.FilterState.Operator = 0;
            }
            if ((___GlobalContext.Visuelembase.Commands.IsRunning & (GetComplexCall(GlobalContext) != ___GlobalContext.Visuelembase.Constants2.NullObject))) {
                if ((inputState == 1)) {
                    CallData.CallType = ((___GlobalContext.Visuelemsalarm.AlarmTableCallCodes.uzl));
                    GetComplexCall(GlobalContext).ElementCall(((IVisualElementIEC)(this)), Visualisation, CallData, GlobalContext);
                    // delta is the change in the alarm storage counter since the last update.
                    // Capacity then stores the new counter for the next comparison. Capacity 40
                    // with counter 43 gives delta 3, counterChanged true and Operator raised by 1.
                    // DINT_TO_INT narrows the difference to a short.
                    delta = __ConversionFunctions.DINT_TO_INT(((int)((CallData.AlarmStorageCounter - SelectionState.RowState.Capacity))));
                    counterChanged = (!((int)(0) == delta));
                    SelectionState.RowState.Capacity = CallData.AlarmStorageCounter;
                    if (counterChanged) {
                        SelectionState.FilterState.Operator = ((short)((SelectionState.FilterState.Operator + 1)));
                        // When new alarms arrive and the table is neither acknowledgeable nor
                        // hovered, the view jumps back to the first row. With paging it also
                        // resets the scroll and header before syncing.
                        if (((!IsAcknowledgeable(GlobalContext)) 
                                    & (!SelectionState.ListControl.IsHovered))) {
                            SetFirstVisibleRow(0, GlobalContext);
                            if (IsPagingEnabled(GlobalContext)) {
                                SelectionState.Layout.ScrollY = 0;
                                SelectionState.ListControl.Header.Y = 0;
                                SyncFirstVisibleRow(GlobalContext);
                            }
                            FlushAlarms(GlobalContext);
                            SelectionState.FilterState.IsInverted = false;
                        }
                    }
                }
                // A fresh read number is drawn only for a reset (inputState 2) or a counter change
                // during input state 1. It is kept in TimeoutMs and sent as CallData.Index.
                refresh = ((inputState == 2) 
                            | ((inputState == 1) 
                            & counterChanged));
                if (refresh) {
                    SelectionState.TimeoutMs = ___GlobalContext.Visuelemsalarm.NextAlarmReadNumber(GlobalContext);
                }
                // The uzm read is issued for a new request or to continue a latched one. A reply
                // of -1 rows means no result yet. The previous count is restored and IsPendingRead
                // forced true, so IsLatched stays set and the next update retries.
                if ((refresh 
                            | SelectionState.IsLatched)) {
                    CallData.IsPendingRead = SelectionState.IsLatched;
                    CallData.Index = SelectionState.TimeoutMs;
                    CallData.CallType = ((___GlobalContext.Visuelemsalarm.AlarmTableCallCodes.uzm));
                    previousRowCount = CallData.CountRowsInAlarmStorage;
                    GetComplexCall(GlobalContext).ElementCall(((IVisualElementIEC)(this)), Visualisation, CallData, GlobalContext);
                    if ((CallData.CountRowsInAlarmStorage == -1)) {
                        CallData.CountRowsInAlarmStorage = previousRowCount;
                        CallData.IsPendingRead = true;
                    }
                    SelectionState.IsLatched = CallData.IsPendingRead;
                    // Runs only once the read has completed. If the table is acknowledgeable and
                    // the counter changed, the first row and the vertical offset shift by the
                    // growth in rows, keeping the same alarms in view. Going from 10 to 13 rows
                    // with first row 5 moves it to 8. The scroll bar maximum grows by the same
                    // delta, multiplied by GetFirstVisibleRow when the layout is enabled.
                    if ((!SelectionState.IsLatched)) {
                        rowCount = CallData.CountRowsInAlarmStorage;
                        if ((IsAcknowledgeable(GlobalContext) 
                                    & counterChanged)) {
                            delta = __ConversionFunctions.DINT_TO_INT(((int)((CallData.CountRowsInAlarmStorage - previousRowCount))));
                            SetFirstVisibleRow((Rows.__getFirstVisibleRow2(GlobalContext) + delta), GlobalContext);
                            Rows.SetVerticalOffset((Rows.GetVerticalOffset(GlobalContext) + delta), GlobalContext);
                            scrollBar = Rows.GetRowScrollBar(GlobalContext);
                            if (SelectionState.Layout.IsEnabled) {
                                scrollStep = (delta * GetFirstVisibleRow(GlobalContext));
                            }
                            else {
                                scrollStep = delta;
                            }
                            scrollBar.MaxValue = (float)((__ConversionFunctions.REAL_TO_DINT(((float)(scrollBar.MaxValue))) 
                                        + scrollStep));
                        }
                        BoolWrapper visible = new BoolWrapper(false);
                        short visibleRowCount = ComputeVisibleRowCount(visible, GlobalContext);
                        Rows.UpdateScrollState(rowCount, visibleRowCount, GlobalContext);
                    }
                }
                // On leaving, the hover scroll position is mapped back to a first row and column
                // offset and the selection is applied. The row range at the horizontal scroll is
                // found, then the acknowledgement, first row, selection row and visible target row
                // are restored from those results. IsDragging is true only inside this block.
                if (left) {
                    SelectionState.ListControl.IsDragging = true;
                    RefreshCheckedRows(GlobalContext);
                    IntWrapper firstRowResult = new IntWrapper(0);
                    IntWrapper columnOffsetResult = new IntWrapper(0);
                    MapRowColumn(SelectionState.Layout.ScrollY, firstRowResult, columnOffsetResult, GlobalContext);
                    firstRow = firstRowResult.value;
                    columnOffset = columnOffsetResult.value;
                    ApplySelection(GlobalContext);
                    offset = SelectionState.Layout.ScrollX;
                    ShortWrapper rowStart = new ShortWrapper(((short)(0)));
                    ShortWrapper rowEnd = new ShortWrapper(((short)(0)));
                    FindRowAtOffset(offset, rowStart, rowEnd, GlobalContext);
                    selectionRow = rowStart.value;
                    targetRow = rowEnd.value;
                    SelectionState.ListControl.IsDragging = false;
                    TryAcknowledge(__ConversionFunctions.DINT_TO_INT(((int)((-columnOffset)))), GlobalContext);
                    Rows.__setFirstVisibleRow2(__ConversionFunctions.DINT_TO_INT(((int)(firstRow))), GlobalContext);
                    Rows.SetFirstRowSelection(__ConversionFunctions.DINT_TO_INT(((int)(selectionRow))), GlobalContext);
                    TryShowRow(targetRow, GlobalContext);
                }
                // The second refresh condition is broader than the read condition. During input
                // state 1 it also fires on a non-zero row height, a counter change, a scroll
                // reset, or entering or leaving. The new number goes to RetryCount.
                refresh = ((inputState == 2) 
                            | ((inputState == 1) 
                            & ((((!(GetRowHeight2(GlobalContext) == 0)) 
                            | counterChanged) 
                            | resetScroll) 
                            | (entered 
                            | left))));
                if (refresh) {
                    SelectionState.RetryCount = ___GlobalContext.Visuelemsalarm.NextAlarmReadNumber(GlobalContext);
                }
                // Synchronization runs when an update is pending, the table is not editable, a
                // refresh was requested, or a write from a previous update is still active.
                if (((HasPendingUpdate2(GlobalContext) 
                            | (!IsEditable(GlobalContext))) 
                            | (refresh 
                            | SelectionState.IsActive))) {
                    EnsureSelectionVisible(GlobalContext);
                    // Entering resets the scroll to 0. Leaving restores it to the first visible
                    // row minus the offset index, the same formula as above.
                    if (entered) {
                        SetScrollPosition(0, GlobalContext);
                    }
                    else {
                        if (left) {
                            SetScrollPosition((Rows.__getFirstVisibleRow2(GlobalContext) - Rows.GetRowOffsetIndex(GlobalContext)), GlobalContext);
                        }
                    }
                    // CallData carries the filter id and validity out. HistoryMode mirrors
                    // IsEditable, and in history mode the alarm value, checksum and checked rows
                    // are refreshed before the call.
                    ResetCounters(GlobalContext);
                    CallData.HistoryMode = IsEditable(GlobalContext);
                    CallData.RowId = SelectionState.FilterState.Id;
                    CallData.RowIdValid = SelectionState.FilterState.IsInverted;
                    if (CallData.HistoryMode) {
                        UpdateAlarmValue(GlobalContext);
                        UpdateChecksum(GlobalContext);
                        RefreshCheckedRows(GlobalContext);
                    }
                    CallData.IsPendingWrite = SelectionState.IsActive;
                    CallData.Index = SelectionState.RetryCount;
                    // The njp call is skipped while hovered in history mode unless inputState is
                    // 2. Its reply sets Group and HasSelection.
                    if (((!(SelectionState.ListControl.IsHovered 
                            & CallData.HistoryMode)) 
                            | (inputState == 2))) {
                        CallData.CallType = ((___GlobalContext.Visuelemsalarm.AlarmTableCallCodes.njp));
                        GetComplexCall(GlobalContext).ElementCall(((IVisualElementIEC)(this)), Visualisation, CallData, GlobalContext);
                        Group = CallData.FlagShortB;
                        HasSelection = CallData.IsFlagC;
                    }
                    // While hovered, the local filter id and inversion are kept rather than
                    // overwritten by the reply.
                    if ((!SelectionState.ListControl.IsHovered)) {
                        SelectionState.FilterState.IsInverted = CallData.RowIdValid;
                        SelectionState.FilterState.Id = CallData.RowId;
                    }
                    // IsActive holds the pending-write flag across updates, which keeps the
                    // synchronization block entered until the write finishes.
                    SelectionState.IsActive = CallData.IsPendingWrite;
                    if (CallData.HistoryMode) {
                        ApplySelection(GlobalContext);
                    }
                }
                // Editable tables issue the uzo call on every update that has commands running and
                // a complex call.
                if (IsEditable(GlobalContext)) {
                    CallData.CallType = ((___GlobalContext.Visuelemsalarm.AlarmTableCallCodes.uzo));
                    GetComplexCall(GlobalContext).ElementCall(((IVisualElementIEC)(this)), Visualisation, CallData, GlobalContext);
                }
                tableData = GetTableData(GlobalContext);
                scroller = (tableData as IAlarmScroller);
                if (((tableData != ___GlobalContext.Visuelembase.Constants2.NullObject) 
                                & (scroller != ___GlobalContext.Visuelembase.Constants2.NullObject))) {
                    // Sorting runs only for non-editable tables with at least one row. SortOrder
                    // in vae..vaf uses CellElements[SortOrder - 102]; SortOrder 201..210 leaves
                    // comparer null, so no sort happens. Any other value indexes ColumnCells
                    // directly and must be a valid slot.
                    if ((!IsEditable(GlobalContext))) {
                        rowCount = scroller.GetRowCount(GlobalContext);
                        if ((rowCount > 0)) {
                            if (((___GlobalContext.Visuelemsalarm.AlarmTableCallCodes.vae <= SelectionState.SortOrder) 
                                        & (SelectionState.SortOrder <= ___GlobalContext.Visuelemsalarm.AlarmTableCallCodes.vaf))) {
                                comparer = CellElements[(SelectionState.SortOrder - 102)];
                            }
                            else {
                                if ((!((201 <= SelectionState.SortOrder) 
                                            & (SelectionState.SortOrder <= 210)))) {
                                    comparer = ColumnCells[SelectionState.SortOrder];
                                }
                            }
                            if ((comparer != ___GlobalContext.Visuelembase.Constants2.NullObject)) {
                                // The whole range is sorted, from row 0 to rowCount - 1; 4 rows
                                // give 0..3.
                                ShowDetails(0, (rowCount - 1), comparer, GlobalContext);
                            }
                        }
                    }
                }
                // hasVisibleRows is only computed while commands run with a complex call;
                // otherwise it stays false for ApplyAlarmSelection.
                hasVisibleRows = HasVisibleRows(GlobalContext);
            }
            // rowCount is still -1 here unless a read completed or the sort step fetched the
            // scroller's row count.
            ApplyRowVisibility(rowCount, GlobalContext);
            // With layout enabled, rows are re-laid out on a scroll change, entering or leaving.
            // Otherwise they are re-laid out only when the stored column index differs from the
            // selected row.
            if (SelectionState.Layout.IsEnabled) {
                if ((((offsetChanged 
                            | positionChanged) 
                            | entered) 
                            | left)) {
                    LayoutRows(GlobalContext);
                }
            }
            else {
                if ((!(SelectionState.RowState.ColumnIndex == Rows.GetSelectedRow(GlobalContext)))) {
                    LayoutRows(GlobalContext);
                }
            }
            // IsActive is true when a scroll bar is visible and twice GetAlarmCount exceeds the
            // height (Extra2) or the width (Extra1). For example, 20 gives 40, which exceeds a
            // height of 30.
            IsActive = ((Rows.IsColumnScrollBarVisible(GlobalContext) | Rows.IsRowScrollBarVisible(GlobalContext)) 
                        & (((2 * GetAlarmCount(GlobalContext)) > Position.Extra2) 
                        | ((2 * GetAlarmCount(GlobalContext)) > Position.Extra1)));
            EnsureSelectionVisible(GlobalContext);
            tableData = GetTableData(GlobalContext);
            // Unlike the checks above, && short-circuits here, so the cast is not attempted when
            // there is no table data.
            if (((tableData
                        != ___GlobalContext.Visuelembase.Constants2.NullObject) 
                        && ((IAlarmDataBlockBase2)(tableData)).HasAlarms(GlobalContext))
                        ) {
                ApplyRowVisibility(tableData.GetDataCount(GlobalContext), GlobalContext);
            }
            ApplyAlarmSelection(hasVisibleRows, GlobalContext);
            OnAfterUpdate(GlobalContext);
            // IsActive2 is cleared at the end of every update that passes the early exit.
            IsActive2 = false;
            return result;
        }

        /// <summary>
        /// Returns null when CallData has no data block or the block does not implement
        /// IAlarmTableData. Callers compare the result with NullObject before use.
        /// </summary>
        public virtual IAlarmTableData GetTableData(IGlobalContext GlobalContext) {
            __GlobalContext ___GlobalContext = ((__GlobalContext)(GlobalContext));
            IAlarmTableData tableData = default(IAlarmTableData);

            IAlarmTableData candidate = default(IAlarmTableData);
            if (((CallData.AlarmDataBlock != ___GlobalContext.Visuelembase.Constants2.NullObject) 
                        && ((candidate = (CallData.AlarmDataBlock as IAlarmTableData)) != null))) {
                tableData = candidate;
            }
            return tableData;
        }

        /// <summary>
        /// No-op hook called as the last step of Update.
        /// </summary>
        public virtual void OnAfterUpdate(IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// No-op hook.
        /// </summary>
        public virtual void OnBeforeUpdate(IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// Always reports not editable.
        /// </summary>
        public virtual System.Boolean IsEditable2(IGlobalContext GlobalContext) {
            System.Boolean editable = default;

            editable = false;
            return editable;
        }

        /// <summary>
        /// Applies only when the current table data also implements IAlarmTableView, by updating
        /// that view.
        /// </summary>
        public virtual void ApplySelection(IGlobalContext GlobalContext) {
            IAlarmTableView tableView = default(IAlarmTableView);
            if (((tableView = (GetTableData(GlobalContext) as IAlarmTableView)) != null)) {
                tableView.Update(GlobalContext);
            }
        }

        /// <summary>
        /// Null options give 0. Otherwise the font name is hashed, then each font and colour field
        /// is folded into the running value. The image id is hashed separately, folded in, and
        /// followed by the transparency fields. Masking with 4294967295 after every step keeps the
        /// value within 32 unsigned bits in the Int64.
        /// </summary>
        public virtual System.Int64 ComputeChecksum(AlarmDisplayOptions options, IGlobalContext GlobalContext) {
            System.Int64 result = default;

            __GlobalContext ___GlobalContext = ((__GlobalContext)(GlobalContext));
            System.Int64 checksum = default;
            System.Int64 imageChecksum = default;
            if ((options == ___GlobalContext.Visuelembase.Constants2.NullObject)) {
                checksum = 0;
            }
            else {
                checksum = (___GlobalContext.Visuelembase.ComputeChecksum(__IecString.__toCharArray(options.FontName), 81, GlobalContext) & 4294967295);
                checksum = (___GlobalContext.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.INT_TO_UDINT(options.FontHeight), checksum, GlobalContext) & 4294967295);
                checksum = (___GlobalContext.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.DWORD_TO_UDINT(options.FontFlags), checksum, GlobalContext) & 4294967295);
                checksum = (___GlobalContext.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.DWORD_TO_UDINT(options.FontColor), checksum, GlobalContext) & 4294967295);
                checksum = (___GlobalContext.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.DWORD_TO_UDINT(options.FontFlags), checksum, GlobalContext) & 4294967295);
                checksum = (___GlobalContext.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.DWORD_TO_UDINT(options.BackgroundColor), checksum, GlobalContext) & 4294967295);
                imageChecksum = (___GlobalContext.Visuelembase.ComputeChecksum(__IecString.__toCharArray(options.ImageId), 81, GlobalContext) & 4294967295);
                checksum = (___GlobalContext.Visuelembase.VisuFctAddChecksum(imageChecksum, checksum, GlobalContext) & 4294967295);
                checksum = (___GlobalContext.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.BOOL_TO_UDINT(options.Transparent), checksum, GlobalContext) & 4294967295);
                checksum = (___GlobalContext.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.DWORD_TO_UDINT(options.TransparentColor), checksum, GlobalContext) & 4294967295);
            }
            result = (checksum & 4294967295);
            return result;
        }

        /// <summary>
        /// Works on deep copies of the colour scheme and look, so the caller's objects are not
        /// modified. Always returns false. It draws only when Toggle is disabled, reading a packed
        /// position from the slot after slot and splitting it into column and row.
        /// </summary>
        public virtual System.Boolean ProcessText(VisualElementState state, FilledColorScheme colorScheme, ElementLook look, System.Int16 index, System.Int16 slot, System.Int64 key, IGlobalContext GlobalContext) {
            colorScheme = ((FilledColorScheme)(colorScheme.__getDeepCopy(GlobalContext)));
            look = ((ElementLook)(look.__getDeepCopy(GlobalContext)));
            System.Boolean handled = false;
            System.Int16 position = 0;
            System.Int16 row = 0;
            System.Int16 column = 0;
            ChildSlots rowBounds = default(ChildSlots);
            System.Int32 alarmCount = 0;
            if ((!Toggle.IsEnabled)) {
                position = state.SecondarySlots[(slot + 1)];
                ShortWrapper columnResult = new ShortWrapper(((short)(0)));
                ShortWrapper rowResult = new ShortWrapper(((short)(0)));
                SplitRowPosition(position, columnResult, rowResult, GlobalContext);
                column = columnResult.value;
                row = rowResult.value;
                // A row beyond the vertical offset is clamped to it. With offset 4 and row 7 it
                // becomes 4, unless there are no alarms, in which case row becomes -1 and nothing
                // is drawn.
                if ((row > Rows.GetVerticalOffset(GlobalContext))) {
                    alarmCount = GetAlarmCount2(GlobalContext);
                    switch (alarmCount) {
                        case 0:
                            SelectionState.TextAlign = -1;
                            SelectionState.Padding = -1;
                            row = -1;
                            break;
                        default:
                            SelectionState.Padding = Rows.GetVerticalOffset(GlobalContext);
                            row = __ConversionFunctions.DINT_TO_INT(((int)(Rows.GetVerticalOffset(GlobalContext))));
                            break;
                    }
                }
                // Both row and column must be non-negative. The column is shifted by the selected
                // row before the cell's region edges are drawn.
                if (((row >= 0) 
                            & (column >= 0))) {
                    rowBounds = CreateRowBounds(row, ((short)((Rows.GetSelectedRow(GlobalContext) + column))), 0, GlobalContext);
                    Data.GlobalData.ChartMath.DrawRegionEdges(rowBounds, 0, look, colorScheme, true, Data, Data.PaintBuffer, GlobalContext);
                }
            }
            return handled;
        }

        /// <summary>
        /// No-op.
        /// </summary>
        public virtual void ResetScroll(IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// The width available is the element width minus the sort-order width (when selectable)
        /// and minus the row scroll bar (when visible). Walking left from the column before the
        /// selected one, it counts columns until the summed widths exceed that space.
        /// Non-selectable columns add no width but are still counted. It returns the count minus 1
        /// and moves the first row selection back by the count, or returns 0 when not scrolling.
        /// </summary>
        public virtual System.Int16 GetScrollOffset(IGlobalContext GlobalContext) {
            __GlobalContext ___GlobalContext = ((__GlobalContext)(GlobalContext));
            System.Int16 result = default;

            System.Int16 usedWidth = default;
            System.Int16 available = default;
            System.Int16 column = default;
            System.Int16 selected = default;
            System.Int16 count = default;
            available = ((short)(((Bounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerTopRight))].X - Bounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerTopLeft))].X))));
            if (IsSelectable(GlobalContext)) {
                available = ((short)((available - GetSortOrder(GlobalContext))));
            }
            if (Rows.IsRowScrollBarVisible(GlobalContext)) {
                available = ((short)((available - GetAlarmCount(GlobalContext))));
            }
            if (IsScrolling(GlobalContext)) {
                selected = GetSelectedRow(GlobalContext);
                column = ((short)((selected - ((short)(1)))));
                // With 100 available, selected 5 and columns 4, 3 and 2 each 40 wide: column 4
                // gives 40 and count 1, column 3 gives 80 and count 2, column 2 gives 120, is not
                // counted, and ends the loop. The result is 1 and the first selection becomes 3.
                while (((usedWidth <= available) 
                            & (column >= 0))) {
                    if (CanSelectRow(column, GlobalContext)) {
                        usedWidth = ((short)((usedWidth + GetColumnWidth(column, GlobalContext))));
                    }
                    column = ((short)((column - 1)));
                    if ((!(usedWidth > available))) {
                        count = ((short)((count + 1)));
                    }
                }
                result = ((short)((count - 1)));
                Rows.SetFirstRowSelection(((short)((selected - count))), GlobalContext);
            }
            return result;
        }

        public virtual void SetFirstVisibleRow(System.Int32 row, IGlobalContext GlobalContext) {
            Rows.__setFirstVisibleRow2(row, GlobalContext);
        }

        /// <summary>
        /// Uses the same available width as GetScrollOffset but walks right, from the first
        /// selected row up to but not including GetSelectedRow. Returns how many columns fit, or 0
        /// when not scrolling.
        /// </summary>
        public virtual System.Int16 CountVisibleRows(IGlobalContext GlobalContext) {
            __GlobalContext ___GlobalContext = ((__GlobalContext)(GlobalContext));
            System.Int16 result = default;

            System.Int16 usedWidth = default;
            System.Int16 available = default;
            System.Int16 count = default;
            System.Int16 selected = default;
            System.Int16 column = default;
            available = ((short)(((Bounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerTopRight))].X - Bounds.Items[((int)(___GlobalContext.Visuelembase.Constants2.CornerTopLeft))].X))));
            if (IsSelectable(GlobalContext)) {
                available = ((short)((available - GetSortOrder(GlobalContext))));
            }
            if (Rows.IsRowScrollBarVisible(GlobalContext)) {
                available = ((short)((available - GetAlarmCount(GlobalContext))));
            }
            if (IsScrolling(GlobalContext)) {
                selected = GetSelectedRow(GlobalContext);
                column = Rows.GetSelectedRow(GlobalContext);
                // With 100 available, columns 0 to 3 each 30 wide and selected 4: sums 30, 60 and
                // 90 are counted and 120 is not, giving 3.
                while (((usedWidth <= available) 
                            & (column < selected))) {
                    if (CanSelectRow(column, GlobalContext)) {
                        usedWidth = ((short)((usedWidth + GetColumnWidth(column, GlobalContext))));
                    }
                    column = ((short)((column + 1)));
                    if ((!(usedWidth > available))) {
                        count = ((short)((count + 1)));
                    }
                }
                result = count;
            }
            return result;
        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        public virtual IAlarmTableModel GetCurrentItem(IGlobalContext GlobalContext) {
            IAlarmTableModel item = default(IAlarmTableModel);

            IAlarmTableModel none = default(IAlarmTableModel);
            item = none;
            return item;
        }

        /// <summary>
        /// Returns one more than the largest line count over columns 0 through GetSelectedRow - 1.
        /// For each column with a severity, the uzj call supplies the alarm's text in PstData.
        /// Columns yielding 0, 2 and 1 lines give 3. No columns or no text give 1.
        /// </summary>
        public virtual System.Int16 CalculateRequiredHeight(IAlarmMetaObjectStub3 alarm, IGlobalContext GlobalContext) {
            __GlobalContext ___GlobalContext = ((__GlobalContext)(GlobalContext));
            System.Int16 result = default;

            System.Char[] text;
            System.Int16 lines = 0;
            FontSettings fontSettings = new FontSettings(GlobalContext);
            System.Int64 fontColor = 0;
            System.Int16 width = default;
            System.Int16 column = default;
            System.Int16 lastColumn = default;
            System.Int16 rowState = default;
            System.Int16 severity = default;
            System.Int16 rowIndex = default;
            System.Int16 maxLines = default;
            lastColumn = ((short)((GetSelectedRow(GlobalContext) - ((short)(1)))));
            column = 0;
            while ((column <= lastColumn)) {
                rowState = GetRowState(column, GlobalContext);
                ShortWrapper severityResult = new ShortWrapper(((short)(0)));
                bool found = TryGetSeverity(rowState, severityResult, GlobalContext);
                severity = severityResult.value;
                if (found) {
                    CallData.DataType = severity;
                    ShortWrapper rowIndexResult = new ShortWrapper(((short)(0)));
                    TryGetRowIndex(rowIndexResult, GlobalContext);
                    rowIndex = rowIndexResult.value;
                    CallData.CallType = ((___GlobalContext.Visuelemsalarm.AlarmTableCallCodes.uzj));
                    CallData.AlarmMetaObjectStub = alarm;
                    // PstData is cleared before the call, so a reply without text leaves null and
                    // counts as zero lines rather than reusing older text.
                    CallData.PstData = null;
                    GetComplexCall(GlobalContext).ElementCall(((IVisualElementIEC)(this)), Visualisation, CallData, GlobalContext);
                    text = CallData.PstData;
                    lines = 0;
                    if ((text != ___GlobalContext.Visuelembase.Constants2.NullObject)) {
                        // With a measurer on an acknowledged table, only a positive BlinkPattern
                        // width is measured, and the reported line count is reduced by 1. With a
                        // measurer but zero width, lines stay 0. CountLines is used only when
                        // there is no measurer or the table is not acknowledged.
                        if (((CallData.StringApproxMeasurer != ___GlobalContext.Visuelembase.Constants2.NullObject) 
                                    & IsAcknowledged(GlobalContext))) {
                            if ((SelectionState.Sound.BlinkPattern[rowIndex] > 0)) {
                                LongWrapper colorResult = new LongWrapper(((long)(0)));
                                FillAlarmInfo(alarm, fontSettings, colorResult, GlobalContext);
                                fontColor = colorResult.value;
                                ShortWrapper widthResult = new ShortWrapper(((short)(0)));
                                ShortWrapper linesResult = new ShortWrapper(((short)(0)));
                                CallData.StringApproxMeasurer.MeasureStringApproximately(GetCharWidths(GlobalContext), text, ((short)(0)), fontSettings.FaceName.GetString(), fontSettings.Height, fontSettings.Style, SelectionState.Sound.BlinkPattern[rowIndex], widthResult, linesResult, GlobalContext);
                                width = widthResult.value;
                                lines = linesResult.value;
                                lines = ((short)((lines - 1)));
                            }
                        }
                        else {
                            lines = CountLines(text, GlobalContext);
                        }
                    }
                    maxLines = System.Math.Max(maxLines, lines);
                }
                column = ((short)((column + 1)));
            }
            result = ((short)((maxLines + 1)));
            return result;
        }
    }
}
