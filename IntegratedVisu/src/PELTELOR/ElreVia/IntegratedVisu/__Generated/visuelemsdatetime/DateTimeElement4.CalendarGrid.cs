/*
 * Lays out and paints a calendar view: it reads per-element style flags and line widths, draws the
 * weekday header row with an optional underline, builds the month and year header text, and fills
 * the 6 by 7 grid of day-cell positions. Timestamps are nanoseconds since 1970: SetNowTimestamp
 * creates them and ShiftTimestamp moves them month by month. ComputePreviousCell steps back
 * through cells grouped in blocks of 46 per month entry, and MarkTodayInCalendar records where
 * today falls in each entry. The Style fields that ApplyStyle sets are read later by
 * DrawCalendarGrid (SpinField.IsWrapping, SpinField.Divisor) and ComputePreviousCell
 * (DayField.IsRepeating), so ApplyStyle has to run first for those to follow the style.
 * GetUpdateRects and ProcessText handle invalidation and clipped region drawing.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuGenerated;
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    public partial class DateTimeElement4 : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IShortProvider
    {
        /// <summary>
        /// Refreshes the Style flags, rect types and widths for the current ChildIndex. Each zcq
        /// call gets a style key, a literal 1 or 0, and the matching BackupSettings field. Each zcx
        /// call gets a RectType key and the part's BackupSettings MaxValue, and its result goes
        /// into MinValue.
        /// </summary>
        public virtual void ApplyStyle(IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;

            Int64 errorCode;
            errorCode = 0;
            Style.Element.Appearance.IsActive = __GlobalContext.Visuelemsdatetime.zcq(ChildIndex, new __IecString(40, "Element-DatePicker-Header-ShowBackground"), 1, BackupSettings.Element.Appearance.Style, GlobalContext);
            Style.Layout.Hours.IsActive = __GlobalContext.Visuelemsdatetime.zcq(ChildIndex, new __IecString(47, "Element-DatePicker-MainArea-CurrentDay-ShowBack"), 1, BackupSettings.Layout.Hours.Style, GlobalContext);
            Style.Layout.Hours.IsLocked = __GlobalContext.Visuelemsdatetime.zcq(ChildIndex, new __IecString(48, "Element-DatePicker-MainArea-CurrentDay-ShowFrame"), 1, BackupSettings.Layout.Hours.Step, GlobalContext);
            Style.Layout.Seconds.IsActive = __GlobalContext.Visuelemsdatetime.zcq(ChildIndex, new __IecString(49, "Element-DatePicker-MainArea-CurrentMonth-ShowBack"), 1, BackupSettings.Layout.Seconds.Style, GlobalContext);
            Style.Layout.Seconds.IsLocked = __GlobalContext.Visuelemsdatetime.zcq(ChildIndex, new __IecString(50, "Element-DatePicker-MainArea-CurrentMonth-ShowFrame"), 1, BackupSettings.Layout.Seconds.Step, GlobalContext);
            Style.Layout.SpinField.IsActive = __GlobalContext.Visuelemsdatetime.zcq(ChildIndex, new __IecString(46, "Element-DatePicker-MainArea-HeaderDay-ShowBack"), 1, BackupSettings.Layout.SpinField.Style, GlobalContext);
            Style.Layout.SpinField.IsLocked = __GlobalContext.Visuelemsdatetime.zcq(ChildIndex, new __IecString(47, "Element-DatePicker-MainArea-HeaderDay-ShowFrame"), 0, BackupSettings.Layout.SpinField.Step, GlobalContext);
            Style.Layout.SpinField.IsWrapping = __GlobalContext.Visuelemsdatetime.zcq(ChildIndex, new __IecString(46, "Element-DatePicker-MainArea-HeaderDay-ShowLine"), 0, BackupSettings.Layout.SpinField.Offset, GlobalContext);
            Style.Layout.DayField.IsActive = __GlobalContext.Visuelemsdatetime.zcq(ChildIndex, new __IecString(47, "Element-DatePicker-MainArea-OtherMonth-ShowBack"), 1, BackupSettings.Layout.DayField.Style, GlobalContext);
            Style.Layout.DayField.IsLocked = __GlobalContext.Visuelemsdatetime.zcq(ChildIndex, new __IecString(48, "Element-DatePicker-MainArea-OtherMonth-ShowFrame"), 0, BackupSettings.Layout.DayField.Step, GlobalContext);
            Style.Layout.DayField.IsRepeating = __GlobalContext.Visuelemsdatetime.zcq(ChildIndex, new __IecString(49, "Element-DatePicker-MainArea-OtherMonth-ShowOtherM"), 0, BackupSettings.Layout.DayField.RepeatCount, GlobalContext);
            Style.Layout.Minutes.IsActive = __GlobalContext.Visuelemsdatetime.zcq(ChildIndex, new __IecString(48, "Element-DatePicker-MainArea-SelectedDay-ShowBack"), 1, BackupSettings.Layout.Minutes.Style, GlobalContext);
            Style.Layout.Minutes.IsLocked = __GlobalContext.Visuelemsdatetime.zcq(ChildIndex, new __IecString(49, "Element-DatePicker-MainArea-SelectedDay-ShowFrame"), 1, BackupSettings.Layout.Minutes.Step, GlobalContext);
            Style.Layout.Appearance.IsActive = __GlobalContext.Visuelemsdatetime.zcq(ChildIndex, new __IecString(47, "Element-DatePicker-MainArea-Background-ShowBack"), 1, BackupSettings.Layout.Appearance.Style, GlobalContext);
            Style.Layout.Minutes.MinValue = __GlobalContext.Visuelemsdatetime.zcx(ChildIndex, new __IecString(48, "Element-DatePicker-MainArea-SelectedDay-RectType"), BackupSettings.Layout.Minutes.MaxValue, GlobalContext);
            Style.Layout.DayField.MinValue = __GlobalContext.Visuelemsdatetime.zcx(ChildIndex, new __IecString(47, "Element-DatePicker-MainArea-OtherMonth-RectType"), BackupSettings.Layout.DayField.MaxValue, GlobalContext);
            Style.Layout.Seconds.MinValue = __GlobalContext.Visuelemsdatetime.zcx(ChildIndex, new __IecString(49, "Element-DatePicker-MainArea-CurrentMonth-RectType"), BackupSettings.Layout.Seconds.MaxValue, GlobalContext);
            Style.Layout.Hours.MinValue = __GlobalContext.Visuelemsdatetime.zcx(ChildIndex, new __IecString(47, "Element-DatePicker-MainArea-CurrentDay-RectType"), BackupSettings.Layout.Hours.MaxValue, GlobalContext);
            Style.Layout.SpinField.MinValue = __GlobalContext.Visuelemsdatetime.zcx(ChildIndex, new __IecString(46, "Element-DatePicker-MainArea-HeaderDay-RectType"), BackupSettings.Layout.SpinField.MaxValue, GlobalContext);
            // Only the first child (ChildIndex 0) reads line widths from the style. Each GetUDINT
            // call receives the running errorCode through a LongWrapper, and the value is copied
            // back afterwards, so a code set by one read is what the next read starts from.
            if (ChildIndex == 0)
            {
                LongWrapper currentDayResult = new LongWrapper();
                currentDayResult.value = errorCode;
                Int64 currentDayWidth = __GlobalContext.Visuelembase.Commands.Style.GetUDINT("Element-DatePicker-MainArea-CurrentDay-LineWidth", 1, currentDayResult, GlobalContext);
                errorCode = currentDayResult.value;
                // UDINT_TO_INT narrows the unsigned style value to the IEC 16-bit INT stored in
                // Increment.
                Style.Layout.Hours.Increment = __ConversionFunctions.UDINT_TO_INT(currentDayWidth);
                LongWrapper currentMonthResult = new LongWrapper();
                currentMonthResult.value = errorCode;
                Int64 currentMonthWidth = __GlobalContext.Visuelembase.Commands.Style.GetUDINT("Element-DatePicker-MainArea-CurrentMonth-LineWidth", 1, currentMonthResult, GlobalContext);
                errorCode = currentMonthResult.value;
                Style.Layout.Seconds.Increment = __ConversionFunctions.UDINT_TO_INT(currentMonthWidth);
                LongWrapper otherMonthResult = new LongWrapper();
                otherMonthResult.value = errorCode;
                Int64 otherMonthWidth = __GlobalContext.Visuelembase.Commands.Style.GetUDINT("Element-DatePicker-MainArea-OtherMonth-LineWidth", 1, otherMonthResult, GlobalContext);
                errorCode = otherMonthResult.value;
                Style.Layout.DayField.Increment = __ConversionFunctions.UDINT_TO_INT(otherMonthWidth);
                LongWrapper selectedDayResult = new LongWrapper();
                selectedDayResult.value = errorCode;
                Int64 selectedDayWidth = __GlobalContext.Visuelembase.Commands.Style.GetUDINT("Element-DatePicker-MainArea-SelectedDay-LineWidth", 1, selectedDayResult, GlobalContext);
                errorCode = selectedDayResult.value;
                Style.Layout.Minutes.Increment = __ConversionFunctions.UDINT_TO_INT(selectedDayWidth);
                LongWrapper headerDayResult = new LongWrapper();
                headerDayResult.value = errorCode;
                Int64 headerDayWidth = __GlobalContext.Visuelembase.Commands.Style.GetUDINT("Element-DatePicker-MainArea-HeaderDay-LineWidth", 1, headerDayResult, GlobalContext);
                errorCode = headerDayResult.value;
                Style.Layout.SpinField.Increment = __ConversionFunctions.UDINT_TO_INT(headerDayWidth);
                LongWrapper headerLineResult = new LongWrapper();
                headerLineResult.value = errorCode;
                Int64 headerLineWidth = __GlobalContext.Visuelembase.Commands.Style.GetUDINT("Element-DatePicker-MainArea-HeaderDay-HeaderLineWidth", 1, headerLineResult, GlobalContext);
                errorCode = headerLineResult.value;
                // The header underline width ends up in SpinField.Divisor, which DrawCalendarGrid
                // passes to the line drawing as control.Text.Version.
                Style.Layout.SpinField.Divisor = __ConversionFunctions.UDINT_TO_INT(headerLineWidth);
            }
            else
            {
                // Other children take every width from BackupSettings instead of reading the
                // style.
                Style.Layout.Hours.Increment = BackupSettings.Layout.Hours.Increment;
                Style.Layout.Seconds.Increment = BackupSettings.Layout.Seconds.Increment;
                Style.Layout.DayField.Increment = BackupSettings.Layout.DayField.Increment;
                Style.Layout.Minutes.Increment = BackupSettings.Layout.Minutes.Increment;
                Style.Layout.SpinField.Increment = BackupSettings.Layout.SpinField.Increment;
                Style.Layout.SpinField.Divisor = BackupSettings.Layout.SpinField.Divisor;
            }
        }
        /// <summary>
        /// Moves a nanosecond timestamp since 1970 by monthCount months and writes it back into
        /// timestamp; the return value stays false. Each step divides by 1e9, works on a DateTime
        /// and multiplies back, so the sub-second part is lost and a shifted value is a whole
        /// number of seconds. With monthCount 0 neither loop runs and the value is left untouched.
        /// </summary>
        public virtual bool ShiftTimestamp(Int16 monthCount, LongWrapper timestamp, IGlobalContext GlobalContext)
        {
            bool result = false;
            Int64 time;
            DateTime date;
            Int16 step;
            time = timestamp.value;
            if (monthCount < 0)
            {
                // Backward: step counts from -1 down to monthCount, so the body runs -monthCount
                // times.
                step = -1;
                while (!(step < monthCount))
                {
                    time /= 1000000000;
                    date = new DateTime(1970, 1, 1);
                    date = date.AddSeconds(time);
                    // Subtracting the day of the month lands on the last day of the previous month
                    // with the time of day kept, e.g. 2024-03-15 10:00 becomes 2024-02-29 10:00. A
                    // backward move therefore does not keep the original day.
                    date = date.AddDays(-date.Day);
                    time = (long)(date - new DateTime(1970, 1, 1)).TotalSeconds;
                    time *= 1000000000;
                    step--;
                }
            }
            else if (monthCount > 0)
            {
                // Forward: the body runs monthCount times, with one AddMonths(1) per step.
                // AddMonths clamps to the month's last day, and each step starts from the clamped
                // date, so 2024-01-31 plus 2 gives 2024-02-29 and then 2024-03-29, not 03-31.
                step = 1;
                while (!(step > monthCount))
                {
                    time /= 1000000000;
                    date = new DateTime(1970, 1, 1);
                    date = date.AddSeconds(time);
                    date = date.AddMonths(1);
                    time = (long)(date - new DateTime(1970, 1, 1)).TotalSeconds;
                    time *= 1000000000;
                    step++;
                }
            }
            timestamp.value = time;
            return result;
        }
        /// <summary>
        /// Paints the weekday header row at origin moved down by ColumnOffset, one cell per day
        /// using the cell state from BuildCellState(3), and then an optional horizontal line along
        /// its bottom. Returns false.
        /// </summary>
        public virtual bool DrawCalendarGrid(ShapePoint origin, IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;

            bool result = false;
            ShapePoint area = new ShapePoint(GlobalContext);
            ChildSlots slots = new ChildSlots(GlobalContext);
            ShapePoint cell = new ShapePoint(GlobalContext);
            __IecString dayName = new __IecString();
            Int16 day;
            DateTimeControl control = new DateTimeControl(GlobalContext);
            PointList line = new PointList(GlobalContext);
            cmpvisuhandler.VisuPoint[] linePoints;
            // A 256-entry point array filled with new points; only the first two are set, for the
            // underline.
            int[] dimensions = new int[1];
            dimensions[0] = 256;
            linePoints = __Predefined.__ArrayCopy.__CREATE_0(dimensions, GlobalContext);
            {
                int pointIndex = 0;
                for (; pointIndex < 256; pointIndex++)
                {
                    linePoints[pointIndex] = new cmpvisuhandler.VisuPoint(GlobalContext);
                }
            }
            Int16 lastWidth;
            bool drawn = false;
            area = (ShapePoint)origin.__getDeepCopy(GlobalContext);
            area.Extra1 = CellWidth;
            area.Extra2 = CellHeight;
            area.Y = (Int16)(origin.Y + ColumnOffset);
            lastWidth = CellWidth2;
            // The seventh column gets whatever is left of CellWidth2 after six CellWidth columns,
            // minus 2. For example, CellWidth2 300 and CellWidth 40 give 300 - 240 - 2 = 58.
            lastWidth = (Int16)(lastWidth - 6 * area.Extra1 - 2);
            control = BuildCellState(3, GlobalContext);
            cell.X = (Int16)(area.X + 1);
            cell.Y = area.Y;
            cell.Extra2 = area.Extra2;
            cell.Extra1 = area.Extra1;
            day = 1;
            // For days 1 to 7, each cell becomes a rectangle, is labelled with GetDayName(day) and
            // is drawn by ProcessCell. X advances by the current width, and after the sixth day
            // the width switches to lastWidth for the last cell.
            for (; !(day > 7);)
            {
                __GlobalContext.Visuelembase.ShapeToRectangle(cell, slots, GlobalContext);
                dayName.__MOVE(GetDayName(day, GlobalContext));
                ProcessCell(dayName.value, control, slots, __GlobalContext.Visuelembase.Commands.IsPaused, GlobalContext);
                cell.X += cell.Extra1;
                if (day == 6)
                {
                    cell.Extra1 = lastWidth;
                }
                day++;
            }
            // The underline starts at area.X + 1, two units above the header's bottom edge (area.Y
            // + CellHeight - 2), and runs CellWidth2 - 1 to the right.
            linePoints[0].X = (Int16)(area.X + 1);
            linePoints[0].Y = (Int16)(area.Y + area.Extra2 - 2);
            linePoints[1].X = (Int16)(linePoints[0].X + CellWidth2 - 1);
            linePoints[1].Y = linePoints[0].Y;
            // Both colours come from the low 32 bits of SpinField.Timestamp and the line width
            // from SpinField.Divisor; the two text values are zeroed.
            control.Animation.PrimaryColor = Style.Layout.SpinField.Timestamp & 4294967295;
            control.Animation.SecondaryColor = Style.Layout.SpinField.Timestamp & 4294967295;
            control.Text.Version = Style.Layout.SpinField.Divisor;
            control.Text.ValueA = 0;
            control.Text.ValueB = 0;
            line.Count = 2;
            line.Points = linePoints;
            // The line is drawn only when SpinField.IsWrapping is set, which ApplyStyle reads from
            // the HeaderDay ShowLine key.
            if (Style.Layout.SpinField.IsWrapping)
            {
                Data.GlobalData.ChartMath.DrawPolygonEdges(line, 1, control.Text, control.Animation, drawn, false, Data, Data.PaintBuffer, GlobalContext);
            }
            return result;
        }
        /// <summary>
        /// Returns the index of the cell before cellIndex, or -1 when there is none. With
        /// Calendar.Row 0, cells form blocks of 46 per month entry, and Hour and Day of each entry
        /// decide where the jumps inside a block land. With any other Row the predecessor is simply
        /// cellIndex - 1.
        /// </summary>
        public virtual Int16 ComputePreviousCell(Int16 cellIndex, IGlobalContext GlobalContext)
        {
            Int16 previous = 0;
            Int16 monthIndex;
            Int16 lastCell;
            if (Calendar.Row == 0)
            {
                if (CellCount == 1)
                {
                    monthIndex = 0;
                }
                else
                {
                    // When CellCount is 1, every index stays in block 0; otherwise the block is
                    // cellIndex / 46, e.g. 95 gives block 2.
                    monthIndex = (Int16)(cellIndex / 46);
                }
                // Only the very first cell has no predecessor here.
                if (cellIndex == 0 & monthIndex == 0)
                {
                    previous = -1;
                }
                else
                {
                    // Offsets 1, 2 and 3 of a block step back by one within that block.
                    if (0 < cellIndex % 46 & 4 > cellIndex % 46)
                    {
                        previous = (Int16)(cellIndex - 1);
                    }
                    else
                    {
                        if (0 == cellIndex % 46)
                        {
                            // The first cell of a later block goes back to offset 3 + Hour + Day
                            // of the previous entry. For example, previous Hour 2 and Day 31 give
                            // offset 36, so cellIndex 46 returns 36.
                            lastCell = (Int16)(3 + Calendar.Entries[monthIndex - 1].Hour + Calendar.Entries[monthIndex - 1].Day);
                            previous = (Int16)((monthIndex - 1) * 46 + lastCell);
                        }
                        else
                        {
                            // DayField.IsRepeating, set by ApplyStyle from the OtherMonth key,
                            // only changes block 0: there every remaining cell steps back by one
                            // and no jump is made.
                            if (Style.Layout.DayField.IsRepeating)
                            {
                                if (monthIndex == 0)
                                {
                                    previous = (Int16)(cellIndex - 1);
                                }
                                else
                                {
                                    // Offset 4 + Hour of this entry jumps back to offset 3 of the
                                    // same block, skipping the cells between. For example, block 1
                                    // with Hour 2 sends cellIndex 52 to 49; any other offset
                                    // returns cellIndex - 1.
                                    if (cellIndex % 46 == 3 + Calendar.Entries[monthIndex].Hour + 1)
                                    {
                                        previous = (Int16)(monthIndex * 46 + 3);
                                    }
                                    else
                                    {
                                        previous = (Int16)(cellIndex - 1);
                                    }
                                }
                            }
                            else
                            {
                                if (cellIndex % 46 == 3 + Calendar.Entries[monthIndex].Hour + 1)
                                {
                                    previous = (Int16)(monthIndex * 46 + 3);
                                }
                                else
                                {
                                    previous = (Int16)(cellIndex - 1);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without Row 0 there are no blocks: cell 0 has no predecessor and every other
                // cell returns cellIndex - 1.
                if (cellIndex == 0)
                {
                    previous = -1;
                }
                else
                {
                    previous = (Int16)(cellIndex - 1);
                }
            }
            return previous;
        }
        /// <summary>
        /// Returns the LevelOne constant (low 32 bits) for StatusNine and StatusSixteen events
        /// without further handling. Any other event goes to HandleNavigation with the state,
        /// position and touch index, and that result is also masked to 32 bits.
        /// </summary>
        public virtual Int64 ComputeHitMask(ClientData2 clientData, VisualElementState state, VisualElementState previousState, Int64 eventId, Int64 eventParam, Int16[] touchIds, IVisualElementIEC sourceElement, Int16 positionX, Int16 positionY, Int16 touchIndex, IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;

            Int64 result = 0;
            result = __GlobalContext.Visuelembase.Constants.LevelOne & 4294967295;
            if (eventId == __GlobalContext.Visuelembase.Constants.StatusNine)
            {
            }
            else if (eventId == __GlobalContext.Visuelembase.Constants.StatusSixteen)
            {
            }
            else
            {
                result = HandleNavigation(clientData, state, previousState, eventId, eventParam, positionX, positionY, touchIndex, GlobalContext) & 4294967295;
            }
            return result;
        }
        /// <summary>
        /// Stores the current UTC time as nanoseconds since 1970, the unit ShiftTimestamp works in.
        /// The cast truncates TotalSeconds, so the stored value is a whole number of seconds times
        /// 1e9.
        /// </summary>
        public virtual void SetNowTimestamp(LongWrapper timestamp, IGlobalContext GlobalContext)
        {
            Int64 now;
            DateTime epoch = new DateTime(1970, 1, 1);
            now = (long)(DateTime.UtcNow - epoch).TotalSeconds;
            now *= 1000000000;
            timestamp.value = now;
        }
        /// <summary>
        /// Fills the 6 rows by 7 columns of CellGrid with cell positions below the header row. X
        /// starts at Cells[0].X + 1 and advances by CellWidth; Y starts at Cells[0].Y + CellHeight
        /// + ColumnOffset and advances by CellHeight per row. For example, Cells[0] at (10, 20)
        /// with CellWidth 40, CellHeight 20 and ColumnOffset 30 gives row 0 at Y 70 with X 11, 51,
        /// 91 and so on, and row 1 at Y 90. Returns false.
        /// </summary>
        public virtual bool InitializeCellGrid(IGlobalContext GlobalContext)
        {
            bool result = false;
            ShapePoint cell = new ShapePoint(GlobalContext);
            Int16 width;
            Int16 height;
            Int16 row;
            Int16 column;
            Int16 lastWidth;
            width = CellWidth;
            height = CellHeight;
            cell.X = (Int16)(Cells[0].X + 1);
            cell.Y = (Int16)(Cells[0].Y + CellHeight + ColumnOffset);
            cell.Extra1 = width;
            cell.Extra2 = height;
            lastWidth = CellWidth2;
            lastWidth = (Int16)(lastWidth - 6 * cell.Extra1 - 2);
            row = 0;
            for (; !(row > 5);)
            {
                column = 0;
                for (; !(column > 6);)
                {
                    CellGrid[row][column].X = cell.X;
                    CellGrid[row][column].Y = cell.Y;
                    cell.X += width;
                    // As in DrawCalendarGrid, Extra1 switches to the remaining width after column
                    // 5 and is reset at each new row; only X and Y are written into CellGrid.
                    if (column == 5)
                    {
                        cell.Extra1 = lastWidth;
                    }
                    column++;
                }
                cell.X = (Int16)(Cells[0].X + 1);
                cell.Y += height;
                cell.Extra1 = width;
                row++;
            }
            return result;
        }
        /// <summary>
        /// Draws the month name of entry, then DoubleSpaceText, then its year, in a strip
        /// ColumnOffset high across origin's width. Returns false.
        /// </summary>
        public virtual bool DrawHeaderText(DateEntry entry, ShapePoint origin, IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;

            bool result = false;
            ShapePoint area = new ShapePoint(GlobalContext);
            ChildSlots slots = new ChildSlots(GlobalContext);
            __IecString text = new __IecString();
            __IecString wideText = new __IecString();
            __IecString yearText = new __IecString();
            char[] buffer;
            __IecString monthText = new __IecString();
            __IecString wideMonthText = new __IecString();
            bool drawn = false;
            area = (ShapePoint)origin.__getDeepCopy(GlobalContext);
            area.Extra2 = ColumnOffset;
            area.Extra1 = origin.Extra1;
            yearText.__MOVE(__ConversionFunctions.UINT_TO_STRING(entry.Year));
            // Commands.IsPaused chooses the wide-string path (WriteMonthName into a wide buffer,
            // AppendWString, STRING_TO_WSTRING) over the char path, and the same flag is passed to
            // DrawCharText.
            if (__GlobalContext.Visuelembase.Commands.IsPaused)
            {
                // buffer is the month text's own array, which WriteMonthName and the appends below
                // fill, so at draw time it holds the finished string.
                buffer = wideMonthText.value;
                WriteMonthName(entry.Month, true, wideMonthText.value, GlobalContext);
                wideText.__MOVE(__GlobalContext.DoubleSpaceText);
                __GlobalContext.Stringutils.AppendWString(wideText.value, wideMonthText.value, 40, GlobalContext);
                wideText.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(yearText));
                __GlobalContext.Stringutils.AppendWString(wideText.value, wideMonthText.value, 40, GlobalContext);
            }
            else
            {
                buffer = monthText.value;
                WriteMonthName(entry.Month, true, monthText.value, GlobalContext);
                text.__MOVE(__GlobalContext.DoubleSpaceText);
                // In each append the first argument is the piece being added and the second is the
                // month buffer, with 40 as the size argument, giving month, DoubleSpaceText and
                // year in that order.
                __GlobalContext.Stringutils.AppendChars(text.value, monthText.value, 40, GlobalContext);
                __GlobalContext.Stringutils.AppendChars(yearText.value, monthText.value, 40, GlobalContext);
            }
            __GlobalContext.Visuelembase.ShapeToRectangle(area, slots, GlobalContext);
            // The assembled text is drawn inside the strip's rectangle with Style.Element.Base and
            // the argument 5.
            Data.GlobalData.ChartMath.DrawCharText(slots, Style.Element.Base, buffer, __GlobalContext.Visuelembase.Commands.IsPaused, 5, drawn, Data, Data.PaintBuffer, GlobalContext);
            return result;
        }
        /// <summary>
        /// For one client, invalidates the element's screen area when the update counter has
        /// changed since that client's last pass. It also invalidates the client's earlier
        /// rectangle when that rectangle differs. Returns false.
        /// </summary>
        public override bool GetUpdateRects(Int16 clientId, IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;

            bool result = false;
            VisuElement2 clientElement = null;
            VisuRectangle rect = new VisuRectangle(GlobalContext);
            VisuRectangle clipRect = new VisuRectangle(GlobalContext);
            bool hasClip = false;
            Int64 counter = 0;
            // Returns early when the visual base reports that this client needs no update for the
            // current command counter.
            if (!__GlobalContext.Visuelembase.IsUpdateRequired(clientId, __GlobalContext.Visuelembase.Commands.Counter, GlobalContext))
            {
                return result;
            }
            counter = GetUpdateCounter(GlobalContext) & 4294967295;
            clientElement = Data.Info.Items[clientId];
            // The client's Flags hold the counter from its last invalidation, so a repeated call
            // with the same counter does nothing more.
            if (!(counter == clientElement.Flags))
            {
                // A clip rectangle is applied only when DrawElementHandle reports one.
                if (Data.GlobalData.ChartMath.DrawElementHandle(clipRect, GlobalContext))
                {
                    hasClip = true;
                }
                rect = __GlobalContext.Visuelembase.RegionToRect(Bounds, GlobalContext);
                __GlobalContext.Visuelembase.DeflateRect(rect, 0, 0, -1, -1, GlobalContext);
                VisuRectangle transformedRect = rect;
                Data.GlobalData.ChartMath.TransformRect(transformedRect, GlobalContext);
                if (hasClip)
                {
                    // Intersecting with the clip keeps the invalidated area inside the current
                    // clip.
                    rect = __GlobalContext.Visuelembase.IntersectRects(rect, clipRect, GlobalContext);
                }
                Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
                // Storing the counter marks this client as done for this counter value.
                clientElement.Flags = counter & 4294967295;
                // The old rectangle is compared before it is replaced; if it differs, it is
                // invalidated too, so the area the element left is repainted. A deep copy is
                // stored so later changes to rect do not reach the saved bounds.
                if (!(clientElement.Bounds == __GlobalContext.Visuelembase.Constants2.NullObject))
                {
                    VisuRectangle previousRect = clientElement.Bounds;
                    VisuRectangle currentRect = rect;
                    {
                        bool isEqual = __GlobalContext.Visuelembase.RectsEqual(previousRect, currentRect, GlobalContext);
                        if (!isEqual)
                        {
                            Data.GlobalData.Canvas.Invalidate(clientElement.Bounds, GlobalContext);
                        }
                    }
                    clientElement.Bounds = (VisuRectangle)rect.__getDeepCopy(GlobalContext);
                }
            }
            return result;
        }
        /// <summary>
        /// Draws a filled four-corner region between the state's stored top-left and bottom-right
        /// points, shrunk by inset on every side and clipped to the element's Bounds. Returns
        /// false.
        /// </summary>
        public virtual bool ProcessText(VisualElementState state, FilledColorScheme fillColors, ElementLook look, Int16 inset, Int16 touchIndex, Int64 flags, IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;

            // Deep copies keep the caller's colour and look objects unchanged by the drawing.
            fillColors = (FilledColorScheme)fillColors.__getDeepCopy(GlobalContext);
            look = (ElementLook)look.__getDeepCopy(GlobalContext);
            bool result = false;
            ChildSlots corners = new ChildSlots(GlobalContext);
            VisuRectangle clipRect = new VisuRectangle(GlobalContext);
            corners.Items[0] = (cmpvisuhandler.VisuPoint)state.TempStore.TopLeft.__getDeepCopy(GlobalContext);
            corners.Items[2] = (cmpvisuhandler.VisuPoint)state.TempStore.BottomRight.__getDeepCopy(GlobalContext);
            corners.Items[0] = Data.GlobalData.ChartMath.ResolveVisuHandle(corners.Items[0], GlobalContext);
            corners.Items[2] = Data.GlobalData.ChartMath.ResolveVisuHandle(corners.Items[2], GlobalContext);
            // The other two corners are built from the resolved pair: Items[1] is top-right and
            // Items[3] is bottom-left. For example, (10, 10) and (50, 30) give (50, 10) and (10,
            // 30).
            corners.Items[1].X = corners.Items[2].X;
            corners.Items[1].Y = corners.Items[0].Y;
            corners.Items[3].X = corners.Items[0].X;
            corners.Items[3].Y = corners.Items[2].Y;
            __GlobalContext.Visuelembase.DeflateRegion(corners, inset, inset, inset, inset, GlobalContext);
            clipRect = __GlobalContext.Visuelembase.RegionToRect(Bounds, GlobalContext);
            // OpenClip and CloseClip bracket the region drawing with the same rectangle.
            Data.GlobalData.ChartMath.OpenClip(clipRect, Data.PaintBuffer, GlobalContext);
            Data.GlobalData.ChartMath.DrawRegionEdges(corners, 0, look, fillColors, true, Data, Data.PaintBuffer, GlobalContext);
            Data.GlobalData.ChartMath.CloseClip(clipRect, Data.PaintBuffer, GlobalContext);
            return result;
        }
        /// <summary>
        /// Sets each month entry's Offset to where today falls, or -1 when the entry is for another
        /// month; nothing changes when TimeSource is the null object. Today comes from
        /// GetCurrentTicks, converted to a date and split into date values. Returns false.
        /// </summary>
        public virtual bool MarkTodayInCalendar(IGlobalContext GlobalContext)
        {
            __GlobalContext __GlobalContext = (__GlobalContext)GlobalContext;

            bool result = false;
            Int16 index = 0;
            SystemTimeDateValues today = new SystemTimeDateValues(GlobalContext);
            if (!((object)TimeSource == __GlobalContext.Visuelembase.Constants2.NullObject))
            {
                today = ToDateTimeValue(__ConversionFunctions.LWORD_TO_LDATE(GetCurrentTicks(GlobalContext)), GlobalContext);
                index = 0;
                for (; !(index > CellCount - 1);)
                {
                    // Entries 0 to CellCount - 1 are first reset to -1, so a mark left from an
                    // earlier month does not stay.
                    Calendar.Entries[index].Offset = -1;
                    if (Calendar.Entries[index].Year == today.Year)
                    {
                        if (Calendar.Entries[index].Month == today.Month)
                        {
                            // Offset is Hour plus today's day minus 1, so day 1 maps to Hour. For
                            // example, Hour 2 and day 15 give 16. Both Year and Month must match.
                            Calendar.Entries[index].Offset = (Int16)(Calendar.Entries[index].Hour + __ConversionFunctions.UINT_TO_INT(today.Day) - 1);
                        }
                    }
                    index++;
                }
            }
            return result;
        }
    }
}
