/*
 * Lays out and maintains a grid of up to twelve calendar cells inside Position, and maps
 * navigation positions and draws according to Calendar.Row. ComputeGridMetrics derives the counts
 * and sizes. FillCellGrid turns them into the Cells rectangles. AssignCellTimes and ShiftItems
 * fill Calendar.Entries from successive ShiftTimestamp steps, marking the current day or a
 * selected offset through yur and Calendar.Selected. RenderCells, GetSlotBounds and
 * ResolveNavigationIndex read the metrics, Cells and Entries, so InitializeLayout has to run
 * before them. Calendar.Row picks the mode: 0 gives one block of 46 positions per cell, while 1
 * and 2 use the whole Bounds area.
 */
using System;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using _3S.ElreVia.IntegratedVisu.__Generated.systimertc;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
public partial class DateTimeElement4 : _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, _3S.ElreVia.VisuGenerated.IVisualElementIEC, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler , _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IShortProvider
{
    /// <summary>
    /// Centres a text run of three Calendar.Buffer widths inside area and returns the box of its
    /// first part. Each width is offset by the X of ChartMath.re(Bounds) item 0, passed through
    /// ChartMath.sy, and then has Bounds.Items[0].X subtracted. For example, area.Extra1 = 100 and
    /// a converted total of 60 leave 40 spare, so indent = 20 and the returned cell starts 20 to
    /// the right of area.X.
    /// </summary>
    public virtual _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint GetCellBounds(short slotIndex,_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint area, IGlobalContext GlobalContext)
    {
        area = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)area.__getDeepCopy(GlobalContext);
        
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint result = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
        short width = 0;
        short indent = 0;
        short space = 0;
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint cell = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        short monthIndex = 0;
        VisuPoint point = new VisuPoint(GlobalContext);
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots scaled = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        
        // tlo is used minus one as an index into Calendar.Buffer, so it must be at least 1 for the
        // slot.
        monthIndex = __ConversionFunctions.UINT_TO_INT(Calendar.Entries[slotIndex].tlo);
        monthIndex -= 1;
        // The total is the sum of the Buffer entries at monthIndex, HighlightRow and LeadingSlot.
        // It is only used to compute the centring indent.
        width = (short)(Calendar.Buffer[monthIndex] + Calendar.Buffer[HighlightRow] + Calendar.Buffer[LeadingSlot]);
        scaled = ChartMath.re(Bounds,GlobalContext);
        point.X = (short)((width + scaled.Items[0].X));
        point = ChartMath.sy(point,GlobalContext);
        point.X = (short)((point.X - Bounds.Items[0].X));
        width = point.X;
        // When the converted run is as wide as area or wider, space is zero or negative and indent
        // stays 0, so the run starts at the left edge.
        space = (short)((area.Extra1 - width));
        if (space > 0)
        {
            indent = (short)((space / 2));
        }
        else
        {
            indent = 0;
        }
        cell = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)area.__getDeepCopy(GlobalContext);
        point.X = (short)((Calendar.Buffer[monthIndex] + scaled.Items[0].X));
        point = ChartMath.sy(point,GlobalContext);
        // The width is clipped to area.Extra1, so the box never extends past the right edge of
        // area.
        cell.Extra1 = System.Math.Min((short)((point.X - Bounds.Items[0].X)),area.Extra1);
        cell.X = (short)((cell.X + indent));
        result = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)cell.__getDeepCopy(GlobalContext);
        return result;
    }
    /// <summary>
    /// Always returns 1; the local scale variable has no other effect.
    /// </summary>
    public virtual short GetDefaultScale(IGlobalContext GlobalContext)
    {
        short result = 0;
        short scale = 0;
        
        scale = 1;
        result = scale;
        return result;
    }
    /// <summary>
    /// Returns the box for a navigation button. In mode 0 it is a ColumnOffset-high, CellWidth-wide
    /// box in cell slotIndex. In the other modes it is a HeaderOffset square in Position. leading
    /// picks the left end and otherwise the right end.
    /// </summary>
    public virtual _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint GetSlotBounds(bool leading,short slotIndex, IGlobalContext GlobalContext)
    {
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint result = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
        if (Calendar.Row == 0)
        {
            result.Extra2 = ColumnOffset;
            result.Extra1 = CellWidth;
            if (leading)
            {
                result.X = Cells[slotIndex].X;
                result.Y = Cells[slotIndex].Y;
            }
            else
            {
                // Right-aligns the box inside the cell by adding the gap between the full cell
                // width CellWidth2 and the button width CellWidth.
                result.X = (short)((Cells[slotIndex].X + ((CellWidth2 - CellWidth))));
                result.Y = Cells[slotIndex].Y;
            }
        }
        else
        {
            result.Extra2 = HeaderOffset;
            result.Extra1 = HeaderOffset;
            if (leading)
            {
                result.X = Position.X;
                result.Y = Position.Y;
            }
            else
            {
                // With Position.X = 10, Position.Extra1 = 200 and HeaderOffset = 24, the square
                // starts at X = 186 and ends at the right edge.
                result.X = (short)((Position.X + ((Position.Extra1 - result.Extra1))));
                result.Y = Position.Y;
            }
        }
        return result;
    }
    /// <summary>
    /// Order matters. FillCellGrid reads ColumnCount, RowCount, CellWidth2 and CellHeight2, which
    /// ComputeGridMetrics sets first.
    /// </summary>
    public virtual void InitializeLayout(IGlobalContext GlobalContext)
    {
        this.ComputeGridMetrics(GlobalContext);
        this.FillCellGrid(GlobalContext);
        this.InitializeCellGrid(GlobalContext);
    }
    /// <summary>
    /// Maps a position to the position reached by moving one step down, or returns -1 when no move
    /// exists. In mode 0 each cell owns 46 consecutive positions, so position / 46 is the slot and
    /// position % 46 is the place inside it. Modes 1 and 2 use fixed tables, and any other Row
    /// value gives -1.
    /// </summary>
    public virtual short ResolveNavigationIndex(short position, IGlobalContext GlobalContext)
    {
        short result = 0;
        short slot = 0;
        bool jumpToNextRow = false;
        bool inTrailingRow = false;
        bool pastLastDay = false;
        short column = 0;
        short firstWeekday = 0;
        bool done = false;
        
        result = -1;
        if (Calendar.Row == 0)
        {
            if (CellCount == 1)
            {
                slot = 0;
            }
            else
            {
                // With a single cell every position belongs to slot 0, whatever its value.
                slot = (short)((position / 46));
            }
            // Positions 39 to 45 within the slot form its last row, so moving down from them
            // leaves the cell.
            if (39 == position % 46 | 40 == position % 46 | 41 == position % 46 | 42 == position % 46 | 43 == position % 46 | 44 == position % 46 | 45 == position % 46)
            {
                inTrailingRow = true;
            }
            // Because & binds tighter than |, this reads as "yts is off, or the slot's yuq is 0".
            // Then any place whose value plus 7 exceeds 3 + awj + cve also leaves the cell.
            if (!Style.Layout.ytq.yts | ((Style.Layout.ytq.yts)) & Calendar.Entries[slot].yuq == 0)
            {
                column = (short)((3 + Calendar.Entries[slot].awj + Calendar.Entries[slot].cve));
                if (position % 46 + 7 > column)
                {
                    pastLastDay = true;
                }
            }
            if (inTrailingRow | pastLastDay)
            {
                if (CellCount == 1)
                {
                    result = -1;
                    return result; 
                }
                // The slot directly below lies ColumnCount slots further on. If it would be past
                // CellCount there is nowhere to go and -1 is returned. For example, with 12 cells
                // in 4 columns, slot 8 gives 8 + 1 + 4 = 13 > 12.
                if (slot + 1 + ColumnCount > CellCount)
                {
                    result = -1;
                    return result;
                }
                jumpToNextRow = true;
            }
            if (jumpToNextRow)
            {
                // Folds the place into a 0..6 column of its seven-wide row, then maps it to one of
                // the four top positions 0 to 3 of the slot below. For example, place 40 in slot 1
                // with 4 columns gives (40 - 4) % 7 = 1 and result 46 * 5 = 230. Places below 4
                // give a negative remainder, match no branch and leave -1.
                column = (short)((position % 46));
                column -= 4;
                column %= 7;
                if (0 == column | 1 == column)
                {
                    result = (short)((46 * (slot + ColumnCount)));
                    return result;
                }
                else if (2 == column | 3 == column)
                {
                    result = (short)((46 * (slot + ColumnCount) + 1));
                    return result;
                }
                else if (4 == column)
                {
                    result = (short)((46 * (slot + ColumnCount) + 2));
                    return result;
                }
                else if (5 == column | 6 == column)
                {
                    result = (short)((46 * (slot + ColumnCount) + 3));
                    return result;
                }
            }
            else
            {
                column = (short)((position % 46));
                if (0 <= column & column < 4)
                {
                    // firstWeekday decides whether a top position lands in the first seven-wide
                    // row or the one after it. It is forced to 0 when yts is on and the slot's yup
                    // is non-zero.
                    if (((Style.Layout.ytq.yts)) & !(Calendar.Entries[slot].yup == 0))
                    {
                        firstWeekday = 0;
                    }
                    else
                    {
                        firstWeekday = Calendar.Entries[slot].awj;
                    }
                    // Top positions 0, 1, 2 and 3 move to places 4, 6, 8 and 10. Seven more is
                    // added when firstWeekday is above 0, 2 and 4 respectively.
                    if (column == 0)
                    {
                        if (firstWeekday == 0)
                        {
                            result = (short)((position + 4));
                        }
                        else
                        {
                            result = (short)((position + 4 + 7));
                        }
                    }
                    else if (column == 1)
                    {
                        if (!(firstWeekday > 2))
                        {
                            result = (short)((position + 5));
                        }
                        else
                        {
                            result = (short)((position + 5 + 7));
                        }
                    }
                    else if (column == 2)
                    {
                        if (!(firstWeekday > 4))
                        {
                            result = (short)((position + 6));
                        }
                        else
                        {
                            result = (short)((position + 6 + 7));
                        }
                    }
                    else if (column == 3)
                    {
                        result = (short)((position + 7));
                    }
                }
                else
                {
                    // Any other place inside the cell moves exactly one seven-wide row down. For
                    // example, place 10 becomes 17.
                    result = (short)((position + 7));
                }
            }
        }
        else if (Calendar.Row == 1)
        {
            // In mode 1, positions 11 to 14 have nothing below them. Positions 0, 1 and 2 go to 3,
            // 4 and 6, and everything else moves down by 4, so 5 becomes 9.
            if (10 < position & 15 > position)
            {
                result = -1;
            }
            else if (0 <= position & position < 3)
            {
                if (0 == position)
                {
                    result = 3;
                }
                else if (1 == position)
                {
                    result = 4;
                }
                else if (2 == position)
                {
                    result = 6;
                }
            }
            else
            {
                result = (short)((position + 4));
            }
        }
        else if (Calendar.Row == 2)
        {
            // Mode 2 follows the same pattern with a blocked range of 10 to 13 and only two top
            // positions, 0 going to 2 and 1 going to 5.
            if (9 < position & 14 > position)
            {
                result = -1;
            }
            else if (0 <= position & position < 2)
            {
                if (0 == position)
                {
                    result = 2;
                }
                else if (1 == position)
                {
                    result = 5;
                }
            }
            else
            {
                result = (short)((position + 4));
            }
        }
        return result;
    }
    /// <summary>
    /// Moves the whole entry window one step. direction -1 moves entries toward index 0 and refills
    /// the last one. direction 1 moves them toward the end and refills entry 0. Any other value
    /// only shifts Calendar.Elapsed. The returned value is always false.
    /// </summary>
    public virtual bool ShiftItems(short direction,short selectedOffset, IGlobalContext GlobalContext)
    {
        __GlobalContext context = ((__GlobalContext)GlobalContext);
        bool result = false;
        short index = 0;
        long ticks = 0;
        SystemTimeDateValues today = new SystemTimeDateValues(GlobalContext);
        // ShiftTimestamp writes through the wrapper, so its value has to be copied back into
        // Calendar.Elapsed.
        LongWrapper elapsedRef = new LongWrapper(Calendar.Elapsed);
        this.ShiftTimestamp((short)(-direction), elapsedRef,GlobalContext);
        Calendar.Elapsed = elapsedRef.value;
        // A current date is only read when TimeSource is a different object from
        // context.Visuelembase.E.yd. Otherwise today keeps its initial values and is never
        // compared.
        if (!((object)TimeSource == context.Visuelembase.E.yd))
        {
            today = this.ToDateTimeValue(__ConversionFunctions.LWORD_TO_LDATE(GetCurrentTicks(GlobalContext)),GlobalContext);
        }
      
        if (direction == -1)
        {
            // Copies each entry from its right-hand neighbour. tlo and tlp keep only their low 16
            // bits. yur is cleared except when no selectedOffset is given, in which case a set yur
            // travels with its entry and Calendar.Selected follows it.
            index = 0;
            while (index <= CellCount - 2)
            {
                Calendar.Entries[index].awj = Calendar.Entries[index+1].awj;
                Calendar.Entries[index].cve = Calendar.Entries[index+1].cve;
                Calendar.Entries[index].tlo = Calendar.Entries[index+1].tlo & 65535;
                Calendar.Entries[index].tlp = Calendar.Entries[index+1].tlp & 65535;
                Calendar.Entries[index].yur = -1;
                if (!((Calendar.Entries[index+1].yur == -1)) & selectedOffset == -1)
                {
                    Calendar.Entries[index].yur = Calendar.Entries[index+1].yur;
                    Calendar.Selected = index;
                }
                Calendar.Entries[index].yup = 0;
                Calendar.Entries[index].yuq = 0;
                index++;
            }
            // After either shift only the last entry has yuq = 1; every other entry ends with 0.
            Calendar.Entries[this.CellCount-1].yuq = 1;
            Calendar.Entries[this.CellCount-1].yur = -1;
            Calendar.Entries[this.CellCount-1].yup = 0;
            // The new last entry is filled for Calendar.Elapsed advanced by CellCount - 1 steps,
            // so the window stays contiguous from entry 0 onward.
            ticks = Calendar.Elapsed;
            LongWrapper ticksRef = new LongWrapper(ticks);
            this.ShiftTimestamp((short)((CellCount - 1)), ticksRef,GlobalContext);
            ticks = ticksRef.value;
            FillCalendar((short)((CellCount - 1)),ticks,GlobalContext);
            // With yts on, an awj of 0 for the first entry is replaced by 7.
            Calendar.Entries[0].yup = GetDayOfMonth(Calendar.Elapsed,GlobalContext);
            if (Style.Layout.ytq.yts)
            {
                if (Calendar.Entries[0].awj == 0)
                {
                    Calendar.Entries[0].awj = 7;
                }
            }
            if (!((object)TimeSource == context.Visuelembase.E.yd))
            {
                if (Calendar.Entries[this.CellCount-1].tlp == today.Year)
                {
                    if (Calendar.Entries[this.CellCount-1].tlo == today.Month)
                    {
                        // If the refilled entry matches today's year and month, yur is set to awj
                        // + day - 1 and the method returns before any selectedOffset is applied.
                        // For example, awj = 3 and day 15 give 17.
                        Calendar.Entries[this.CellCount - 1].yur = (short)((Calendar.Entries[this.CellCount-1].awj + __ConversionFunctions.UINT_TO_INT(today.Day) - 1));
                        Calendar.Selected = (short)(this.CellCount - 1);
                        return result;
                    }
                }
            }
            // Otherwise a given offset is applied to the entry Calendar.Selected already points
            // at, measured from that entry's awj.
            if (!((Calendar.Selected == -1)) & !((selectedOffset == -1)))
            {
                Calendar.Entries[Calendar.Selected].yur = (short)((Calendar.Entries[Calendar.Selected].awj + selectedOffset));
            }
        }
        else
        {
            if (direction == 1)
            {
                // Walks from the end down so each entry is copied before it is overwritten; rules
                // for tlo, tlp, yur and Selected match the other direction.
                index = (short)(CellCount - 1);
                while (index >= 1)
                {
                    Calendar.Entries[index].awj = Calendar.Entries[index-1].awj;
                    Calendar.Entries[index].cve = Calendar.Entries[index-1].cve;
                    Calendar.Entries[index].tlo = Calendar.Entries[index-1].tlo & 65535;
                    Calendar.Entries[index].tlp = Calendar.Entries[index-1].tlp & 65535;
                    Calendar.Entries[index].yur = -1;
                    if (!((Calendar.Entries[index-1].yur == -1)) & selectedOffset == -1)
                    {
                        Calendar.Entries[index].yur = Calendar.Entries[index-1].yur;
                        Calendar.Selected = index;
                    }
                    Calendar.Entries[index].yup = 0;
                    Calendar.Entries[index].yuq = 0;
                    index--;
                }
                // The vacated entry 0 takes the already shifted Calendar.Elapsed directly, with no
                // extra steps.
                Calendar.Entries[0].yup = GetDayOfMonth(Calendar.Elapsed,GlobalContext);
                Calendar.Entries[0].yuq = 0;
                Calendar.Entries[0].yur = -1;
                FillCalendar(0,Calendar.Elapsed,GlobalContext);
                if (Style.Layout.ytq.yts)
                {
                    if (Calendar.Entries[0].awj == 0)
                    {
                        Calendar.Entries[0].awj = 7;
                    }
                }
                // Entry 0 is checked against today here, because it is the only refilled entry.
                Calendar.Entries[CellCount - 1].yuq = 1;
                if (!((object)TimeSource == context.Visuelembase.E.yd))
                {
                    if (Calendar.Entries[0].tlp == today.Year)
                    {
                        if (Calendar.Entries[0].tlo == today.Month)
                        {
                            Calendar.Entries[0].yur = (short)((Calendar.Entries[0].awj + __ConversionFunctions.UINT_TO_INT(today.Day) - 1));
                            Calendar.Selected = 0;
                            return result;
                        }
                    }
                }
                if (!((Calendar.Selected == -1)) & !((selectedOffset == -1)))
                {
                    Calendar.Entries[Calendar.Selected].yur = (short)((Calendar.Entries[Calendar.Selected].awj + selectedOffset));
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Draws an element's background in two bands. The top band is ColumnOffset high for a cell, or
    /// HeaderOffset for the whole Bounds area. The body is everything below it. Each band is drawn
    /// only when its style flag or the KeyCode rule allows it.
    /// </summary>
    public virtual void ArrangeElement(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint area,bool useBounds, IGlobalContext GlobalContext)
    {
        __GlobalContext context = ((__GlobalContext)GlobalContext);
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint rect = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues times = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues(GlobalContext);
        bool blink = false;
        bool shadow = false;
       
        // area is read only when useBounds is false; with useBounds true the rectangle comes from
        // zdm applied to Bounds.
        if (!useBounds)
        {
            rect = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)area.__getDeepCopy(GlobalContext);
            rect.Extra2 = ColumnOffset;
            rect.Extra1 = area.Extra1;
        }
        else
        {
            context.Visuelemsdatetime.zdm(Bounds,rect,GlobalContext);
            rect.Extra2 = HeaderOffset;
        }
        
        look.ValueB = 0;
        look.ValueA = 0;
        
        if (Style.Element.ysy.yta)
        {
            context.Visuelembase.Hj(rect,slots,GlobalContext);
            
            // Both tick values are masked to their low 32 bits. CurrentTicks is set to the largest
            // 32-bit value.
            times.StartTicks = Style.Element.ysy.agp & 4294967295L;
            times.CurrentTicks = 4294967295L;
            // Only KeyCode 10 enables blinking and supplies a duration.
            if (KeyCode == 10)
            {
                blink = true;
                times.DurationTicks = Style.Element.ysy.qv & 4294967295L;
            }
            context.Visuelembase.Ct.aqe.amx(slots,false,true,blink,true,Data,times,false,GlobalContext);
        }
        // Moves rect below the top band and gives it the remaining height. For example, area.Y =
        // 0, area.Extra2 = 100 and ColumnOffset = 15 give a body at Y = 15 that is 86 high.
        if (!useBounds)
        {
            rect.Y = (short)((rect.Y + rect.Extra2));
            rect.Extra2 = (short)((area.Extra2 - ColumnOffset + 1));
        }
        else
        {
            rect.Y = (short)((rect.Y + rect.Extra2));
            rect.Extra2 = (short)((Bounds.Items[2].Y - Bounds.Items[1].Y - HeaderOffset + 1));
        }
        
        if (Style.Layout.yua.yta)
        {
            context.Visuelembase.Hj(rect,slots,GlobalContext);
            
            colors.SecondaryColor = Style.Layout.yua.agp & 4294967295L;
            colors.PrimaryColor = Style.Layout.yua.qv & 4294967295L;
            ChartMath.qj(slots,0,look,colors,shadow,Data,Data.cb,GlobalContext);
            
        }
        else
        {
            // Without the body style flag, a filled body is still drawn with a fixed colour and
            // look.ValueA = 1 for KeyCodes 0 to 7, provided yua.ytb is 0.
            if ((0 == KeyCode | 1 == KeyCode | 2 == KeyCode | 3 == KeyCode | 4 == KeyCode | 5 == KeyCode | 6 == KeyCode | 7 == KeyCode) & Style.Layout.yua.ytb == 0)
            {
                context.Visuelembase.Hj(rect,slots,GlobalContext);
                
                look.ValueA = 1;
                colors.PrimaryColor = 4291611852L;
                ChartMath.qj(slots,0,look,colors,shadow,Data,Data.cb,GlobalContext);
            }
            
        }
    }
    /// <summary>
    /// Derives every layout size from GridSize and Position and stores it in fields that the other
    /// methods read. The returned value is always false.
    /// </summary>
    public virtual bool ComputeGridMetrics(IGlobalContext GlobalContext)
    {
        bool result = false;
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint cell = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
        short step = 0;
      
        
        // A zero GridSize value keeps the previous column or row count. Both counts must end up
        // non-zero, because they are used as divisors below.
        if (GridSize.Maximum > 0)
        {
            ColumnCount = __ConversionFunctions.UINT_TO_INT(GridSize.Maximum);
        }
        if (GridSize.Minimum > 0)
        {
            RowCount = __ConversionFunctions.UINT_TO_INT(GridSize.Minimum);
        }
        // Grids of more than 12 cells are replaced by 4 columns and 3 rows, which is the limit the
        // Calendar.Entries and Cells indexing relies on.
        CellCount = (short)((ColumnCount * RowCount));
        if (CellCount > 12)
        {
            CellCount = 12;
            ColumnCount = 4;
            RowCount = 3;
        }
        
        // Integer division gives each cell the truncated share of Position's width and height, and
        // any remainder is left unused at the right and bottom.
        cell.Extra1 = (short)((Position.Extra1 / ColumnCount));
        if (cell.Extra1 * ColumnCount > Position.Extra1)
        {
            cell.Extra1 = __ConversionFunctions.DINT_TO_INT(Position.Extra1 / ColumnCount);
        }
        cell.Extra2 = (short)((Position.Extra2 / RowCount));
        if (cell.Extra2 * RowCount > Position.Extra2)
        {
            cell.Extra2 = __ConversionFunctions.DINT_TO_INT(Position.Extra2 / RowCount);
        }
        CellHeight2 = cell.Extra2;
        CellWidth2 = cell.Extra1;
        
        // The integer division happens before the 1.25 scale. For example, CellHeight2 = 100 gives
        // 100 / 8 = 12 and ColumnOffset = 15. The rest, 85, is split into seven rows, giving
        // CellHeight = 12.
        ColumnOffset = __ConversionFunctions.REAL_TO_INT((float)((CellHeight2 / 8 * 1.25f)));
        step = (short)(((CellHeight2 - ColumnOffset) / 7));
        if (step * 7 > CellHeight2 - ColumnOffset)
        {
            step -= 1;
        }
        CellHeight = step;
      
        // Two units are reserved before splitting the cell width into seven columns. For example,
        // CellWidth2 = 150 gives CellWidth = 21.
        step = (short)(((CellWidth2 - 2) / 7));
        if (step * 7 > CellWidth2 - 2)
        {
            step -= 1;
        }
        CellWidth = step;
      
        // Same pattern for the whole area. For example, Position.Extra2 = 300 gives HeaderOffset =
        // 60 * 1.2 = 72 and BodyRowStep = 226 / 3 = 75.
        HeaderOffset = __ConversionFunctions.REAL_TO_INT((float)((Position.Extra2 / 5 * 1.2f)));
        step = (short)(((Position.Extra2 - HeaderOffset - 2) / 3));
        if (step * 3 > Position.Extra2 - HeaderOffset - 2)
        {
            step -= 1;
        }
        BodyRowStep = step;
    
        // The width is split into four columns after reserving 2 units. For example, 600 gives
        // 149.
        BodyColumnStep = (short)(((Position.Extra1 - 2) / 4));
      
        return result;
    }
    /// <summary>
    /// Companion to GetCellBounds that uses the same centring indent. It returns the box of the
    /// LeadingSlot part, right-aligned so it ends indent units before the right edge of area.
    /// </summary>
    public virtual _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint GetTrailingCellBounds(short slotIndex,_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint area, IGlobalContext GlobalContext)
    {
        area = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)area.__getDeepCopy(GlobalContext);
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint result = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
        short width = 0;
        short indent = 0;
        short space = 0;
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint cell = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        short monthIndex = 0;
        VisuPoint point = new VisuPoint(GlobalContext);
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots scaled = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
        
        monthIndex = __ConversionFunctions.UINT_TO_INT(Calendar.Entries[slotIndex].tlo);
        monthIndex -= 1;
        width = (short)((Calendar.Buffer[monthIndex] + Calendar.Buffer[HighlightRow] + Calendar.Buffer[LeadingSlot]));
     
        scaled = ChartMath.re(Bounds,GlobalContext);
        point.X = (short)((width + scaled.Items[0].X));
        point = ChartMath.sy(point,GlobalContext);
        point.X = (short)((point.X - Bounds.Items[0].X));
        width = point.X;
        space = (short)((area.Extra1 - width));
        if (space > 0)
        {
            indent = (short)((space / 2));
        }
        else
        {
            indent = 0;
        }
        cell = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)area.__getDeepCopy(GlobalContext);
        point.X = (short)((Calendar.Buffer[LeadingSlot] + scaled.Items[0].X));
        point = ChartMath.sy(point,GlobalContext);
        cell.Extra1 = (short)((point.X - Bounds.Items[0].X));
        // For example, area.X = 0, area.Extra1 = 100, indent = 20 and a part width of 15 give X =
        // 65. The box ends at 80, mirroring the 20-unit start of the GetCellBounds box.
        cell.X = (short)((cell.X + area.Extra1 - indent - cell.Extra1));
        result = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)cell.__getDeepCopy(GlobalContext);
        return result;
    }
    /// <summary>
    /// Reads TimeSource as an LWORD tick count and scales it when the value's type code is 18.
    /// </summary>
    public virtual long GetCurrentTicks(IGlobalContext GlobalContext)
    {
        __GlobalContext context = ((__GlobalContext)GlobalContext);
        long result = 0;
        short typeCode = 0;
        long ticks = 0;
        
        
        // When Ct.zl is false the type is not queried and code 18 is assumed, so the value is
        // always scaled.
        if (context.Visuelembase.Ct.zl)
        {
            typeCode = TimeSource.ResolveType(GlobalContext);
        }
        else
        {
            typeCode = 18;
        }
        ticks = __ConversionFunctions.DATE_TO_LWORD(this.TimeSource.GetValue(GlobalContext));
        
        // For example, a read value of 5 becomes 5,000,000,000. Other type codes pass through
        // unchanged.
        if (typeCode == 18)
         {
             ticks = ticks * 1000000000;
         }
        result = ticks;
        return result;
    }
    /// <summary>
    /// Fills Cells in row-major order, so cell (row, column) sits at index row * ColumnCount +
    /// column. For example, with 4 columns, row 1 and column 2 is index 6, at Position.X + 2 *
    /// CellWidth2 and Position.Y + CellHeight2.
    /// </summary>
    public virtual bool FillCellGrid(IGlobalContext GlobalContext)
    {
        bool result = false;
     
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint cell = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
        
        short row = 0;
        short column = 0;
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint cursor = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
       
        cell.X = Position.X;
        cell.Y = Position.Y;
        cell.Extra2 = CellHeight2;
        cell.Extra1 = CellWidth2;
        cursor = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)cell.__getDeepCopy(GlobalContext);
        row = 0;
        while (row <= RowCount - 1)
        {
            column = 0;
            while (column <= ColumnCount - 1)
            {
                Cells[row * ColumnCount + column] = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)cursor.__getDeepCopy(GlobalContext);
                cursor.X = (short)((cursor.X + cell.Extra1));
                column++;
            }
            // X goes back to the left edge at the start of each row, while Y advances by one cell
            // height.
            cursor.X = cell.X;
            cursor.Y = (short)((cursor.Y + cell.Extra2));
            row++;
        }
        return result;
    }
    /// <summary>
    /// Fills Calendar.Entries in the same row-major order as Cells, starting at startTime and
    /// advancing one ShiftTimestamp step per entry. Every yur is cleared, and the final entry is
    /// marked with yuq = 1.
    /// </summary>
    public virtual bool AssignCellTimes(long startTime, IGlobalContext GlobalContext)
    {
        bool result = false;
        short row = 0;
        short column = 0;
        long ticks = 0;
        ticks = startTime;
        row = 0;
        while (row <= RowCount - 1)
        {
            column = 0;
            while (column <= ColumnCount - 1)
            {
                FillCalendar((short)(row * ColumnCount + column),ticks,GlobalContext);
                Calendar.Entries[(int)(row * ColumnCount + column)].yur = -1;
                if (row == 0 & column == 0)
                {
                    Calendar.Entries[0].yup = GetDayOfMonth(ticks,GlobalContext);
                    // & binds tighter than |, so the 0-to-7 replacement of awj applies to any
                    // multi-cell grid, but to a single cell only when yts is on.
                    if (CellCount > 1 | CellCount == 1 & Style.Layout.ytq.yts)
                    {
                        if (Calendar.Entries[0].awj == 0)
                        {
                            Calendar.Entries[0].awj = 7;
                        }
                    }
                }
                LongWrapper ticksRef = new LongWrapper(ticks);
                this.ShiftTimestamp(1,ticksRef,GlobalContext);
                ticks = ticksRef.value;
                column++;
            }
            row++;
        }
        // After both loops row equals RowCount and column equals ColumnCount, so this index is
        // CellCount - 1. For example, with 3 rows and 4 columns it is 2 * 4 + 3 = 11.
        Calendar.Entries[(int)((row - 1) * ColumnCount + (column - 1))].yuq = 1;
        return result;
    }
    /// <summary>
    /// Draws according to Calendar.Row. Mode 0 runs the full drawing sequence for each cell. Modes
    /// 1 and 2 draw once over Bounds with their own grid and text. Any other value draws nothing,
    /// and the returned value is always false.
    /// </summary>
    public virtual bool RenderCells(IGlobalContext GlobalContext)
    {
        bool result = false;
        short index = 0;
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint rect = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
        _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
     
        if (Calendar.Row == 0)
        {
            index = 0;
            while (index <= CellCount - 1)
            {
                // For each cell, the background comes first, then the cell's content, header, grid
                // and navigation buttons. DrawNavButtons receives the cell index.
                ArrangeElement(Cells[index],false,GlobalContext);
                DrawCalendar(Calendar.Entries[index],Cells[index],GlobalContext);
                DrawHeaderText(Calendar.Entries[index],Cells[index],GlobalContext);
                DrawCalendarGrid(Cells[index],GlobalContext);
                DrawNavButtons((short)(index), GlobalContext);
                index++;
            }
        }
        else if (Calendar.Row == 1)
        {
            // The new rect has no effect here, because ArrangeElement with useBounds true takes
            // its area from Bounds.
            ArrangeElement(rect,true,GlobalContext);
            RenderGrid(GlobalContext);
            DrawCurrentDate(GlobalContext);
            DrawNavButtons(0, GlobalContext);
        }
        else if (Calendar.Row == 2)
        {
            ArrangeElement(rect,true,GlobalContext);
            BuildCalendarGrid(GlobalContext);
            DrawTimeText(GlobalContext);
            DrawNavButtons(0, GlobalContext);
        }
        return result;
    }
}
}
