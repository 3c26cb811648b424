/*
 * Handles focus movement, border drawing, redraw requests and column titles for the alarm table
 * element, as one part of the partial AlarmElement class. HandleNavigationKey turns a key into new
 * line and column indexes, moves the row selection and first visible row through Rows, and writes
 * the outcome back into SelectionState, which FindFocusCells and RefreshElementBounds also read.
 * LayoutAlarmRows and RefreshElementBounds both copy Bounds before adjusting it, convert the
 * region to a rectangle and pass it to Invalidate on the base element, so the stored Bounds stay
 * unchanged. BuildAlarmMessage maps a column id to a title from the alarm column text list and
 * adds a number suffix through AppendIndexedText. Many virtual members only return default values
 * here, which switches off paths such as the row scan in FindFocusCells while IsScrolling stays
 * false.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    using VisuPoint = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint;

    public partial class AlarmElement : PositionedVisualElement, IVisualElementIEC, IVisualElementIEC2, ISubscriber, IElementLayoutHandler, IAlarmView, IElementArrayProvider, IClientManagerListener, IFlagSource, IAlarmScrollable
    {
        
        /// <summary>
        /// Does nothing in this class; being virtual, a derived element can override it.
        /// </summary>
        public virtual void InitAlarmBlocks(IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Returns null here, since result keeps its default; no column gets placeholder text
        /// unless an override supplies it.
        /// </summary>
        public virtual char[] GetEmptyText(short column, IGlobalContext GlobalContext) {
            
            char[] result = default(char[]);
            
            return result;
        }
        
        /// <summary>
        /// Draws a two-pixel frame around Bounds with colors from BorderProvider. Highlighted:
        /// right and bottom edges in the GetLastStatus color, with an inner line one pixel in from
        /// them in the GetAuxColor color. Not highlighted: DrawRegionEdges first, then the outer
        /// top and left edges in the GetCounterValue color. Both cases finish with inner top and
        /// left lines in the GetFinalValue color.
        /// </summary>
        public virtual void DrawHighlightBorders(bool highlighted, IGlobalContext GlobalContext) {
            
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            VisualElement element = null;
            LineShape line = new LineShape(GlobalContext);
            ElementLook look = new ElementLook(GlobalContext);
            long color = default(long);
            
            // Every line call goes through the ChartMath element held in the shared global data.
            element = Data.GlobalData.ChartMath;
            
            if (highlighted) {
                
                // For ActiveIndex 8, 9 or 10 the highlighted frame is skipped entirely, including
                // the final top and left lines below.
                if (((ActiveIndex == 8)) | ((ActiveIndex == 9)) | ((ActiveIndex == 10))) {
                    
                    return;
                }
                
                // Masking with 4294967295 keeps only the low 32 bits of the color, so a value of
                // -1 becomes 4294967295; the same mask is applied to every color read in this
                // class.
                color = BorderProvider.GetLastStatus(GlobalContext) & 4294967295L;
                
                // Outer right edge: a vertical line at the top-right X from the top-right Y down
                // to the bottom-right Y.
                line.DrawVerticalLine(element, Data, Bounds.Items[((int)(context.Visuelembase.Constants2.CornerTopRight))].X, Bounds.Items[((int)(context.Visuelembase.Constants2.CornerTopRight))].Y, Bounds.Items[((int)(context.Visuelembase.Constants2.CornerBottomRight))].Y, color, GlobalContext);
                
                // Outer bottom edge at the bottom-left Y, spanning from the bottom-left X to the
                // bottom-right X.
                line.DrawHorizontalLine(element, Data, Bounds.Items[((int)(context.Visuelembase.Constants2.CornerBottomLeft))].Y, Bounds.Items[((int)(context.Visuelembase.Constants2.CornerBottomLeft))].X, Bounds.Items[((int)(context.Visuelembase.Constants2.CornerBottomRight))].X, color, GlobalContext);
                
                color = BorderProvider.GetAuxColor(GlobalContext) & 4294967295L;
                
                // The inner right line sits one pixel left of the outer edge and is shortened by
                // one pixel at each end, so with corners (10,20) and (110,60) it runs at X 109
                // from Y 21 to 59.
                line.DrawVerticalLine(element, Data, ((short)((Bounds.Items[((int)(context.Visuelembase.Constants2.CornerTopRight))].X - ((short)(1))))), ((short)((Bounds.Items[((int)(context.Visuelembase.Constants2.CornerTopRight))].Y + ((short)(1))))), ((short)((Bounds.Items[((int)(context.Visuelembase.Constants2.CornerBottomRight))].Y - ((short)(1))))), color, GlobalContext);
                
                // Inner bottom line one pixel above the outer edge, starting one pixel right of
                // the left edge; its end X is not pulled in.
                line.DrawHorizontalLine(element, Data, ((short)((Bounds.Items[((int)(context.Visuelembase.Constants2.CornerBottomLeft))].Y - ((short)(1))))), ((short)((Bounds.Items[((int)(context.Visuelembase.Constants2.CornerBottomLeft))].X + ((short)(1))))), Bounds.Items[((int)(context.Visuelembase.Constants2.CornerBottomRight))].X, color, GlobalContext);
            }
            else {
                
                // Region edges are drawn before the early return, so for ActiveIndex 8, 9 or 10 an
                // unhighlighted element still gets this outline but none of the single lines.
                element.DrawRegionEdges(Bounds, 0, look, BorderProvider.GetPrimaryElementCopy(GlobalContext), true, Data, Data.PaintBuffer, GlobalContext);
                
                if (((ActiveIndex == 8)) | ((ActiveIndex == 9)) | ((ActiveIndex == 10))) {
                    
                    return;
                }
                
                // The outer top and left edges use the GetCounterValue color only in the
                // unhighlighted state.
                color = BorderProvider.GetCounterValue(GlobalContext) & 4294967295L;
                
                line.DrawHorizontalLine(element, Data, Bounds.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].Y, Bounds.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].X, Bounds.Items[((int)(context.Visuelembase.Constants2.CornerTopRight))].X, color, GlobalContext);
                
                line.DrawVerticalLine(element, Data, Bounds.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].X, Bounds.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].Y, Bounds.Items[((int)(context.Visuelembase.Constants2.CornerBottomLeft))].Y, color, GlobalContext);
            }
            
            // Reached by both branches unless they returned early, so the inner top and left lines
            // are common to both states.
            color = BorderProvider.GetFinalValue(GlobalContext) & 4294967295L;
            
            // Inner top line one pixel below the top edge, inset by one pixel at both ends; with
            // corners (10,20) and (110,60) it runs at Y 21 from X 11 to 109.
            line.DrawHorizontalLine(element, Data, ((short)((Bounds.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].Y + ((short)(1))))), ((short)((Bounds.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].X + ((short)(1))))), ((short)((Bounds.Items[((int)(context.Visuelembase.Constants2.CornerTopRight))].X - ((short)(1))))), color, GlobalContext);
            
            // Inner left line one pixel right of the left edge, from one pixel below the top to
            // one pixel above the bottom.
            line.DrawVerticalLine(element, Data, ((short)((Bounds.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].X + ((short)(1))))), ((short)((Bounds.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].Y + ((short)(1))))), ((short)((Bounds.Items[((int)(context.Visuelembase.Constants2.CornerBottomLeft))].Y - ((short)(1))))), color, GlobalContext);
        }
        
        /// <summary>
        /// Invalidates the parts of the element that depend on row state: the body area left after
        /// the margins are removed, each visible row from the selected one onward whose state
        /// matches the current sort order or row kind, and the left strip when the element is
        /// selectable.
        /// </summary>
        public virtual void LayoutAlarmRows(IGlobalContext GlobalContext) {
            
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            ChildSlots area = new ChildSlots(GlobalContext);
            VisuRectangle rect = new VisuRectangle(GlobalContext);
            short row = default(short);
            
            // Works on a deep copy so that trimming the corners does not change the stored Bounds;
            // the copy is refilled from Bounds again further down.
            area = ((ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
            
            // When the column scroll bar shows, the bottom edge is raised by the GetAlarmCount
            // value and both bottom corners are kept level.
            if (Rows.IsColumnScrollBarVisible(GlobalContext)) {
                
                area.Items[((int)(context.Visuelembase.Constants2.CornerBottomLeft))].Y = ((short)((area.Items[((int)(context.Visuelembase.Constants2.CornerBottomLeft))].Y - GetAlarmCount(GlobalContext))));
                
                area.Items[((int)(context.Visuelembase.Constants2.CornerBottomRight))].Y = area.Items[((int)(context.Visuelembase.Constants2.CornerBottomLeft))].Y;
            }
            
            // When the row scroll bar shows, the right edge moves left by the same GetAlarmCount
            // value and both right corners share the new X.
            if (Rows.IsRowScrollBarVisible(GlobalContext)) {
                
                area.Items[((int)(context.Visuelembase.Constants2.CornerTopRight))].X = ((short)((area.Items[((int)(context.Visuelembase.Constants2.CornerTopRight))].X - GetAlarmCount(GlobalContext))));
                
                area.Items[((int)(context.Visuelembase.Constants2.CornerBottomRight))].X = area.Items[((int)(context.Visuelembase.Constants2.CornerTopRight))].X;
            }
            
            // For a selectable element the left edge moves right by GetSortOrder, leaving the left
            // strip out of the body area; that strip is invalidated separately at the end.
            if (IsSelectable(GlobalContext)) {
                
                area.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].X = ((short)((area.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].X + GetSortOrder(GlobalContext))));
                
                area.Items[((int)(context.Visuelembase.Constants2.CornerBottomLeft))].X = area.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].X;
            }
            
            // The top edge always moves down by GetFirstVisibleRow, e.g. a top Y of 20 with a
            // value of 18 becomes 38, and both top corners share the new Y.
            area.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].Y = ((short)((area.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].Y + GetFirstVisibleRow(GlobalContext))));
            
            area.Items[((int)(context.Visuelembase.Constants2.CornerTopRight))].Y = area.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].Y;
            
            // The trimmed region passes through GetRegionOffset and RegionToRect, and the
            // resulting rectangle is what Invalidate receives.
            rect = context.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(area, GlobalContext), GlobalContext);
            
            GetBaseElement(GlobalContext).Invalidate(rect, GlobalContext);
            
            // The row loop starts at the row Rows reports as selected, not at zero, and runs to
            // RowCount minus one; if that start is already past the last row, no row is
            // invalidated.
            row = Rows.GetSelectedRow(GlobalContext);
            
            for (; (((row <= ((short)((RowCount - ((short)(1))))))) == true); row = ((short)((row + ((short)(1)))))) {
                
                if (IsRowVisible(row, GlobalContext)) {
                    
                    // Only rows whose state equals SelectionState.SortOrder or
                    // SelectionState.RowState.Kind are redrawn; GetRowState returns 0 in this
                    // class, so without an override a row matches only when one of those values is
                    // 0.
                    if (((GetRowState(row, GlobalContext) == SelectionState.SortOrder)) | ((GetRowState(row, GlobalContext) == SelectionState.RowState.Kind))) {
                        
                        // CreateRowElement supplies the row's region; in this class it returns a
                        // new ChildSlots with nothing set.
                        area = CreateRowElement(row, GlobalContext);
                        
                        rect = context.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(area, GlobalContext), GlobalContext);
                        
                        GetBaseElement(GlobalContext).Invalidate(rect, GlobalContext);
                    }
                }
            }
            
            // Starts again from a fresh copy of Bounds because area was overwritten by row regions
            // in the loop.
            if (IsSelectable(GlobalContext)) {
                
                area = ((ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
                
                // The right edge is set to the left X plus GetSortOrder, giving a strip of that
                // width along the left side; with left X 0 and GetSortOrder 16 the strip spans X 0
                // to 16.
                area.Items[((int)(context.Visuelembase.Constants2.CornerTopRight))].X = ((short)((area.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].X + GetSortOrder(GlobalContext))));
                
                area.Items[((int)(context.Visuelembase.Constants2.CornerBottomRight))].X = area.Items[((int)(context.Visuelembase.Constants2.CornerTopRight))].X;
                
                rect = context.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(area, GlobalContext), GlobalContext);
                
                GetBaseElement(GlobalContext).Invalidate(rect, GlobalContext);
            }
        }
        
        /// <summary>
        /// Returns false in this class, as result keeps its default value.
        /// </summary>
        public virtual bool HasPendingUpdate3(IGlobalContext GlobalContext) {
            
            bool result = default(bool);
            
            return result;
        }
        
        /// <summary>
        /// Always reports not dirty here; an override is needed for any other answer.
        /// </summary>
        public virtual bool IsDirty(IGlobalContext GlobalContext) {
            
            bool result = default(bool);
            
            bool value = false;
            
            result = value;
            
            return result;
        }
        
        /// <summary>
        /// This three-argument overload returns false here; LayoutAlarmRows calls the two-argument
        /// form instead.
        /// </summary>
        public virtual bool IsRowVisible(short row, short column, IGlobalContext GlobalContext) {
            
            bool result = default(bool);
            
            return result;
        }
        
        /// <summary>
        /// Applies a visibility change to every row. Behavior.IsReady receives the flag first; when
        /// hiding, the active row and focus column indexes are handed to Pump.SetItem and cleared.
        /// The method then calls SetFocusState for rows 0 to RowCount minus one and returns false,
        /// since result is never set.
        /// </summary>
        public virtual bool SetRowsVisible(bool visible, IGlobalContext GlobalContext) {
            
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            bool result = default(bool);
            short row = default(short);
            
            Behavior.IsReady(visible, GlobalContext);
            
            if ((visible == false)) {
                
                // A released index is reset to -1, so a later hide does not call bhu for it
                // again.
                if ((ActiveRow != -1)) {
                    
                    // The second argument is true only while the Priority event flag is above
                    // zero.
                    context.Visuelembase.Commands.Pump.SetItem(ActiveRow, (0 < context.Visuelembase.EventFlags.Priority), GlobalContext);
                    
                    ActiveRow = -1;
                }
                
                // FocusColumnIndex follows the same release-and-reset rule as ActiveRow.
                if ((FocusColumnIndex != -1)) {
                    
                    context.Visuelembase.Commands.Pump.SetItem(FocusColumnIndex, (0 < context.Visuelembase.EventFlags.Priority), GlobalContext);
                    
                    FocusColumnIndex = -1;
                }
            }
            
            // The focus pass runs for both showing and hiding, after any release above; with
            // RowCount 0 the loop body does not run.
            row = 0;
            
            for (; (((row <= ((short)((RowCount - ((short)(1))))))) == true); row = ((short)((row + ((short)(1)))))) {
                
                SetFocusState(row, visible, GlobalContext);
            }
            
            return result;
        }
        
        /// <summary>
        /// Fills target with text followed by suffix, both as wide characters, replacing whatever
        /// target held. The append limit for both parts is MaxRecords converted from UINT to INT.
        /// </summary>
        public virtual void AppendIndexedText(CharBufferString target, __IecString text, __IecString suffix, IGlobalContext GlobalContext) {
            
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            
            // The deep copy keeps the caller's suffix string unchanged by anything done to it
            // here.
            suffix = ((__IecString)(suffix.__getDeepCopy()));
            
            __IecString wideSuffix = new __IecString(10);
            
            // Clearing target first makes the result exactly text plus suffix, e.g. a title and "
            // 5" give the title followed by " 5".
            target.FromString("", GlobalContext);
            
            context.Stringutils.AppendWString(text.value, target.GetChars(GlobalContext), __ConversionFunctions.UINT_TO_INT(MaxRecords), GlobalContext);
            
            // The suffix is a narrow string, so it is converted to WSTRING into a string of length
            // 10, the same length as the suffix strings BuildAlarmMessage builds.
            wideSuffix.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(suffix));
            
            context.Stringutils.AppendWString(wideSuffix.value, target.GetChars(GlobalContext), __ConversionFunctions.UINT_TO_INT(MaxRecords), GlobalContext);
        }
        
        /// <summary>
        /// Picks the sort order once per expansion: while SelectionState.IsExpanded is false and
        /// the element is scrolling with at least one row, it scans every row's state and sets
        /// SortOrder and IsSorted from the first state found in the order 1, 2, 3, 4, 7.
        /// </summary>
        public virtual void FindFocusCells(IGlobalContext GlobalContext) {
            
            short row = default(short);
            short firstState = default(short);
            short secondState = default(short);
            short thirdState = default(short);
            short fourthState = default(short);
            short seventhState = default(short);
            
            // Each tracker starts at -1, meaning no row with that state was found; any index of 0
            // or more counts as found.
            firstState = -1;
            
            secondState = -1;
            
            thirdState = -1;
            
            fourthState = -1;
            
            seventhState = -1;
            
            if ((SelectionState.IsExpanded == false)) {
                
                // IsScrolling returns false in this class, so without an override the scan is
                // skipped and only IsExpanded is set.
                if ((((IsScrolling(GlobalContext) == true)) & ((RowCount > ((short)(0)))))) {
                    
                    row = 0;
                    
                    for (; (((row <= ((short)((RowCount - ((short)(1))))))) == true); row = ((short)((row + ((short)(1)))))) {
                        
                        // Later rows overwrite earlier ones, so each tracker ends with the last
                        // row that has that state; only which trackers are set affects the
                        // outcome.
                        if ((GetRowState(row, GlobalContext) == 1)) {
                            
                            firstState = row;
                        }
                        else 
                        if ((GetRowState(row, GlobalContext) == 2)) {
                            
                            secondState = row;
                        }
                        else 
                        if ((GetRowState(row, GlobalContext) == 3)) {
                            
                            thirdState = row;
                        }
                        else 
                        if ((GetRowState(row, GlobalContext) == 4)) {
                            
                            fourthState = row;
                        }
                        else 
                        if ((GetRowState(row, GlobalContext) == 7)) {
                            
                            seventhState = row;
                        }
                    }
                    
                    // The checks run in fixed priority, so rows with states 2, 7, 2 give SortOrder
                    // 2 with IsSorted false even though state 7 is also present.
                    if ((firstState >= ((short)(0)))) {
                        
                        SelectionState.SortOrder = 1;
                        
                        SelectionState.IsSorted = false;
                    }
                    else 
                    if ((secondState >= ((short)(0)))) {
                        
                        SelectionState.SortOrder = 2;
                        
                        SelectionState.IsSorted = false;
                    }
                    else 
                    if ((thirdState >= ((short)(0)))) {
                        
                        SelectionState.SortOrder = 3;
                        
                        SelectionState.IsSorted = false;
                    }
                    else 
                    if ((fourthState >= ((short)(0)))) {
                        
                        SelectionState.SortOrder = 4;
                        
                        SelectionState.IsSorted = false;
                    }
                    else 
                    if ((seventhState >= ((short)(0)))) {
                        
                        // State 7 is the only found state that sets IsSorted to true.
                        SelectionState.SortOrder = 7;
                        
                        SelectionState.IsSorted = true;
                    }
                    else {
                        
                        // With none of the tracked states present, the state of row 0 becomes the
                        // sort order and IsSorted is true; RowCount above zero ensures row 0
                        // exists.
                        SelectionState.SortOrder = GetRowState(((short)(0)), GlobalContext);
                        
                        SelectionState.IsSorted = true;
                    }
                }
                
                // Set whether or not the scan ran, so later calls return at once until something
                // resets IsExpanded.
                SelectionState.IsExpanded = true;
            }
        }
        
        /// <summary>
        /// Returns how many rows fit, starting from GetVisibleRowCount and reducing it when
        /// multi-line rows in the range firstRow to lastRow need more lines than that count.
        /// Without table data the starting count is returned unchanged.
        /// </summary>
        public virtual int CalculateVisibleHeight(int firstRow, int lastRow, IGlobalContext GlobalContext) {
            
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            int visibleRows = default(int);
            IAlarmTableData table = null;
            short totalLines = default(short);
            short offset = default(short);
            int index = default(int);
            short lines = default(short);
            bool multiLine = default(bool);
            int dataCount = default(int);
            int first = default(int);
            int last = default(int);
            
            visibleRows = GetVisibleRowCount(GlobalContext);
            
            table = GetTableData(GlobalContext);
            
            if ((((object)(table)) != context.Visuelembase.Constants2.NullObject)) {
                
                first = firstRow;
                
                last = lastRow;
                
                // lastRow is clamped so at most visibleRows rows are measured; first 10 with 5
                // visible rows limits last to 14.
                if ((last > ((int)((first + ((int)((visibleRows - 1))))))) == true) {
                    
                    last = ((int)((first + ((int)((visibleRows - 1))))));
                }
                
                dataCount = table.GetDataCount(GlobalContext);
                
                multiLine = false;
                
                totalLines = 0;
                
                // The offset starts at -1 so that the first pass through the loop asks GetAlarmRowLineCount for
                // offset 0 relative to first.
                offset = ((short)((0 - ((short)(1)))));
                
                for (index = first; (((index <= last)) == true); index = ((int)((index + 1)))) {
                    
                    offset = ((short)((offset + ((short)(1)))));
                    
                    // The line count comes from GetAlarmRowLineCount as USINT and is widened to INT, so it is never
                    // negative. It is summed in a short.
                    lines = __ConversionFunctions.USINT_TO_INT(context.Visuelemsalarm.GetAlarmRowLineCount(table, offset, first, GlobalContext));
                    
                    // A single row of two or more lines marks the range as multi-line; a large sum
                    // of one-line rows does not.
                    if ((lines > ((short)(1)))) {
                        
                        multiLine = true;
                    }
                    
                    totalLines = ((short)((totalLines + lines)));
                }
                
                // The excess lines are subtracted once more from the count. Example: 5 visible
                // rows with line counts 1, 2, 1, 3, 1 total 8, so the result is 5 minus 3, which
                // is 2. With 2 visible rows of 1 and 3 lines the result is 0.
                if ((((multiLine == true)) & ((totalLines > visibleRows)))) {
                    
                    visibleRows = ((int)((visibleRows - ((int)((totalLines - visibleRows))))));
                }
            }
            
            return visibleRows;
        }
        
        /// <summary>
        /// Empty here; nothing is updated when a row's data changes.
        /// </summary>
        public virtual void OnDataChanged(short row, IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Empty here; detaching does no cleanup in this class.
        /// </summary>
        public virtual void OnDetached(IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Returns the column title for columnId from the AlarmColumnTitles text list. Ids 0 to 4
        /// and 6 to 13 map to one fixed title each, 102 to 110 give the message title plus columnId
        /// minus 100, and 201 to 210 give the latch title plus columnId minus 200. Any other id,
        /// such as 5, returns null.
        /// </summary>
        public virtual char[] BuildAlarmMessage(short columnId, IGlobalContext GlobalContext) 
            {
            
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            
            char[] result = default(char[]);
            short priorityNumber = default(short);
            // buffer is then pointed at TextBuffer by SetBuffer with MaxRecords and AlarmClassId,
            // so numbered titles are assembled in that member buffer.
            CharBufferString buffer = new CharBufferString(0, 29L, GlobalContext);
            short latchNumber = default(short);
            __IecString suffix = new __IecString(10);
            __IecString columnName = new __IecString();
            
            buffer.SetBuffer(TextBuffer, MaxRecords, AlarmClassId, GlobalContext);
            
            if ((((int)(columnId)) == 0)) {
                
                columnName.__MOVE(__GlobalContext.ColumnBitmapName);
            }
            else 
            if ((((int)(columnId)) == 1)) {
                
                columnName.__MOVE(__GlobalContext.ColumnTimestampName);
            }
            else 
            if ((((int)(columnId)) == 2)) {
                
                columnName.__MOVE(__GlobalContext.ColumnTimestampActiveName);
            }
            else 
            if ((((int)(columnId)) == 3)) {
                
                columnName.__MOVE(__GlobalContext.ColumnTimestampInactiveName);
            }
            else 
            if ((((int)(columnId)) == 4)) {
                
                columnName.__MOVE(__GlobalContext.ColumnTimestampAcknowledgeName);
            }
            else 
            if ((((int)(columnId)) == 6)) {
                
                columnName.__MOVE(__GlobalContext.ColumnValueName);
            }
            else 
            if ((((int)(columnId)) == 7)) {
                
                columnName.__MOVE(__GlobalContext.ColumnMessageName);
            }
            else 
            if ((((int)(columnId)) == 8)) {
                
                columnName.__MOVE(__GlobalContext.ColumnPriorityName);
            }
            else 
            if ((((int)(columnId)) == 9)) {
                
                columnName.__MOVE(__GlobalContext.ColumnClassName);
            }
            else 
            if ((((int)(columnId)) == 10)) {
                
                columnName.__MOVE(__GlobalContext.ColumnStateName);
            }
            else 
            if ((((int)(columnId)) == 11)) {
                
                columnName.__MOVE(__GlobalContext.ColumnRemoteDevName);
            }
            else 
            if ((((int)(columnId)) == 12)) {
                
                columnName.__MOVE(__GlobalContext.ColumnCommentAckName);
            }
            else 
            if ((((int)(columnId)) == 13)) {
                
                columnName.__MOVE(__GlobalContext.ColumnUserIdAckName);
            }
            else {
                
                // The numbered ranges reuse the message and latch titles; their number is appended
                // only after the text lookup.
                if ((((((102 <= columnId)) && ((columnId <= 110)))) == true)) {
                    
                    columnName.__MOVE(__GlobalContext.ColumnMessageName);
                }
                else {
                    
                    if ((((((201 <= columnId)) && ((columnId <= 210)))) == true)) {
                        
                        columnName.__MOVE(__GlobalContext.ColumnLatchName);
                    }
                    else {
                        
                        // Unknown ids return before the text lookup, so GetTextListText is never called with an
                        // empty column name.
                        return result;
                    }
                }
            }
            
            // One lookup serves every accepted id; for ids outside the numbered ranges the text is
            // returned as it comes back.
            char[] text = context.Visuelembase.GetTextListText(context.Visuelemsalarm.AlarmColumnTitles.ColumnTitles, columnName, GlobalContext);
            
            if ((((((102 <= columnId)) && ((columnId <= 110)))) == true)) {
                
                // Example: columnId 105 gives 5, so the suffix is a space followed by 5.
                priorityNumber = ((short)((columnId - ((short)(100)))));
                
                suffix.__MOVE(__IecString.__CONCAT(" ", __ConversionFunctions.INT_TO_STRING(priorityNumber)));
                
                AppendIndexedText(buffer, new __IecString(text), suffix, GlobalContext);
                
                result = buffer.GetChars(GlobalContext);
            }
            else {
                
                if ((((((201 <= columnId)) && ((columnId <= 210)))) == true)) {
                    
                    // Example: columnId 203 gives latch number 3 and the suffix " 3".
                    latchNumber = ((short)((columnId - ((short)(200)))));
                    
                    suffix.__MOVE(__IecString.__CONCAT(" ", __ConversionFunctions.INT_TO_STRING(latchNumber)));
                    
                    AppendIndexedText(buffer, new __IecString(text), suffix, GlobalContext);
                    
                    result = buffer.GetChars(GlobalContext);
                }
                else {
                    
                    result = text;
                }
            }
            
            return result;
        }
        
        /// <summary>
        /// Returns an empty ChildSlots here; row regions used by LayoutAlarmRows must come from an
        /// override.
        /// </summary>
        public virtual ChildSlots CreateRowElement(short row, IGlobalContext GlobalContext) {
            
            ChildSlots result = new ChildSlots(GlobalContext);
            
            return result;
        }
        
        /// <summary>
        /// Returns false in this class.
        /// </summary>
        public virtual bool IsSelectionEnabled(IGlobalContext GlobalContext) {
            
            bool result = default(bool);
            
            bool value = false;
            
            result = value;
            
            return result;
        }
        
        /// <summary>
        /// Issues a complex element call only when the alarm manager's change stamp differs from
        /// the one last seen. The stamp is stored first, so the same change triggers at most one
        /// call. Returns false in every case.
        /// </summary>
        public virtual bool NotifyStateChanged(IGlobalContext GlobalContext) {
            
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            bool result = default(bool);
            
            if ((LastAlarmStamp != context.Alarmmanager.AlarmChangeStamp.wus)) {
                
                LastAlarmStamp = context.Alarmmanager.AlarmChangeStamp.wus;
                
                // CallType is set before the call so the call data carries the njs code.
                CallData.CallType = context.Visuelemsalarm.AlarmTableCallCodes.njs;
                
                GetComplexCall(GlobalContext).ElementCall(((IVisualElementIEC)(this)), Visualisation, ((object)(CallData)), ((IGlobalContext)(GlobalContext)));
            }
            
            return result;
        }
        
        /// <summary>
        /// Returns 0 for every index here.
        /// </summary>
        public virtual short GetFirstRow(short index, IGlobalContext GlobalContext) {
            
            short result = default(short);
            
            return result;
        }
        
        /// <summary>
        /// Reports no scrolling; FindFocusCells needs an override of this to scan rows.
        /// </summary>
        public virtual bool IsScrolling(IGlobalContext GlobalContext) {
            
            bool result = default(bool);
            
            bool value = false;
            
            result = value;
            
            return result;
        }
        
        /// <summary>
        /// Returns false, so no alarm counts as acknowledgeable unless overridden.
        /// </summary>
        public virtual bool IsAcknowledgeable(IGlobalContext GlobalContext) {
            
            bool result = default(bool);
            
            bool value = false;
            
            result = value;
            
            return result;
        }
        
        /// <summary>
        /// Passes alarmId and text to the alarm manager's wwe together with GetCaption3 and
        /// GetDisplayText. When Dex.dey is set, the local action is set to 0 first. Returns false.
        /// </summary>
        public virtual bool RaiseAlarm(long alarmId, short action, PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString text, IGlobalContext GlobalContext) {
            
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            bool result = default(bool);
            
            if (context.Visuelembase.Dex.dey) {
                
                action = 0;
            }
            
            context.Alarmmanager.wwe(alarmId, text, GetCaption3(GlobalContext), GetDisplayText(GlobalContext), GlobalContext);
            
            return result;
        }
        
        /// <summary>
        /// Returns state 0 for every row here; FindFocusCells and LayoutAlarmRows compare these
        /// states.
        /// </summary>
        public virtual short GetRowState(short row, IGlobalContext GlobalContext) {
            
            short result = default(short);
            
            return result;
        }
        
        /// <summary>
        /// Stores mode as the selected index in SelectionState and returns false; its range is not
        /// checked.
        /// </summary>
        public virtual bool SetSelectionMode(short mode, IGlobalContext GlobalContext) {
            
            bool result = default(bool);
            
            SelectionState.SelectedIndex = mode;
            
            return result;
        }
        
        /// <summary>
        /// Returns false here.
        /// </summary>
        public virtual bool CanNavigate(IGlobalContext GlobalContext) {
            
            bool result = default(bool);
            
            return result;
        }
        
        /// <summary>
        /// Returns false here.
        /// </summary>
        public virtual bool IsNavigationLocked(IGlobalContext GlobalContext) {
            
            bool result = default(bool);
            
            bool value = false;
            
            result = value;
            
            return result;
        }
        
        /// <summary>
        /// Moves the focused cell for one key and returns a status masked to 32 bits. The cell is
        /// held as columnIndex, moved within the visible count and shifted through
        /// Rows.SetFirstRowSelection, and lineIndex, moved within the visible lines and shifted
        /// through SetFirstVisibleRow. LevelOne means the move hit an end or redraw is off;
        /// LevelZero and LevelFive both lead to the focus being reapplied.
        /// </summary>
        public virtual long HandleNavigationKey(ClientData2 clientData, VisualElementState oldState, VisualElementState newState, long key, long modifiers, short elementIndex, short elementCount, short slotIndex, IGlobalContext GlobalContext) {
            
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            long result = default(long);
            short cellIndex = default(short);
            
            int lineIndex = default(int);
            short columnIndex = default(short);
            ChildSlots slots = default(ChildSlots);
            VisuRectangle focusRect = new VisuRectangle(GlobalContext);
            
            int alarmCount = default(int);
            
            short selectedRow = default(short);
            
            // status begins as LevelZero, which is kept for moves that only change the indexes and
            // still leads to the focus update at the end.
            long status = context.Visuelembase.Constants.LevelZero;
            
            short visibleRows = default(short);
            
            // Without ShouldRedraw nothing moves and LevelOne is returned, so the focus update is
            // skipped.
            if (ShouldRedraw(GlobalContext)) {
                
                // When old and new states match, the current cell is read back from the old
                // state's secondary slot after slotIndex and split into column and line parts;
                // otherwise the stored SelectionState.RowState position is used and no key is
                // applied.
                if (context.Visuelembase.StatesEqual(oldState, newState, elementIndex, elementCount, slotIndex, GlobalContext)) {
                    
                    cellIndex = oldState.SecondarySlots[((int)((slotIndex + 1)))];
                    
                    ShortWrapper columnPart = new ShortWrapper(default(short));
                    ShortWrapper linePart = new ShortWrapper(default(short));
                    SplitRowPosition(cellIndex, columnPart, linePart, GlobalContext);
                    columnIndex = columnPart.value;
                    lineIndex = linePart.value;
                    
                    // selectedRow, alarmCount and visibleRows are read once here as the limits the
                    // key branches compare against.
                    selectedRow = GetSelectedRow(GlobalContext);
                    
                    alarmCount = GetAlarmCount2(GlobalContext);
                    
                    visibleRows = CountVisibleRows(GlobalContext);
                    
                    if ((key == context.Visuelembase.Constants.StatusOne)) {
                        
                        // At the last column the move wraps: with more lines below, the line
                        // advances, or the first visible row scrolls by one when lineIndex is on
                        // the last visible line, and the column and Rows selection restart at 0;
                        // at the last alarm line LevelOne is returned.
                        if (((((Rows.GetSelectedRow(GlobalContext) + columnIndex)) == ((selectedRow - 1)))) == true) {
                            
                            if ((((Rows.__getFirstVisibleRow2(GlobalContext) + lineIndex)) == ((alarmCount - 1)))) {
                                
                                status = context.Visuelembase.Constants.LevelOne & 4294967295L;
                            }
                            else {
                                
                                if ((lineIndex == ((Rows.__getCountVisibleRows(GlobalContext) - 1)))) {
                                    
                                    SetFirstVisibleRow(((Rows.__getFirstVisibleRow2(GlobalContext) + 1)), GlobalContext);
                                    
                                    Rows.SetFirstRowSelection(0, GlobalContext);
                                    
                                    columnIndex = 0;
                                }
                                else {
                                    
                                    lineIndex = ((int)((lineIndex + 1)));
                                    
                                    Rows.SetFirstRowSelection(0, GlobalContext);
                                    
                                    columnIndex = 0;
                                }
                            }
                        }
                        else {
                            
                            // Away from the last column, reaching visibleRows minus one shifts the
                            // Rows selection by one instead of moving columnIndex; with 4 visible,
                            // columnIndex 3 stays 3 and the result is LevelFive.
                            if (((columnIndex >= ((short)((visibleRows - 1)))) == true)) {
                                
                                Rows.SetFirstRowSelection(((short)((Rows.GetSelectedRow(GlobalContext) + 1))), GlobalContext);
                                
                                columnIndex = ((short)((visibleRows - 1)));
                                
                                status = context.Visuelembase.Constants.LevelFive & 4294967295L;
                            }
                            else {
                                
                                if ((((columnIndex < visibleRows)) == true)) {
                                    
                                    columnIndex = ((short)((columnIndex + ((short)(1)))));
                                }
                            }
                        }
                    }
                    else 
                    if ((key == context.Visuelembase.Constants.StatusTwo)) {
                        
                        if (((((columnIndex == 0)) & ((Rows.GetSelectedRow(GlobalContext) == 0)))) == true) {
                            
                            if (((((lineIndex == 0)) & ((Rows.__getFirstVisibleRow2(GlobalContext) == 0)))) == true) {
                                
                                status = context.Visuelembase.Constants.LevelOne & 4294967295L;
                            }
                            else {
                                
                                if (((((lineIndex == 0)) & ((Rows.__getFirstVisibleRow2(GlobalContext) > 0)))) == true) {
                                    
                                    SetFirstVisibleRow(((Rows.__getFirstVisibleRow2(GlobalContext) - 1)), GlobalContext);
                                    
                                    columnIndex = GetScrollOffset(GlobalContext);
                                }
                                else {
                                    
                                    if ((lineIndex > 0)) {
                                        
                                        lineIndex = ((int)((lineIndex - 1)));
                                        
                                        columnIndex = GetScrollOffset(GlobalContext);
                                    }
                                }
                            }
                        }
                        else {
                            
                            // Otherwise column 0 with a shifted selection shifts it back by one
                            // with LevelFive, and any other column just decreases columnIndex.
                            if (((((columnIndex == 0)) & ((Rows.GetSelectedRow(GlobalContext) > 0)))) == true) {
                                
                                Rows.SetFirstRowSelection(((short)((Rows.GetSelectedRow(GlobalContext) - 1))), GlobalContext);
                                
                                status = context.Visuelembase.Constants.LevelFive & 4294967295L;
                            }
                            else {
                                
                                if ((columnIndex > 0)) {
                                    
                                    columnIndex = ((short)((columnIndex - 1)));
                                }
                            }
                        }
                    }
                    else 
                    if ((key == context.Visuelembase.Constants.StatusThree)) {
                        
                        // Resets selection, scroll and both indexes to 0; status stays LevelZero,
                        // so focus moves to the first cell.
                        Rows.SetFirstRowSelection(0, GlobalContext);
                        
                        SetFirstVisibleRow(0, GlobalContext);
                        
                        lineIndex = 0;
                        
                        columnIndex = 0;
                    }
                    else 
                    if ((key == context.Visuelembase.Constants.StatusFour)) {
                    }
                    else 
                    if ((key == context.Visuelembase.Constants.StatusFive)) {
                        
                        // Like the StatusTwo column step but without wrapping to another line: at
                        // column 0 with no selection shift LevelOne is returned, and each move
                        // that happens returns LevelFive.
                        if (((((columnIndex == 0)) & ((Rows.GetSelectedRow(GlobalContext) == 0)))) == true) {
                            
                            status = context.Visuelembase.Constants.LevelOne & 4294967295L;
                        }
                        else {
                            
                            if (((((columnIndex == 0)) & ((Rows.GetSelectedRow(GlobalContext) > 0)))) == true) {
                                
                                Rows.SetFirstRowSelection(((short)((Rows.GetSelectedRow(GlobalContext) - 1))), GlobalContext);
                                
                                status = context.Visuelembase.Constants.LevelFive & 4294967295L;
                            }
                            else {
                                
                                if ((columnIndex > 0)) {
                                    
                                    columnIndex = ((short)((columnIndex - 1)));
                                    
                                    status = context.Visuelembase.Constants.LevelFive & 4294967295L;
                                }
                            }
                        }
                    }
                    else 
                    if ((key == context.Visuelembase.Constants.StatusSeven)) {
                        
                        // Like the StatusOne column step without wrapping: at the last column
                        // LevelOne is returned, and each successful move returns LevelFive.
                        if (((Rows.GetSelectedRow(GlobalContext) + columnIndex) == (selectedRow - 1))) {
                            
                            status = context.Visuelembase.Constants.LevelOne & 4294967295L;
                        }
                        else {
                            
                            if ((columnIndex >= ((short)((visibleRows - 1))))) {
                                
                                Rows.SetFirstRowSelection(((short)((Rows.GetSelectedRow(GlobalContext) + 1))), GlobalContext);
                                
                                columnIndex = ((short)((visibleRows - 1)));
                                
                                status = context.Visuelembase.Constants.LevelFive & 4294967295L;
                            }
                            else {
                                
                                if ((columnIndex < visibleRows)) {
                                    
                                    columnIndex = ((short)((columnIndex + 1)));
                                    
                                    status = context.Visuelembase.Constants.LevelFive & 4294967295L;
                                }
                            }
                        }
                    }
                    else 
                    if ((key == context.Visuelembase.Constants.StatusSix)) {
                        
                        // Moves only the line: at the top with nothing scrolled LevelOne,
                        // scrolling back returns LevelFive, and a plain line step keeps LevelZero.
                        if (((((lineIndex == 0)) & ((Rows.__getFirstVisibleRow2(GlobalContext) == 0)))) == true) {
                            
                            status = context.Visuelembase.Constants.LevelOne & 4294967295L;
                        }
                        else {
                            
                            if (((((lineIndex == 0)) & ((Rows.__getFirstVisibleRow2(GlobalContext) > 0)))) == true) {
                                
                                SetFirstVisibleRow(((Rows.__getFirstVisibleRow2(GlobalContext) - 1)), GlobalContext);
                                
                                status = context.Visuelembase.Constants.LevelFive & 4294967295L;
                            }
                            else {
                                
                                if ((lineIndex > 0)) {
                                    
                                    lineIndex = ((int)((lineIndex - 1)));
                                }
                            }
                        }
                    }
                    else 
                    if ((key == context.Visuelembase.Constants.StatusEight)) {
                        
                        // Line step the other way: at the last alarm LevelOne, on the last visible
                        // line SetFirstVisibleRow scrolls by one with LevelFive, otherwise
                        // lineIndex grows by one.
                        if ((((Rows.__getFirstVisibleRow2(GlobalContext) + lineIndex) == ((alarmCount - 1)))) == true) {
                            
                            status = context.Visuelembase.Constants.LevelOne & 4294967295L;
                        }
                        else {
                            
                            if (((lineIndex == ((int)((Rows.__getCountVisibleRows(GlobalContext) - 1))))) == true) {
                                
                                SetFirstVisibleRow(((Rows.__getFirstVisibleRow2(GlobalContext) + 1)), GlobalContext);
                                
                                status = context.Visuelembase.Constants.LevelFive & 4294967295L;
                            }
                            else {
                                
                                lineIndex = ((int)((lineIndex + 1)));
                            }
                        }
                    }
                }
                else {
                    
                    // With differing states the indexes come from SelectionState.RowState, and
                    // cellIndex stays 0 unless recomputed below.
                    lineIndex = SelectionState.RowState.Margin;
                    
                    columnIndex = SelectionState.RowState.Align;
                }
            }
            else {
                
                status = context.Visuelembase.Constants.LevelOne & 4294967295L;
            }
            
            // Only LevelZero and LevelFive apply the focus; a LevelOne result leaves
            // SelectionState untouched.
            if ((((status == context.Visuelembase.Constants.LevelZero)) | ((status == context.Visuelembase.Constants.LevelFive)))) {
                
                context.Visuelembase.SetFocusedItem(Data, newState, ((VisuRectangle)(GetSurroundingRect(GlobalContext))), elementIndex, elementCount, slotIndex, GlobalContext);
                
                // Both indexes must be non-negative; otherwise cellIndex keeps its earlier value
                // and focusRect stays a freshly created rectangle.
                if ((((lineIndex >= 0)) & ((columnIndex >= 0)))) {
                    
                    cellIndex = ComputeCellIndex(columnIndex, __ConversionFunctions.DINT_TO_INT(lineIndex), GlobalContext);
                    
                    // The row passed is the Rows selection plus columnIndex, with lineIndex
                    // narrowed from DINT to INT, and the focus rectangle takes deep copies of the
                    // top-left and bottom-right corners.
                    slots = CreateRowBounds(__ConversionFunctions.DINT_TO_INT(lineIndex), ((short)((Rows.GetSelectedRow(GlobalContext) + columnIndex))), 0, GlobalContext);
                    
                    focusRect.TopLeft = ((VisuPoint)(slots.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].__getDeepCopy(GlobalContext)));
                    
                    focusRect.BottomRight = ((VisuPoint)(slots.Items[((int)(context.Visuelembase.Constants2.CornerBottomRight))].__getDeepCopy(GlobalContext)));
                }
                
                // Focus is registered for slotIndex plus one, the same slot the cell was read from
                // at the start.
                context.Visuelembase.SetFocusedElement(Data, newState, focusRect, cellIndex, cellIndex, ((short)((slotIndex + 1))), this, GlobalContext);
                
                SelectionState.TextAlign = columnIndex;
                
                SelectionState.Padding = lineIndex;
                
                // IsVisible is true when the new absolute line differs from the stored one:
                // Padding 2 with first visible row 5 gives 7, which equals Margin 7 plus offset 0,
                // so IsVisible becomes false.
                SelectionState.IsVisible = ((SelectionState.Padding + Rows.__getFirstVisibleRow2(GlobalContext)) != (SelectionState.RowState.Margin + Rows.GetRowOffsetIndex(GlobalContext)));
            }
            
            // The mask keeps the status within 32 bits, like the color values elsewhere in this
            // class.
            result = status & 4294967295L;
            
            return result;
        }
        
        /// <summary>
        /// Returns 0 for every element here, after the usual 32-bit mask.
        /// </summary>
        public virtual long GetCursorFlags(IGlobalContext GlobalContext) {
            
            long result = default(long);
            
            long value = 0L;
            
            result = value & 4294967295L;
            
            return result;
        }
        
        /// <summary>
        /// Invalidates the element's area widened by InflateRect with 1, optionally clipped. While
        /// a drag is active the area comes from CloneCurrentState and its top-left coordinates,
        /// negated, are passed to Br; otherwise a copy of Bounds is used.
        /// </summary>
        public virtual void RefreshElementBounds(VisuRectangle clip, IGlobalContext GlobalContext) 
            {
            
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            
            ChildSlots area = new ChildSlots(GlobalContext);
            VisuRectangle rect = new VisuRectangle(GlobalContext);
            VisuPoint shift = new VisuPoint(GlobalContext);
            
            if (SelectionState.ListControl.IsDragging) {
                
                // Deep copies keep CloneCurrentState's result and Bounds unaffected by the changes
                // made here.
                area = ((ChildSlots)(CloneCurrentState(GlobalContext).__getDeepCopy(GlobalContext)));
                
                context.Visuelembase.Br(area, ((short)((0 - area.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].X))), ((short)((0 - area.Items[((int)(context.Visuelembase.Constants2.CornerTopLeft))].Y))), GlobalContext);
            }
            else {
                
                area = ((ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
            }
            
            rect = context.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(area, GlobalContext), GlobalContext);
            
            context.Visuelembase.InflateRect(rect, 1, GlobalContext);
            
            // During a drag, positive top-left coordinates are shifted to zero with the whole
            // rectangle moving alike: (5,-3)-(50,40) becomes (0,-3)-(45,40). Negative coordinates
            // are left as they are.
            if (SelectionState.ListControl.IsDragging) {
                
                if ((rect.TopLeft.X > 0)) {
                    
                    shift.X = ((short)((0 - rect.TopLeft.X)));
                }
                
                if ((rect.TopLeft.Y > 0)) {
                    
                    shift.Y = ((short)((0 - rect.TopLeft.Y)));
                }
                
                rect.TopLeft.X = ((short)((rect.TopLeft.X + shift.X)));
                
                rect.TopLeft.Y = ((short)((rect.TopLeft.Y + shift.Y)));
                
                rect.BottomRight.X = ((short)((rect.BottomRight.X + shift.X)));
                
                rect.BottomRight.Y = ((short)((rect.BottomRight.Y + shift.Y)));
            }
            
            // Without a clip the full rectangle is invalidated; with one, only the intersection
            // from IntersectRects.
            if ((((object)(clip)) != context.Visuelembase.Constants2.NullObject)) {
                
                rect = context.Visuelembase.IntersectRects(rect, clip, GlobalContext);
            }
            
            GetBaseElement(GlobalContext).Invalidate(rect, GlobalContext);
        }
        
        /// <summary>
        /// Empty here; a refresh does no extra work in this class.
        /// </summary>
        public virtual void OnRefresh2(IGlobalContext GlobalContext) 
            {
        }
    }
}
