/*
 * Handles pointer input for a date picker element and paints its twelve-button grid. HandleInput
 * tests a mouse-down inside the element in a fixed order: left-arrow slots, then right-arrow
 * slots, then the cells or the separated part with its 4 x 3 buttons. The first test that matches
 * updates the shared Calendar state (Row, Column, Level, Elapsed, Selected, Focus) and returns at
 * once. Calendar.Row picks the layout: 0 tests CellCount cells, each with a 6 x 7 slot grid, while
 * 1 and 2 test a single arrow pair, a separated shape and the button grid. RenderGrid paints that
 * button grid from Bounds with the same HeaderOffset, BodyColumnStep and BodyRowStep stepping that
 * HandleInput uses for its hit tests. ShouldRedraw and HandleInput both do nothing unless the
 * Toggle flags are clear.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    using PELTELOR.ElreVia.ConvertedIECCode;
    
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
    
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;

    public partial class DateTimeElement4: global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IShortProvider {
        
        /// <summary>
        /// Paints one button: first the region edges from the control's Alignment, Text and
        /// Animation, then the characters in text over the same slots, both into Data.PaintBuffer.
        /// highlighted is passed as false to both calls, and result is returned unchanged as false;
        /// RenderGrid, the caller shown, ignores it.
        /// </summary>
        public virtual bool ProcessCell(char[] text, DateTimeControl control, ChildSlots slots, bool wideText, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            slots = ((ChildSlots)(slots.__getDeepCopy(GlobalContext)));
            bool result = false;
            bool highlighted = false;
            Data.GlobalData.ChartMath.DrawRegionEdges(slots, control.Alignment, control.Text, control.Animation, highlighted, this.Data, this.Data.PaintBuffer, GlobalContext);
            // The wideText flag is handed straight to DrawCharText; RenderGrid passes
            // Commands.IsPaused here, the same flag it used to pick which string buffer text
            // belongs to.
            Data.GlobalData.ChartMath.DrawCharText(slots, control.Base, text, wideText, ( 5 ), highlighted, this.Data, this.Data.PaintBuffer, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Returns true when the event was consumed. Every consuming branch calls EndInputHandling
        /// once, through the eventRaised guard. Mouse-down branches return straight after that
        /// call, so the first hit test that matches wins and later tests never see the point.
        /// </summary>
        public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent structEvent, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The context is cast to the concrete global container to reach the shared
            // Visuelembase, Visuelemsdatetime and Cmpvisuhandler helpers used throughout.
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            bool handled = false;
            short index = 0;
            cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
            short row = 0;
            short column = 0;
            ShapePoint shape = new ShapePoint(GlobalContext);
            ChildSlots slots = new ChildSlots(GlobalContext);
            short offsetX = 0;
            short offsetY = 0;
            bool lastColumn = false;
            bool lastRow = false;
            SystemTimeDateValues date = new SystemTimeDateValues(GlobalContext);
            long newValue = 0;
            cmpvisuhandler.VisuPoint buttonOrigin = new cmpvisuhandler.VisuPoint(GlobalContext);
            short buttonIndex = 0;
            short dateCode = 0;
            bool measured = false;
            int year = 0;
            // Records whether EndInputHandling has already run for this event, so that no later
            // branch calls it a second time.
            bool eventRaised = false;
            // (* make sure representative text size is measured *)
            measured = false;
            // Measuring is tried only while Calendar.IsDirty is false. Once
            // FinishMeasureRepresentativeCharacters reports success, IsDirty is set and later
            // events skip the call. A false result leaves IsDirty alone, so the next event tries
            // again.
            if ((!Calendar.IsDirty)) {
                measured = Measurer.FinishMeasureRepresentativeCharacters(GetDayValues(GlobalContext), ((VisuEvent)(structEvent)), GlobalContext);
            }
            if (measured) {
                Calendar.IsDirty = true;
            }
            // Everything below is gated: if Toggle.IsEnabled or Toggle.IsFocused is set, the
            // method returns false without calling BeginInputHandling or EndInputHandling.
            if ((( !Toggle.IsEnabled ) 
                        & ( !Toggle.IsFocused ))) {
                // Opens an input pass on Data; each branch that consumes the event closes it
                // through EndInputHandling with this element.
                globals.Visuelembase.BeginInputHandling(this.Data, GlobalContext);
                // (* --- release variables ---- *)
                HasHit = false;
                if ((((VisuEvent)(structEvent)).Source == globals.Cmpvisuhandler.EventKind.MouseDown)) {
                    // (* --- get the bounding box of platform/pc specific mouse coordinates of the event ---- *)
                    point = globals.Visuelembase.GetEventPoint(((VisuEvent)(structEvent)), GlobalContext);
                    // (* --- convert into logical system ---- *)
                    point = Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
                    // (* --- check for mouse hit ---- *)
                    if (globals.Visuelemsdatetime.IsPointInRect(point, this.Position, GlobalContext)) {
                        // (* --- check for mouse hit of digits  ---- *)
                        if ((Calendar.Row == 0)) {
                            index = 0;
                            for (; (index 
                                        <= (CellCount - 1)); index++) {
                                shape = this.GetSlotBounds(true, index, GlobalContext);
                                if (globals.Visuelemsdatetime.IsPointInRect(point, shape, GlobalContext)) {
                                    date = this.ToDateTimeValue(__ConversionFunctions.LWORD_TO_LDATE(Calendar.Elapsed), GlobalContext);
                                    // When the shown date is January 1970 the press is consumed:
                                    // handled is returned, but ShiftItems is not called and no
                                    // Calendar flag changes.
                                    if (((date.Year == 1970) 
                                                & (date.Month == 1))) {
                                        handled = true;
                                        // eventRaised is still false here, so EndInputHandling
                                        // receives handled (true) and runs; the || short-circuit
                                        // would skip it if an earlier step had already raised the
                                        // event.
                                        eventRaised = (eventRaised || globals.Visuelembase.EndInputHandling((handled & !eventRaised), ((VisuEvent)(structEvent)), this.Data, this, GlobalContext));
                                        return handled;
                                    }
                                    // The pressed flag stays set until the matching mouse-up
                                    // clears it. Selected = -1 drops any slot selection, and Focus
                                    // records the index of the arrow that was hit. ShiftItems gets
                                    // 1 here and -1 for the right arrow.
                                    Calendar.LeftArrowPressed = true;
                                    Calendar.Selected = -1;
                                    Calendar.Focus = __ConversionFunctions.INT_TO_SINT(index);
                                    ShiftItems(( 1 ), ( -1 ), GlobalContext);
                                    handled = true;
                                    eventRaised = (eventRaised || globals.Visuelembase.EndInputHandling((handled & !eventRaised), ((VisuEvent)(structEvent)), this.Data, this, GlobalContext));
                                    return handled;
                                }
                            }
                        }
                        else {
                            // (* --- there is only one digit for year/month/day separated mode ---- *)
                            shape = this.GetSlotBounds(true, 0, GlobalContext);
                            // Rows 1 and 2 have a single left arrow that changes Elapsed directly
                            // instead of shifting items. Row 1 calls AddDays(-1) only while the
                            // year is after 1970, and row 2 calls AddDays(-10) only from 1980 on.
                            // At the bound the press is still consumed, but the date is left
                            // unchanged.
                            if (globals.Visuelemsdatetime.IsPointInRect(point, shape, GlobalContext)) {
                                Calendar.LeftArrowPressed = true;
                                date = this.ToDateTimeValue(__ConversionFunctions.LWORD_TO_LDATE(Calendar.Elapsed), GlobalContext);
                                if ((Calendar.Row == 1)) {
                                    if ((date.Year > 1970)) {
                                        AddDays(( -1 ), date, GlobalContext);
                                        // DateToTimestamp packs the adjusted fields back into
                                        // Elapsed, the value every other branch and RenderGrid
                                        // read the shown date from.
                                        Calendar.Elapsed = globals.Visuelemsdatetime.DateToTimestamp(date, DisplayYear, GlobalContext);
                                    }
                                }
                                else {
                                    if ((Calendar.Row == 2)) {
                                        if ((date.Year >= 1980)) {
                                            AddDays(( -10 ), date, GlobalContext);
                                            Calendar.Elapsed = globals.Visuelemsdatetime.DateToTimestamp(date, DisplayYear, GlobalContext);
                                        }
                                    }
                                }
                                handled = true;
                                eventRaised = (eventRaised || globals.Visuelembase.EndInputHandling((handled & !eventRaised), ((VisuEvent)(structEvent)), this.Data, this, GlobalContext));
                                return handled;
                            }
                        }
                        // Right-arrow slots are tested only after every left-arrow slot missed.
                        if ((Calendar.Row == 0)) {
                            index = 0;
                            for (; (index 
                                        <= (CellCount - 1)); index++) {
                                shape = this.GetSlotBounds(false, index, GlobalContext);
                                if (globals.Visuelemsdatetime.IsPointInRect(point, shape, GlobalContext)) {
                                    date = this.ToDateTimeValue(__ConversionFunctions.LWORD_TO_LDATE(Calendar.Elapsed), GlobalContext);
                                    // Within DisplayYear a shift is refused when CellCount plus
                                    // the month exceeds 12. With CellCount 3, month 9 gives 12 and
                                    // the shift happens, while month 10 gives 13 and the press is
                                    // consumed unchanged.
                                    if (((date.Year == DisplayYear) 
                                                & ((CellCount + __ConversionFunctions.UINT_TO_INT(date.Month)) 
                                                > 12))) {
                                        handled = true;
                                        eventRaised = (eventRaised || globals.Visuelembase.EndInputHandling((handled & !eventRaised), ((VisuEvent)(structEvent)), this.Data, this, GlobalContext));
                                        return handled;
                                    }
                                    // Mirror of the left-arrow state above, with the right-arrow
                                    // flag set and ShiftItems called with -1 as its first
                                    // argument.
                                    Calendar.RightArrowPressed = true;
                                    Calendar.Selected = -1;
                                    Calendar.Focus = __ConversionFunctions.INT_TO_SINT(index);
                                    ShiftItems(( -1 ), ( -1 ), GlobalContext);
                                    handled = true;
                                    eventRaised = (eventRaised || globals.Visuelembase.EndInputHandling((handled & !eventRaised), ((VisuEvent)(structEvent)), this.Data, this, GlobalContext));
                                    return handled;
                                }
                            }
                        }
                        else {
                            // (* --- there is only one digit for year/month/day separated mode ---- *)
                            shape = this.GetSlotBounds(false, 0, GlobalContext);
                            if (globals.Visuelemsdatetime.IsPointInRect(point, shape, GlobalContext)) {
                                // Row 1 adds one day only while the year is below DisplayYear. Row
                                // 2 adds ten only while the year is below DisplayYear * 0.1 * 10,
                                // which is evaluated in double arithmetic before the compare. At
                                // either bound the press is still consumed.
                                Calendar.RightArrowPressed = true;
                                date = this.ToDateTimeValue(__ConversionFunctions.LWORD_TO_LDATE(Calendar.Elapsed), GlobalContext);
                                if ((Calendar.Row == 1)) {
                                    if ((date.Year < DisplayYear)) {
                                        AddDays(( 1 ), date, GlobalContext);
                                        Calendar.Elapsed = globals.Visuelemsdatetime.DateToTimestamp(date, DisplayYear, GlobalContext);
                                    }
                                }
                                else {
                                    if ((Calendar.Row == 2)) {
                                        if ((date.Year < (DisplayYear * 0.1 
                                                        * 10))) {
                                            AddDays(( 10 ), date, GlobalContext);
                                            Calendar.Elapsed = globals.Visuelemsdatetime.DateToTimestamp(date, DisplayYear, GlobalContext);
                                        }
                                    }
                                }
                                handled = true;
                                eventRaised = (eventRaised || globals.Visuelembase.EndInputHandling((handled & !eventRaised), ((VisuEvent)(structEvent)), this.Data, this, GlobalContext));
                                return handled;
                            }
                        }
                        // Cells are tested last, after both arrow passes missed.
                        if ((Calendar.Row == 0)) {
                            index = 0;
                            for (; (index 
                                        <= (CellCount - 1)); index++) {
                                // The copy of the cell rectangle gets ColumnOffset as its Extra2,
                                // giving a second shape that is tested first. A hit on the
                                // unmodified Cells[index], tested further below, is handled as a
                                // slot-grid hit instead.
                                shape = ((ShapePoint)(Cells[index].__getDeepCopy(GlobalContext)));
                                shape.Extra2 = ColumnOffset;
                                if (globals.Visuelemsdatetime.IsPointInRect(point, shape, GlobalContext)) {
                                    // Column 0 records that the next row was entered from the cell
                                    // grid, which row 2's buttons check when choosing where to
                                    // return. Level keeps the cell index for the month arithmetic
                                    // in both button grids.
                                    Calendar.Column = 0;
                                    Calendar.Level = index;
                                    // While IsHeld, HitTestCell picks the next Row from the exact
                                    // point; otherwise a hit here always switches to Row 1.
                                    if (Calendar.IsHeld) {
                                        Calendar.Row = this.HitTestCell(index, shape, point, GlobalContext);
                                    }
                                    else {
                                        Calendar.Row = 1;
                                    }
                                    date = this.ToDateTimeValue(__ConversionFunctions.LWORD_TO_LDATE(Calendar.Elapsed), GlobalContext);
                                    // The clicked cell's entry year replaces the year decoded from
                                    // Elapsed, keeping only its low 16 bits.
                                    date.Year = (Calendar.Entries[index].Year 
                                                & 65535);
                                    if ((Calendar.Row == 2)) {
                                        // Row 2 is refused when the entry year's decade lies past
                                        // DisplayYear's. The year is scaled by 0.1 and truncated
                                        // to an integer, while DisplayYear * 0.1 stays fractional.
                                        // With DisplayYear 2030 the limit is 203.0, so 2039 gives
                                        // 203 and passes, while 2040 gives 204 and resets Row to
                                        // 0.
                                        if ((__ConversionFunctions.DINT_TO_INT(((int)((date.Year * 0.1)))) > (DisplayYear * 0.1))) {
                                            Calendar.Row = 0;
                                            handled = true;
                                            eventRaised = (eventRaised || globals.Visuelembase.EndInputHandling((handled & !eventRaised), ((VisuEvent)(structEvent)), this.Data, this, GlobalContext));
                                            return handled;
                                        }
                                    }
                                    Calendar.Elapsed = globals.Visuelemsdatetime.DateToTimestamp(date, DisplayYear, GlobalContext);
                                    // HighlightCell gets 1 when entering Row 1 and 0 otherwise;
                                    // the separated handlers below pass 0 after the year-part
                                    // shape, 1 after a row 1 button and 2 after a row 2 button.
                                    if ((Calendar.Row == 1)) {
                                        HighlightCell(( 1 ), GlobalContext);
                                    }
                                    else {
                                        HighlightCell(( 0 ), GlobalContext);
                                    }
                                    handled = true;
                                    eventRaised = (eventRaised || globals.Visuelembase.EndInputHandling((handled & !eventRaised), ((VisuEvent)(structEvent)), this.Data, this, GlobalContext));
                                    return handled;
                                }
                                // A hit elsewhere in the full cell goes to its slot grid. offsetX
                                // and offsetY shift the shared CellGrid positions by the cell's
                                // distance from Bounds.Items[0], so one grid layout serves every
                                // cell.
                                if (globals.Visuelemsdatetime.IsPointInRect(point, this.Cells[index], GlobalContext)) {
                                    offsetX = ((short)(this.Cells[index].X 
                                                - this.Bounds.Items[0].X));
                                    offsetY = ((short)(this.Cells[index].Y 
                                                - this.Bounds.Items[0].Y));
                                    row = 0;
                                    // Slots are numbered n = row * 7 + column, from 0 to 41, and
                                    // the first slot containing the point ends the search.
                                    for (; (row <= 5); row++) {
                                        column = 0;
                                        for (; (column <= 6); column++) {
                                            lastColumn = false;
                                            lastRow = false;
                                            if ((column == 6)) {
                                                lastColumn = true;
                                            }
                                            if ((column == 2)) {
                                                lastRow = true;
                                            }
                                            this.SetCellBounds(slots, this.CellGrid[row][column], offsetX, offsetY, lastColumn, lastRow, GlobalContext);
                                            if (globals.Visuelembase.IsPointInRegion(point, slots, GlobalContext)) {
                                                // A slot selects only when n lies in [Hour, Hour +
                                                // Day - 1] of the cell's entry. With Hour 3 and Day
                                                // 30, slots 3 to 32 select, while slots 0 to 2 and
                                                // 33 to 41 fall outside.
                                                if (((((row * 7) 
                                                            + column) 
                                                            >= Calendar.Entries[index].Hour) 
                                                            & (((Calendar.Entries[index].Day + Calendar.Entries[index].Hour) - 1) 
                                                            >= ((row * 7) 
                                                            + column)))) {
                                                    // Only one entry holds a selection: the previously
                                                    // selected entry's Offset is reset to -1 before this
                                                    // entry's Offset takes the slot number n.
                                                    if ((Calendar.Selected 
                                                                != -1)) {
                                                        Calendar.Entries[Calendar.Selected].Offset = -1;
                                                    }
                                                    Calendar.Entries[index].Offset = ((short)(((row * 7) 
                                                                + column)));
                                                    Calendar.Selected = index;
                                                    HasHit = true;
                                                }
                                                else {
                                                    // Slots outside the range act only when the day
                                                    // field repeats; otherwise the tap is consumed
                                                    // without changing the selection.
                                                    if (this.Style.Layout.DayField.IsRepeating) {
                                                        //	 scrolling
                                                        if (((Calendar.Entries[index].Minute 
                                                                    != 0) 
                                                                    & (((row * 7) 
                                                                    + column) 
                                                                    < Calendar.Entries[index].Hour))) {
                                                            Calendar.Selected = index;
                                                            ShiftItems(( 1 ), ((short)(((Calendar.Entries[index].Minute 
                                                                        + ((row * 7) 
                                                                        + column)) 
                                                                        - Calendar.Entries[index].Hour))), GlobalContext);
                                                            HasHit = true;
                                                        }
                                                        // Past the range, with a nonzero Second, ShiftItems
                                                        // gets -1 and n - (Day + Hour). With Day 30, Hour 3
                                                        // and n 34, the second argument is 1.
                                                        if (((Calendar.Entries[index].Second 
                                                                    != 0) 
                                                                    & ((Calendar.Entries[index].Day 
                                                                    + Calendar.Entries[index].Hour - 1) 
                                                                    < ((row * 7) 
                                                                    + column)))) {
                                                            Calendar.Selected = index;
                                                            ShiftItems(( -1 ), ((short)((((row * 7) 
                                                                        + column) 
                                                                        - (Calendar.Entries[index].Day 
                                                                        + Calendar.Entries[index].Hour)))), GlobalContext);
                                                            HasHit = true;
                                                        }
                                                    }
                                                }
                                                //	 rise event
                                                if ((!(((object)(this.TimeSource)) == globals.Visuelembase.Constants2.NullObject))) {
                                                    date = this.GetSelectedDateInfo(GlobalContext);
                                                    newValue = globals.Visuelemsdatetime.DateToTimestamp(date, DisplayYear, GlobalContext);
                                                    this.CachedDate = __ConversionFunctions.LWORD_TO_LDATE(this.GetCurrentTicks(GlobalContext));
                                                    ApplyTime(newValue, GlobalContext);
                                                    Calendar.Total = __ConversionFunctions.LWORD_TO_LDATE(newValue);
                                                }
                                                // Any hit inside the slot grid is consumed, whether
                                                // or not a slot was selected.
                                                handled = true;
                                                eventRaised = (eventRaised || globals.Visuelembase.EndInputHandling((handled & !eventRaised), ((VisuEvent)(structEvent)), this.Data, this, GlobalContext));
                                                return handled;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else {
                            // Row 1 replaces the cells with the separated shape and a 4 x 3 button
                            // grid.
                            if ((Calendar.Row == 1)) {
                                //	 hit point is in separated year part ?
                                globals.Visuelemsdatetime.RectangleToShape(this.Bounds, shape, GlobalContext);
                                shape.Extra2 = HeaderOffset;
                                if (globals.Visuelemsdatetime.IsPointInRect(point, shape, GlobalContext)) {
                                    // Column 1 marks that row 2 was entered from row 1, so a row 2
                                    // button later returns to row 1 instead of row 0. While
                                    // IsHeld, the switch to Row 2 happens only if TryDrawCell
                                    // accepts the point, but the press is consumed either way.
                                    Calendar.Column = 1;
                                    if (Calendar.IsHeld) {
                                        if (this.TryDrawCell(point, GlobalContext)) {
                                            Calendar.Row = 2;
                                        }
                                    }
                                    else {
                                        Calendar.Row = 2;
                                    }
                                    HighlightCell(( 0 ), GlobalContext);
                                    handled = true;
                                    eventRaised = (eventRaised || globals.Visuelembase.EndInputHandling((handled & !eventRaised), ((VisuEvent)(structEvent)), this.Data, this, GlobalContext));
                                    return handled;
                                }
                                //	 bottom "plain button" for year
                                buttonOrigin = ((cmpvisuhandler.VisuPoint)(this.Bounds.Items[0].__getDeepCopy(GlobalContext)));
                                buttonOrigin.X = ((short)((buttonOrigin.X + 1)));
                                buttonOrigin.Y = ((short)((buttonOrigin.Y + HeaderOffset)));
                                column = 0;
                                // The outer variable named column counts the three button rows,
                                // and the inner row counts four buttons per row. buttonIndex = row
                                // + column * 4 + 1 therefore runs from 1 to 12 in the order
                                // RenderGrid writes month names 1 to 12; column 1 with row 2 gives
                                // 7.
                                for (; (column <= 2); column++) {
                                    row = 0;
                                    for (; (row <= 3); row++) {
                                        lastColumn = false;
                                        lastRow = false;
                                        if ((row == 3)) {
                                            lastColumn = true;
                                        }
                                        if ((column == 2)) {
                                            lastRow = true;
                                        }
                                        this.SetCellBounds(slots, buttonOrigin, 0, 0, lastColumn, lastRow, GlobalContext);
                                        if (globals.Visuelembase.IsPointInRegion(point, slots, GlobalContext)) {
                                            Calendar.Row = 0;
                                            Calendar.Column = 0;
                                            buttonIndex = ((short)(((row + (column * 4)) + 1)));
                                            date = this.ToDateTimeValue(__ConversionFunctions.LWORD_TO_LDATE(Calendar.Elapsed), GlobalContext);
                                            year = (date.Year 
                                                        & 65535);
                                            // AddMonths moves by buttonIndex - month - Level. From
                                            // month 3 with Level 0, button 7 adds 4 and reaches
                                            // month 7; with Level 1 it adds 3 and reaches month 6.
                                            AddMonths(((short)(((buttonIndex 
                                                            - __ConversionFunctions.UINT_TO_INT(date.Month)) 
                                                            - Calendar.Level))), date, GlobalContext);
                                            // year was read before AddMonths, so the clamp tests
                                            // the year shown before the move. In DisplayYear, when
                                            // CellCount - 1 + month exceeds 12, month is set to 12
                                            // - CellCount - 1. With CellCount 3 and month 11, 2 +
                                            // 11 = 13 triggers, and month becomes 8.
                                            if (((year == DisplayYear) 
                                                        & (((CellCount - 1) + __ConversionFunctions.UINT_TO_INT(date.Month)) 
                                                        > 12))) {
                                                date.Month = (__ConversionFunctions.INT_TO_UINT(((short)(((12 - CellCount) - 1)))) 
                                                            & 65535);
                                            }
                                            Calendar.Elapsed = globals.Visuelemsdatetime.DateToTimestamp(date, DisplayYear, GlobalContext);
                                            // On the return to Row 0 the cells are refilled from
                                            // the new Elapsed, and today's marker is placed again
                                            // before the highlight.
                                            this.AssignCellTimes(Calendar.Elapsed, GlobalContext);
                                            this.MarkTodayInCalendar(GlobalContext);
                                            HighlightCell(( 1 ), GlobalContext);
                                            handled = true;
                                            eventRaised = (eventRaised || globals.Visuelembase.EndInputHandling((handled & !eventRaised), ((VisuEvent)(structEvent)), this.Data, this, GlobalContext));
                                            return handled;
                                        }
                                        buttonOrigin.X = ((short)((buttonOrigin.X + BodyColumnStep)));
                                    }
                                    // At the end of each button row, X returns to the left edge
                                    // plus one and Y moves down by BodyRowStep.
                                    buttonOrigin.X = ((short)(this.Bounds.Items[0].X 
                                                + 1));
                                    buttonOrigin.Y = ((short)((buttonOrigin.Y + BodyRowStep)));
                                }
                            }
                            else {
                                // Row 2 uses the same 4 x 3 grid, but here buttonIndex = row +
                                // column * 4 - 1 runs from -1 to 10 and is applied through AddDays
                                // together with GetDateCode.
                                if ((Calendar.Row == 2)) {
                                    //	 bottom "plain button" for month
                                    buttonOrigin = ((cmpvisuhandler.VisuPoint)(this.Bounds.Items[0].__getDeepCopy(GlobalContext)));
                                    buttonOrigin.X = ((short)((buttonOrigin.X + 1)));
                                    buttonOrigin.Y = ((short)((buttonOrigin.Y + HeaderOffset)));
                                    column = 0;
                                    for (; (column <= 2); column++) {
                                        row = 0;
                                        for (; (row <= 3); row++) {
                                            lastColumn = false;
                                            lastRow = false;
                                            if ((row == 3)) {
                                                lastColumn = true;
                                            }
                                            if ((column == 2)) {
                                                lastRow = true;
                                            }
                                            this.SetCellBounds(slots, buttonOrigin, 0, 0, lastColumn, lastRow, GlobalContext);
                                            if (globals.Visuelembase.IsPointInRegion(point, slots, GlobalContext)) {
                                                // A row 2 button returns to where row 2 was entered
                                                // from: Column 0 (the cell grid) goes back to row 0,
                                                // and Column 1 (row 1's separated shape) goes back
                                                // to row 1.
                                                if ((Calendar.Column == 0)) {
                                                    Calendar.Row = 0;
                                                }
                                                else {
                                                    Calendar.Row = 1;
                                                }
                                                buttonIndex = ((short)(((row + (column * 4)) 
                                                                - 1)));
                                                date = this.ToDateTimeValue(__ConversionFunctions.LWORD_TO_LDATE(Calendar.Elapsed), GlobalContext);
                                                dateCode = this.GetDateCode(GlobalContext);
                                                // With more than one cell and a Level past the
                                                // first, buttonIndex drops by one when month + Level
                                                // exceeds 12. For example, month 11 with Level 2
                                                // gives 13.
                                                if (((CellCount > 1) 
                                                            & (Calendar.Level > 0))) {
                                                    if (((__ConversionFunctions.UINT_TO_INT(date.Month) + Calendar.Level) 
                                                                > 12)) {
                                                        buttonIndex = ((short)(buttonIndex - 1));
                                                    }
                                                }
                                                // The day count is dateCode + buttonIndex - Year,
                                                // with Year converted to an integer; the sum is cut
                                                // to a short before AddDays.
                                                AddDays(((short)(((dateCode + buttonIndex) 
                                                                - __ConversionFunctions.UINT_TO_INT(date.Year)))), date, GlobalContext);
                                                Calendar.Elapsed = globals.Visuelemsdatetime.DateToTimestamp(date, DisplayYear, GlobalContext);
                                                // Cells are refilled and today is re-marked only on
                                                // the return to row 0; a return to row 1 leaves them
                                                // untouched.
                                                if ((Calendar.Row == 0)) {
                                                    this.AssignCellTimes(Calendar.Elapsed, GlobalContext);
                                                    this.MarkTodayInCalendar(GlobalContext);
                                                }
                                                HighlightCell(( 2 ), GlobalContext);
                                                handled = true;
                                                eventRaised = (eventRaised || globals.Visuelembase.EndInputHandling((handled & !eventRaised), ((VisuEvent)(structEvent)), this.Data, this, GlobalContext));
                                                return handled;
                                            }
                                            buttonOrigin.X = ((short)((buttonOrigin.X + BodyColumnStep)));
                                        }
                                        buttonOrigin.X = ((short)(this.Bounds.Items[0].X 
                                                    + 1));
                                        buttonOrigin.Y = ((short)((buttonOrigin.Y + BodyRowStep)));
                                    }
                                    // Reached only when no button matched. In row 2 a press
                                    // anywhere inside the element is still consumed, unlike rows 0
                                    // and 1, where a miss leaves handled false.
                                    handled = true;
                                    eventRaised = (eventRaised || globals.Visuelembase.EndInputHandling((handled & !eventRaised), ((VisuEvent)(structEvent)), this.Data, this, GlobalContext));
                                }
                            }
                        }
                    }
                }
                else {
                    // Mouse-up always clears both arrow flags and Focus, even outside the element,
                    // so the pressed state never outlives the release. The event is reported as
                    // handled only when it falls inside Position.
                    if ((((VisuEvent)(structEvent)).Source == globals.Cmpvisuhandler.EventKind.MouseUp)) {
                        Calendar.LeftArrowPressed = false;
                        Calendar.RightArrowPressed = false;
                        Calendar.Focus = -1;
                        point = globals.Visuelembase.GetEventPoint(((VisuEvent)(structEvent)), GlobalContext);
                        point = Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
                        if (globals.Visuelemsdatetime.IsPointInRect(point, this.Position, GlobalContext)) {
                            handled = true;
                            eventRaised = (eventRaised || globals.Visuelembase.EndInputHandling((handled & !eventRaised), ((VisuEvent)(structEvent)), this.Data, this, GlobalContext));
                        }
                    }
                    else {
                        // Mouse-move only updates hover feedback. InputData.Scale becomes 2, with
                        // IsDirty set, while a held pointer is over a target that HitTestCell or
                        // TryDrawCell accepts; any other move inside the element sets Scale to 1.
                        if ((((VisuEvent)(structEvent)).Source == globals.Cmpvisuhandler.EventKind.MouseMove)) {
                            point = globals.Visuelembase.GetEventPoint(((VisuEvent)(structEvent)), GlobalContext);
                            point = Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext);
                            if (globals.Visuelemsdatetime.IsPointInRect(point, this.Position, GlobalContext)) {
                                if ((Calendar.Row == 0)) {
                                    index = 0;
                                    for (; (index 
                                                <= (CellCount - 1)); index++) {
                                        shape = ((ShapePoint)(Cells[index].__getDeepCopy(GlobalContext)));
                                        shape.Extra2 = ColumnOffset;
                                        if (globals.Visuelemsdatetime.IsPointInRect(point, shape, GlobalContext)) {
                                            if (Calendar.IsHeld) {
                                                // A nonzero HitTestCell result here matches the case
                                                // in which a held mouse-down would move Row away
                                                // from 0.
                                                if ((this.HitTestCell(index, shape, point, GlobalContext) 
                                                            != 0)) {
                                                    this.Data.InputData.Scale = 2;
                                                    this.Data.InputData.IsDirty = true;
                                                    handled = true;
                                                    eventRaised = (eventRaised || globals.Visuelembase.EndInputHandling((handled & !eventRaised), ((VisuEvent)(structEvent)), this.Data, this, GlobalContext));
                                                    return handled;
                                                }
                                            }
                                        }
                                    }
                                }
                                else {
                                    if ((Calendar.Row == 1)) {
                                        //	 hit point is in separated year part ?
                                        globals.Visuelemsdatetime.RectangleToShape(this.Bounds, shape, GlobalContext);
                                        shape.Extra2 = HeaderOffset;
                                        if (globals.Visuelemsdatetime.IsPointInRect(point, shape, GlobalContext)) {
                                            if (Calendar.IsHeld) {
                                                // This branch does not return; handled is now true,
                                                // so the Scale reset below is skipped.
                                                if (this.TryDrawCell(point, GlobalContext)) {
                                                    this.Data.InputData.Scale = 2;
                                                    this.Data.InputData.IsDirty = true;
                                                    handled = true;
                                                    eventRaised = (eventRaised || globals.Visuelembase.EndInputHandling((handled & !eventRaised), ((VisuEvent)(structEvent)), this.Data, this, GlobalContext));
                                                }
                                            }
                                        }
                                    }
                                }
                                // A move inside the element that hit no target resets Scale to 1
                                // without setting IsDirty.
                                if ((!handled)) {
                                    this.Data.InputData.Scale = 1;
                                }
                            }
                        }
                    }
                }
            }
            return handled;
        }
        
        /// <summary>
        /// Returns false whenever Toggle.IsEnabled or Toggle.IsFocused is set. Otherwise it returns
        /// true when input is the null object or LastIndex is negative. In the remaining case it
        /// asks input for element info at LastIndex and redraws unless the answer equals Fg.ali.
        /// </summary>
        public virtual bool ShouldRedraw(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            bool redraw = false;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase input = default(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase);
            if ((( !Toggle.IsEnabled ) 
                        & ( !Toggle.IsFocused ))) {
                if ((!((((object)(input)) == globals.Visuelembase.Constants2.NullObject)) 
                            && (this.LastIndex >= 0))) {
                    redraw = (!((input.GetElementInfo(this.Data, this, this.LastIndex, GlobalContext) == globals.Visuinputs.Fg.ali)));
                }
                else {
                    redraw = true;
                }
            }
            return redraw;
        }
        
        /// <summary>
        /// Paints the separated button grid as three rows of four, writing month names 1 to 12 in
        /// order. It returns result unchanged as false.
        /// </summary>
        public virtual bool RenderGrid(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            bool result = false;
            short column = 0;
            short row = 0;
            short month = 0;
            DateTimeControl control = new DateTimeControl(GlobalContext);
            SystemTimeDateValues date = new SystemTimeDateValues(GlobalContext);
            ChildSlots slots = new ChildSlots(GlobalContext);
            bool lastColumn = false;
            bool lastRow = false;
            cmpvisuhandler.VisuPoint origin = new cmpvisuhandler.VisuPoint(GlobalContext);
            char[] text;
            __IecString narrowText = new __IecString();
            __IecString wideText = new __IecString();
            bool isCurrentYear = false;
            ChildSlots currentSlots = new ChildSlots(GlobalContext);
            short currentMonth = 0;
            // State 0 is used for every ordinary button; state 5 is built after the loop, and only
            // for the current month.
            control = this.BuildCellState(( 0 ), GlobalContext);
            // The origin starts one unit right of Bounds.Items[0] and HeaderOffset + 1 below it,
            // then steps like HandleInput's button tests.
            origin = ((cmpvisuhandler.VisuPoint)(this.Bounds.Items[0].__getDeepCopy(GlobalContext)));
            origin.X = ((short)((origin.X + 1)));
            origin.Y = ((short)(((origin.Y + HeaderOffset) 
                            + 1)));
            date = this.ToDateTimeValue(__ConversionFunctions.LWORD_TO_LDATE(Calendar.Elapsed), GlobalContext);
            // If DateValue's year equals the year decoded from Elapsed, its month is remembered so
            // that month's button can be painted last.
            if ((DateValue.Year == date.Year)) {
                currentMonth = __ConversionFunctions.UINT_TO_INT(DateValue.Month);
                isCurrentYear = true;
            }
            // Commands.IsPaused chooses which string's buffer receives the month names and is also
            // passed as ProcessCell's wideText flag, so the buffer and the drawing mode come from
            // the same value.
            if (globals.Visuelembase.Commands.IsPaused) {
                text = wideText.value;
            }
            else {
                text = narrowText.value;
            }
            month = 1;
            row = 0;
            for (; (row <= 2); row++) {
                column = 0;
                for (; (column <= 3); column++) {
                    lastColumn = false;
                    lastRow = false;
                    if ((column == 3)) {
                        lastColumn = true;
                    }
                    if ((row == 2)) {
                        lastRow = true;
                    }
                    // WriteMonthName overwrites the shared text array for each button before that
                    // button is drawn.
                    this.WriteMonthName(__ConversionFunctions.INT_TO_UINT(month), false, text, GlobalContext);
                    this.SetCellBounds(slots, origin, 0, 0, lastColumn, lastRow, GlobalContext);
                    // The current month's slots are saved instead of drawn, so that month is
                    // painted once, after all the others, with its own cell state.
                    if ((isCurrentYear & (currentMonth == month))) {
                        currentSlots = ((ChildSlots)(slots.__getDeepCopy(GlobalContext)));
                    }
                    else {
                        ProcessCell(text, control, slots, globals.Visuelembase.Commands.IsPaused, GlobalContext);
                    }
                    origin.X = ((short)((origin.X + BodyColumnStep)));
                    month = ((short)((month + 1)));
                }
                // Each button row restarts one unit right of the left edge and moves down by
                // BodyRowStep.
                origin.X = ((short)(this.Bounds.Items[0].X + 1));
                origin.Y = ((short)((origin.Y + BodyRowStep)));
            }
            if (isCurrentYear) {
                control = this.BuildCellState(( 5 ), GlobalContext);
                // The saved cell is drawn only if the captured slots' second item has a positive
                // X. Its name is written again because text now holds the name of month 12, the
                // last one written in the loop.
                if ((currentSlots.Items[1].X > 0)) {
                    this.WriteMonthName(__ConversionFunctions.INT_TO_UINT(currentMonth), false, text, GlobalContext);
                    ProcessCell(text, control, currentSlots, globals.Visuelembase.Commands.IsPaused, GlobalContext);
                }
            }
            return result;
        }
    }
}
