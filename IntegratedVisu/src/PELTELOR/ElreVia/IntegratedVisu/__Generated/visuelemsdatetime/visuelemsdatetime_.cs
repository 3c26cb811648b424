/*
 * Lays out, refreshes and handles input for a date/time display element whose format string is
 * split into literal text cells and value field cells. SplitText turns the format into Cells and
 * Column, RefreshText spreads those cells across the element's width into ChildElements, and
 * RefreshContent calls both when the translated format changes, loads the variable's value into
 * State.TimerState, Year and Month, and re-reads it when the displayed value drifts from it.
 * HandleInput routes measure-result, keyboard and mouse events; a measure result sets Depth, which
 * RefreshText uses as its width per weight unit while Commands.IsRunning. Bits Bit0, Bit3 and Bit5
 * of State.Index carry progress from one call to the next. ElementState bundles the element's
 * sub-objects and deep-copies them field by field.
 */
using System;
using System.CodeDom.Compiler;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
    using STRING = System.String;
    
    
    public partial class DateTimeElement6 : PositionedVisualElement , IVisibilityHandler , IElementLayoutHandler , IDialogLayoutHandler , IModelProvider , IShortProvider , IElementLayout , IReadyState {
        
        /// <summary>
        /// Returns whether the event was consumed. Checks run in a fixed order and each branch
        /// returns: first the InputHandler delegate, then measure results, then keyboard and mouse
        /// events. Keyboard and mouse events are considered only while Toggle is neither enabled
        /// nor focused; otherwise the method falls through and returns false.
        /// </summary>
        public override bool HandleInput(IVisuStructEvent visuEvent, IGlobalContext GlobalContext) {
            __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
            bool handled = default(bool);
            Offsets offsets = new Offsets(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint origin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint corner = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            bool modifier = default(bool);
            handled = false;
            // HandleOpen runs before any routing, so it happens for every event, including those
            // the InputHandler delegate consumes.
            this.HandleOpen(GlobalContext);
            // When an InputHandler is attached and the event comes from InputSource, the delegate
            // alone decides the result, and none of the element's own key or mouse handling runs.
            if (((this.InputHandler != ctx.Visuelembase.Constants2.NullObject) 
                        && (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Source == ctx.Visuelembase.Constants2.InputSource))) {
                handled = InputHandler.DispatchMouseEvent(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)), this.Data, this, this.LastIndex, GlobalContext);
                return handled;
            }
            // A measure result is handled even while Toggle is enabled or focused, because this
            // check comes before the Toggle test further down.
            if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Source == ctx.Cmpvisuhandler.EventKind.MeasureResult)) {
                // FormatResult identifies the pending measurement. On success it is reset to -1 so
                // the same result is not applied twice, and offsets receives the measured extent.
                if (ctx.Visuelembase.TryGetMeasureResult(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)), this.FormatResult, offsets, GlobalContext)) {
                    this.FormatResult = -1;
                    this.IsEnabled4 = false;
                    // origin stays at its default coordinates and is resolved the same way as the
                    // measured corner, so the difference below is taken in one coordinate space.
                    // For example, origin resolving to X 4 and corner to X 16 gives Depth 12.
                    origin = this.Data.GlobalData.ChartMath.ResolveVisuHandle(origin, GlobalContext);
                    corner.X = offsets.X;
                    corner.Y = offsets.Y;
                    corner = this.Data.GlobalData.ChartMath.ResolveVisuHandle(corner, GlobalContext);
                    // Depth becomes the measured width per weight unit. RefreshText returns early
                    // while Commands.IsRunning and Depth is 0, so a layout that waited for this
                    // measurement is redone on the next line.
                    this.Depth = ((short)((corner.X - origin.X)));
                    this.RefreshText(this.State.Format, GlobalContext);
                }
                // The footer gets the same event whenever the drop-down is visible, even when TryGetMeasureResult
                // returned false.
                if (this.Style.Dropdown.IsVisible) {
                    this.Host.Footer.HandleInput(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)), GlobalContext);
                }
                return handled;
            }
            // Non-short-circuit & evaluates both Toggle flags; the keyboard and mouse branches
            // below run only when both are false.
            if (((!(Toggle.IsEnabled) 
                        & !(Toggle.IsFocused)))) {
                // CurrentValue is refreshed before every key or mouse event. INT_TO_UINT followed
                // by & 65535 keeps only the low 16 bits, so the stored value lies in 0..65535.
                CurrentValue = ((int)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(this.GetCurrentValue(GlobalContext)) 
                                & 65535)));
                // modifier is read here but used only by HitTest on mouse-down.
                modifier = this.Data.GlobalData.eyl;
                if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Source == ctx.Cmpvisuhandler.EventKind.akm)) {
                    // Keyboard events of this kind are ignored until an item is selected;
                    // SelectedItem -1 means none, and RefreshContent sets it back to -1 when the
                    // element gains focus.
                    if ((this.State.SelectedItem != -1)) {
                        // Flags 38 and 40 map to Increment and ApplyKeyAction. Only when the
                        // action reports success is Bit0 cleared in State.Index, which lets
                        // RefreshContent resume its value reload and write-back checks.
                        if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Flags == 38L)) {
                            handled = this.Increment(GlobalContext);
                            if (handled) {
                                // Clearing Bit0 and then masking with 255 keeps State.Index within
                                // its low byte.
                                this.State.Index = ((short)((((short)((this.State.Index 
                                                        & ~ctx.Visuelemsdatetime.DateTimeMasks.Bit0))) 
                                            & 255)));
                            }
                        }
                        else {
                            if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Flags == 40L)) {
                                handled = this.ApplyKeyAction(GlobalContext);
                                if (handled) {
                                    this.State.Index = ((short)((((short)((this.State.Index 
                                                            & ~ctx.Visuelemsdatetime.DateTimeMasks.Bit0))) 
                                                & 255)));
                                }
                            }
                            else {
                                // Flags 37, 39 and 9 reach HandleKeyInput only when this element
                                // or its owner is active and Bit0 is already set. Otherwise
                                // handled stays false and the event is reported as unconsumed.
                                if (((this.IsActiveOwner(GlobalContext) | this.IsOwnerActive(GlobalContext)) 
                                            & (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Flags == 37L | (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Flags == 39L | ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Flags == 9L)))) {
                                    if (((this.State.Index & ctx.Visuelemsdatetime.DateTimeMasks.Bit0) 
                                                != 0)) {
                                        handled = this.HandleKeyInput(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Flags, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Sequence, GlobalContext);
                                    }
                                }
                            }
                        }
                    }
                    return handled;
                }
                else {
                    // For this event kind, nothing happens unless this element or its owner is
                    // active, and the method then returns false.
                    if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Source == ctx.Cmpvisuhandler.EventKind.awh)) {
                        if ((this.IsActiveOwner(GlobalContext) | this.IsOwnerActive(GlobalContext))) {
                            // Flags 13 with Bit0 clear releases focus and reports the event as
                            // unconsumed, so the surrounding code may pass it on.
                            if (((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Flags == 13L) 
                                        & ((this.State.Index & ctx.Visuelemsdatetime.DateTimeMasks.Bit0) 
                                        == 0))) {
                                handled = false;
                                this.ReleaseFocus(GlobalContext);
                                return handled;
                            }
                            else {
                                // The navigation codes also release focus when Bit0 is clear. With
                                // Bit0 set they fall through and are fed to HandleKeyInput below.
                                if((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Flags == 37L | 
                                      ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Flags == 39L | 
                                      ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Flags == 9L) 
                                      & (this.State.Index & ctx.Visuelemsdatetime.DateTimeMasks.Bit0) == 0)
                                {
                                    handled = false;
                                    this.ReleaseFocus(GlobalContext);
                                    return handled;
                                }
                            }
                            // SetActive2(true) runs before HandleKeyInput, so the key is processed
                            // with the element already marked active.
                            this.SetActive2(true, GlobalContext);
                            handled = this.HandleKeyInput(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Flags, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Sequence, GlobalContext);
                        }
                        return handled;
                    }
                    else {
                        if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Source == ctx.Cmpvisuhandler.EventKind.MouseDown)) {
                            // HitTest decides whether the press landed on the element. Its result
                            // goes to EndInputHandling together with the event, and that result is
                            // also what this method returns.
                            handled = this.HitTest(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)), modifier, GlobalContext);
                            ctx.Visuelembase.EndInputHandling(handled, ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)), this.Data, this, GlobalContext);
                        }
                        else {
                            if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(visuEvent)).Source == ctx.Cmpvisuhandler.EventKind.MouseUp)) {
                                // On mouse-up, IsDirty works as a one-shot flag: the first release
                                // after it was set reports handled and clears it; later releases
                                // report false.
                                if (this.State.IsDirty) {
                                    handled = true;
                                    this.State.IsDirty = false;
                                }
                            }
                        }
                        return handled;
                    }
                }
            }
            return handled;
        }
        
        /// <summary>
        /// Returns false whenever Toggle is enabled or focused; only when both are false does the
        /// element compute a redraw request.
        /// </summary>
        public virtual bool ShouldRedraw(IGlobalContext GlobalContext) {
            __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
            bool redraw = default(bool);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase input = null;
            if (((!(Toggle.IsEnabled) & !(Toggle.IsFocused)))) {
                if ((!(((object)(input)) == ctx.Visuelembase.Constants2.NullObject) 
                            & (this.LastIndex >= 0))) {
                    redraw = !(input.GetElementInfo(this.Data, this, this.LastIndex, GlobalContext) == ctx.Visuinputs.Fg.ali);
                }
                else {
                    redraw = true;
                }
            }
            return redraw;
        }
        
        /// <summary>
        /// Spreads the cells built by SplitText horizontally across Position.Extra1, writing one
        /// rectangle per cell into ChildElements. Each cell's share is proportional to its
        /// Alignment weight, and the last cell is stretched to the right edge. It is called after
        /// SplitText and after any change to Depth, the drop-down, or the separators.
        /// </summary>
        public virtual void RefreshText(__IecString format, IGlobalContext GlobalContext) {
            __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
            // Works on the copy returned by __getDeepCopy, so assignments to format inside the
            // method do not reach the caller's variable.
            format = format.__getDeepCopy();
            // Local Variables
            short index = default(short);
            short width = default(short);
            short totalWidth = default(short);
            short unitWidth = default(short);
            short extra = default(short);
            short remainder = default(short);
            short weightSum = default(short);
            short weightTotal = default(short);
            ShapePoint bounds = new ShapePoint(GlobalContext);
            short lastCell = default(short);
            short headerHeight = default(short);
            // Code
            if ((__IecString.__LEN(format) == 0)) {
                return;
            }
            if (((this.DataSource.status & 1) 
                        != 0)) {
                return;
            }
            if ((ctx.Visuelembase.Commands.IsRunning 
                        & (this.Depth == 0))) {
                return;
            }
            // With the drop-down shown, headerHeight is the vertical distance between
            // Geometry.Items[0] and Items[2]. It is taken away from the usable width, leaving a
            // square-ish slot at the right end for the drop-down column.
            if ((this.Style.Dropdown.IsVisible == false)) {
                headerHeight = 0;
            }
            else {
                headerHeight = ((short)(System.Math.Abs(this.Geometry.Items[2].Y - this.Geometry.Items[0].Y)));
            }
            // SplitText adds one extra column when the drop-down is visible, so the last text cell
            // is Column-2 in that case and Column-1 otherwise.
            if ((this.Style.Dropdown.IsVisible != false)) {
                lastCell = ((short)((this.Column - 2)));
            }
            else {
                lastCell = ((short)((this.Column - 1)));
            }
            // Outside the runtime, the unit width is derived from the element's width; at runtime
            // it is the measured Depth. For example, width 200, no header, and weights 2, 1, 2
            // give weightSum 5 and unitWidth 40.
            if ((ctx.Visuelembase.Commands.IsRunning == false)) {
                index = 0;
                for (; (index <= lastCell); index = ((short)((index + 1)))) {
                    weightSum = ((short)((weightSum + this.Cells[index].Alignment)));
                }
                unitWidth = ((short)(((this.Position.Extra1 - headerHeight) 
                                / weightSum)));
            }
            else {
                unitWidth = this.Depth;
            }
            index = 0;
            // This pass sums the widths the cells would take at unitWidth, so the leftover space
            // can be shared out.
            for (; (index <= lastCell); index = ((short)((index + 1)))) {
                width = ((short)((unitWidth 
                                * this.Cells[index].Alignment)));
                weightTotal = ((short)((weightTotal + this.Cells[index].Alignment)));
                totalWidth = ((short)((totalWidth + width)));
            }
            // remainder is the width still unused. Example: Depth 10, width 100, weights 2, 1, 2
            // give totalWidth 50 and remainder 50.
            remainder = ((short)((this.Position.Extra1 - totalWidth) 
                        - headerHeight));
            // Forcing weightTotal to at least 1 keeps the division below defined when every cell
            // has weight 0.
            if ((weightTotal == 0)) {
                weightTotal = 1;
            }
            // Leftover space is shared as an extra amount per weight unit, using integer division.
            // In the example above, 50 / 5 gives extra 10, so the cells get 40, 20 and 40. A
            // remainder smaller than weightTotal yields 0 and is absorbed by the last cell.
            if ((remainder > 0)) {
                extra = __ConversionFunctions.DINT_TO_INT((remainder / weightTotal));
            }
            // bounds starts as a copy of Position moved one pixel right and down, so cell
            // rectangles sit inside the element's outline.
            bounds = ((ShapePoint)(this.Position.__getDeepCopy(GlobalContext)));
            bounds.Y = ((short)((bounds.Y + 1)));
            bounds.X = ((short)((bounds.X + 1)));
            // A locked primary style and Mode 10 each take one more pixel off the height.
            if (this.Style.Primary.IsLocked) {
                bounds.Extra2 = ((short)((bounds.Extra2 - 1)));
            }
            if ((this.Mode == 10)) {
                bounds.Extra2 = ((short)((bounds.Extra2 - 1)));
            }
            index = 0;
            for (; (index <= lastCell); index = ((short)((index + 1)))) {
                bounds.Extra1 = ((short)(((unitWidth + extra) 
                                * this.Cells[index].Alignment)));
                // A cell that would cross the right edge (less the drop-down slot) is clipped to
                // end exactly there.
                if ((bounds.X + bounds.Extra1) 
                            > ((this.Position.X + this.Position.Extra1) 
                            - headerHeight)) {
                    bounds.Extra1 = ((short)(((this.Position.X + this.Position.Extra1) 
                                    - (headerHeight + bounds.X))));
                }
                // The last cell always ends at the right edge, whatever its computed width, so
                // rounding losses from integer division never leave a gap.
                if ((index == lastCell)) {
                    bounds.Extra1 = ((short)(((this.Position.X + this.Position.Extra1) 
                                    - (headerHeight + bounds.X))));
                }
                // Each cell writes into the child element with the same index, so ChildElements
                // must hold at least lastCell+1 entries.
                ctx.Visuelembase.ShapeToRectangle(bounds, this.ChildElements[index], GlobalContext);
                // The next cell starts one pixel before the current one ends, so neighbouring
                // cells share a border column.
                bounds.X = ((short)((bounds.X + (bounds.Extra1 - 1))));
            }
        }
        
        /// <summary>
        /// True only when Pinned is set and Mode is 0, 8, 9 or 10. For example, Mode 9 with Pinned
        /// gives true, and Mode 3 gives false.
        /// </summary>
        public virtual bool IsPinnedVisible(IGlobalContext GlobalContext) {
            bool visible = default(bool);
            visible = (this.Pinned 
                        && (!(((this.Mode != 0) 
                            && (this.Mode != 9)) 
                            && (this.Mode != 8)) 
                            || (this.Mode == 10)));
            return visible;
        }
        
        /// <summary>
        /// Builds Cells and Column from format using the field segments reported by
        /// DataSource.CompileFormat. Text between fields becomes literal cells (Length 2, weight
        /// equal to the text length), and each field becomes a cell with Length 1 and a weight from
        /// GetFormatLength. At runtime, some field codes take their weight from the widest possible
        /// rendering. Segment startIndex values are 1-based, so every copy subtracts one before
        /// indexing format.
        /// </summary>
        public virtual void SplitText(__IecString format, IGlobalContext GlobalContext) {
            __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
            format = format.__getDeepCopy();
            short segment = default(short);
            short pos = default(short);
            short start = default(short);
            short count = default(short);
            short cellIndex = default(short);
            short fieldIndex = default(short);
            __IecString part = new __IecString();
            // The four width caches start at -1 and are filled at most once per call, so repeated
            // fields with the same code reuse one measurement.
            short dotWidth = -1;
            short firstWidth = -1;
            short currentWidth = -1;
            short bottomWidth = -1;
            this.DataSource.CompileFormat(format, GlobalContext);
            // Column is reset first, so when compilation fails it stays 0, apart from the
            // drop-down column added at the end.
            this.Column = 0;
            if (((this.DataSource.status & 1) 
                        == 0)) {
                segment = 0;
                for (; (segment <= (this.DataSource.itemCount - 1)); segment = ((short)((segment + 1)))) {
                    count = 0;
                    start = 0;
                    // For the first segment, any text before it becomes a leading literal cell.
                    // start is left at 0 here, so the generic gap block below skips segment 0 and
                    // the prefix is not added twice.
                    if ((segment == 0)) {
                        if ((this.DataSource.Segments[segment].startIndex - 1) > 0) {
                            count = ((short)((this.DataSource.Segments[segment].startIndex - 1)));
                            start = 0;
                            pos = 0;
                            for (; (pos <= (count - 1)); pos = ((short)((pos + 1)))) {
                                part.setCharacter(pos, format.getCharacter(pos));
                            }
                            // part is reused for every cell; writing 0 after count characters cuts
                            // off whatever a longer earlier cell left in the buffer.
                            part.setCharacter(count, 0);
                            this.Cells[cellIndex].Text.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(part));
                            this.Cells[cellIndex].Length = 2;
                            this.Cells[cellIndex].Alignment = __IecString.__LEN(part);
                            this.Column = ((short)((cellIndex + 1)));
                            cellIndex = ((short)((cellIndex + 1)));
                        }
                    }
                    else {
                        // For later segments, a gap between the end of the previous segment and
                        // this start is a literal. For example, a field at startIndex 1 with
                        // length 2 followed by one at startIndex 4 gives start 3 and count 1, and
                        // the character at index 2 is copied.
                        if ((this.DataSource.Segments[segment].startIndex 
                                    != (this.DataSource.Segments[(segment - 1)].startIndex 
                                    + this.DataSource.Segments[(segment - 1)].length))) {
                            start = ((short)((this.DataSource.Segments[(segment - 1)].startIndex 
                                        + this.DataSource.Segments[(segment - 1)].length)));
                            count = ((short)((this.DataSource.Segments[segment].startIndex 
                                        - start)));
                        }
                    }
                    if (((count != 0) 
                                & (start != 0))) {
                        pos = 0;
                        for (; (pos <= (count - 1)); pos = ((short)((pos + 1)))) {
                            // start is 1-based, so pos + start - 1 addresses the 0-based
                            // characters of format.
                            part.setCharacter(pos, format.getCharacter((pos 
                                                + (start - 1))));
                        }
                        part.setCharacter(count, 0);
                        this.Cells[cellIndex].Text.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(part));
                        this.Cells[cellIndex].Length = 2;
                        this.Cells[cellIndex].Alignment = __IecString.__LEN(part);
                        this.Column = ((short)((cellIndex + 1)));
                        cellIndex = ((short)((cellIndex + 1)));
                    }
                    // The field itself is copied from its 0-based start for its full length and
                    // becomes a cell with Length 1.
                    start = ((short)((this.DataSource.Segments[segment].startIndex - 1)));
                    count = this.DataSource.Segments[segment].length;
                    pos = 0;
                    for (; (pos <= (count - 1)); pos = ((short)((pos + 1)))) {
                        part.setCharacter(pos, format.getCharacter((pos + start)));
                    }
                    part.setCharacter(count, 0);
                    this.Cells[cellIndex].Text.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(part));
                    this.Cells[cellIndex].Alignment = this.GetFormatLength(part, GlobalContext);
                    this.Cells[cellIndex].Length = 1;
                    // Fields with codes 47, 46, 42 and 41 set HasSegmentMarks and record their
                    // position counted among fields only, not among literal cells. RefreshContent
                    // uses those positions to choose which segment to sample.
                    if ((this.DataSource.Segments[segment].code == 47)) {
                        this.HasSegmentMarks = true;
                        this.FirstPosition = fieldIndex;
                        if (ctx.Visuelembase.Commands.IsRunning) {
                            // At runtime the field's weight is replaced by the widest possible
                            // field value, so the cell does not resize as the value changes. A
                            // measurement of -1 keeps the GetFormatLength weight.
                            if ((firstWidth == -1)) {
                                firstWidth = this.GetMaxFieldWidth(47, GlobalContext);
                            }
                            if ((firstWidth != -1)) {
                                this.Cells[cellIndex].Alignment = firstWidth;
                            }
                        }
                    }
                    else {
                        if ((this.DataSource.Segments[segment].code == 46)) {
                            this.HasSegmentMarks = true;
                            this.DotPosition = fieldIndex;
                            if (ctx.Visuelembase.Commands.IsRunning) {
                                if ((dotWidth == -1)) {
                                    dotWidth = this.GetMaxFieldWidth(46, GlobalContext);
                                }
                                if ((dotWidth != -1)) {
                                    this.Cells[cellIndex].Alignment = dotWidth;
                                }
                            }
                        }
                        else {
                            if ((this.DataSource.Segments[segment].code == 42)) {
                                this.HasSegmentMarks = true;
                                this.Bottom = fieldIndex;
                                if (ctx.Visuelembase.Commands.IsRunning) {
                                    if ((bottomWidth == -1)) {
                                        bottomWidth = this.GetMaxDayNameLength(42, GlobalContext);
                                    }
                                    if ((bottomWidth != -1)) {
                                        this.Cells[cellIndex].Alignment = bottomWidth;
                                    }
                                }
                            }
                            else {
                                if ((this.DataSource.Segments[segment].code == 41)) {
                                    this.HasSegmentMarks = true;
                                    this.CurrentIndex = fieldIndex;
                                    if (ctx.Visuelembase.Commands.IsRunning) {
                                        if ((currentWidth == -1)) {
                                            currentWidth = this.GetMaxDayNameLength(41, GlobalContext);
                                        }
                                        if ((currentWidth != -1)) {
                                            this.Cells[cellIndex].Alignment = currentWidth;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Column always equals the number of cells written so far; fieldIndex advances
                    // only for field segments.
                    this.Column = ((short)((cellIndex + 1)));
                    cellIndex = ((short)((cellIndex + 1)));
                    fieldIndex = ((short)((fieldIndex + 1)));
                }
                // The resource table is assigned only after a successful compile; on failure the
                // data source is left as CompileFormat set it.
                this.DataSource.SetDataSource(ctx.Visuelembase.EventFlags.ResourceTable, GlobalContext);
            }
            // The extra column reserves the drop-down slot; RefreshText relies on this when it
            // uses Column-2 as the last text cell.
            if (this.Style.Dropdown.IsVisible) {
                this.Column = ((short)((this.Column + 1)));
            }
        }
        
        /// <summary>
        /// Runs the element's per-cycle refresh in stages: resolve the value type, adopt the
        /// translated format and re-lay out, load the value, track focus and the drop-down, compare
        /// the displayed value against the variable, apply the Toggle animation, and resize when
        /// the sample separator text changes. result is never assigned, so every path returns
        /// false.
        /// </summary>
        public override bool RefreshContent(IGlobalContext GlobalContext) {
            __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues timeValues = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
            long currentValue = default(long);
            long newValue = default(long);
            int yearValue = default(int);
            int monthValue = default(int);
            short typeState = default(short);
            __IecString caption = new __IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues sample = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
            short segmentIndex = default(short);
            bool hasTransform = default(bool);
            ZoomableElement savedTransform = new ZoomableElement(GlobalContext);
            bool valueChanged = default(bool);
            bool formatChanged = default(bool);
            bool focused = default(bool);
            short dayOfWeek = default(short);
            short width = default(short);
            __IecString format = new __IecString();
            if ((((object)(this.Animator)) != ctx.Visuelembase.Constants2.NullObject)) {
                // While running, a non-zero scaled value marks the element read-only; IsReadOnly
                // is never cleared in this method.
                if ((ctx.Visuelembase.Commands.IsRunning && (this.State.IsReadOnly == false))) {
                    if ((this.GetScaledValue(GlobalContext) != 0)) {
                        this.State.IsReadOnly = true;
                    }
                }
                // Delay 29 means the value type is not yet resolved. Outside the runtime, type 20
                // is assumed.
                if ((this.State.Delay == 29)) {
                    if (ctx.Visuelembase.Commands.IsRunning) {
                        typeState = this.Animator.ResolveType(GlobalContext);
                    }
                    else {
                        typeState = 20;
                    }
                    // If the animator still reports 29 the method returns at once and tries again
                    // on the next refresh.
                    if ((typeState == 29)) {
                        return result;
                    }
                    this.Animator.UpdateType(GlobalContext);
                    this.State.Style = this.Animator.TypeCode;
                    // The value style chooses the next Delay code. Style 7, 19, and the
                    // ScalarCodeThirtyTwo and ScalarCodeThirtyFive styles also hide the drop-down
                    // and re-lay out, because RefreshText must drop the drop-down slot. A style
                    // matched by none of these branches leaves Delay at 29, so resolution is
                    // retried.
                    if ((this.State.Style == 7)) {
                        this.State.Delay = 18;
                        if (this.Style.Dropdown.IsVisible) {
                            this.Style.Dropdown.IsVisible = false;
                            this.RefreshText(this.State.Format, GlobalContext);
                        }
                    }
                    else {
                        if ((this.State.Style == 18)) {
                            this.State.Delay = 19;
                        }
                        else {
                            if ((this.State.Style == ctx.Visuelembase.VariableNames.ScalarCodeThirtyThree)) {
                                this.State.Delay = 46;
                            }
                            else {
                                if ((this.State.Style == 20)) {
                                    this.State.Delay = 20;
                                }
                                else {
                                    if ((this.State.Style == ctx.Visuelembase.VariableNames.ScalarCodeThirtyFour)) {
                                        this.State.Delay = 47;
                                    }
                                    else {
                                        if (((this.State.Style == 19) 
                                                    || (this.State.Style == ctx.Visuelembase.VariableNames.ScalarCodeThirtyFive))) {
                                            if ((this.State.Style == 19)) {
                                                this.State.Delay = 21;
                                            }
                                            else {
                                                this.State.Delay = 48;
                                            }
                                            if (this.Style.Dropdown.IsVisible) {
                                                this.Style.Dropdown.IsVisible = false;
                                                this.RefreshText(this.State.Format, GlobalContext);
                                            }
                                        }
                                        else {
                                            if ((this.State.Style == ctx.Visuelembase.VariableNames.ScalarCodeThirtyTwo)) {
                                                this.State.Delay = 37;
                                                if (this.Style.Dropdown.IsVisible) {
                                                    this.Style.Dropdown.IsVisible = false;
                                                    this.RefreshText(this.State.Format, GlobalContext);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Format handling is skipped while the element has zero width and zero height.
            if (((this.Position.Extra1 != 0) 
                        || (this.Position.Extra2 != 0))) {
                if (ctx.Visuelembase.Commands.IsRunning) {
                    if (this.IsEditable(GlobalContext)) {
                        format.__MOVE(ctx.Visuelembase.Translate(this.FormatString, GlobalContext));
                        // The translated format is adopted when it differs from State.Format and
                        // FormatString is not empty, or when Bit5 is clear. Non-short-circuit &
                        // and | evaluate every part.
                        if (((!((ctx.Stringutils.CompareChars(format.value, this.State.Format.value, GlobalContext) == 0)) 
                                    & !((this.FormatString.getCharacter(0) == 0))) 
                                    | ((this.State.Index & ctx.Visuelemsdatetime.DateTimeMasks.Bit5) == 0))) {
                            this.State.Format.__MOVE(format);
                            // An empty translated format is replaced by a default chosen by style:
                            // "dd HH:mm:ss" for style 7 and ScalarCodeThirtyTwo, "dd.MM.yyyy",
                            // "dd.MM.yyyy HH:mm:ss" or "HH:mm:ss" for the others. Any other style
                            // keeps the empty format, which RefreshText then ignores.
                            if ((this.State.Format.getCharacter(0) == 0)) {
                                if (((this.State.Style == 7) 
                                            || (this.State.Style == ctx.Visuelembase.VariableNames.ScalarCodeThirtyTwo))) {
                                    this.State.Format.__MOVE(new __IecString(49, "dd HH:mm:ss"));
                                }
                                else {
                                    if (((this.State.Style == 18) 
                                                || (this.State.Style == ctx.Visuelembase.VariableNames.ScalarCodeThirtyThree))) {
                                        this.State.Format.__MOVE(new __IecString(49, "dd.MM.yyyy"));
                                    }
                                    else {
                                        if (((this.State.Style == 20) 
                                                    || (this.State.Style == ctx.Visuelembase.VariableNames.ScalarCodeThirtyFour))) {
                                            this.State.Format.__MOVE(new __IecString(49, "dd.MM.yyyy HH:mm:ss"));
                                        }
                                        else {
                                            if (((this.State.Style == 19) 
                                                        || (this.State.Style == ctx.Visuelembase.VariableNames.ScalarCodeThirtyFive))) {
                                                this.State.Format.__MOVE(new __IecString(49, "HH:mm:ss"));
                                            }
                                        }
                                    }
                                }
                            }
                            formatChanged = true;
                            // The order matters: SplitText builds Cells and Column, ComputeBounds
                            // runs on that result, and RefreshText then positions ChildElements.
                            this.SplitText(this.State.Format, GlobalContext);
                            this.ComputeBounds(GlobalContext);
                            this.RefreshText(this.State.Format, GlobalContext);
                        }
                    }
                }
                // The cursor and footer are reset on the first pass (Bit5 clear) or after a format
                // change. Bit5 is flipped with XOR, so a format change while Bit5 is already set
                // clears it, and the next call adopts the format again.
                if ((((this.State.Index & ctx.Visuelemsdatetime.DateTimeMasks.Bit5) == 0) 
                            | formatChanged)) {
                    this.ResetCursor(GlobalContext);
                    Host.Footer.Update(GlobalContext);
                    this.State.Index = ((short)((((short)((this.State.Index 
                                            ^ ctx.Visuelemsdatetime.DateTimeMasks.Bit5))) 
                                & 255)));
                }
            }
            // The value is reloaded on the first running pass (Bit3 clear) or after a format
            // change. As with Bit5, the XOR below clears Bit3 again when a format change happens
            // while it is set.
            if ((((ctx.Visuelembase.Commands.IsRunning 
                        && ((this.State.Index & ctx.Visuelemsdatetime.DateTimeMasks.Bit3) 
                        == 0)) 
                        || formatChanged))) {
                this.State.Index = ((short)((((short)((this.State.Index 
                                        ^ ctx.Visuelemsdatetime.DateTimeMasks.Bit3))) 
                            & 255)));
                if (this.IsEditable(GlobalContext)) {
                    currentValue = this.GetScaledValue(GlobalContext);
                    // The variable is read only when its scaled value is non-zero; otherwise
                    // timeValues, yearValue and monthValue keep their defaults.
                    if ((currentValue != 0)) {
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues values = timeValues;
                        IntWrapper yearRef = new IntWrapper(yearValue);
                        IntWrapper monthRef = new IntWrapper(monthValue);
                        this.Animator.ReadVariable(values, yearRef, monthRef, GlobalContext);
                        yearValue = yearRef.value;
                        monthValue = monthRef.value;
                    }
                }
                // When the element is inactive and has a date style, timeValues is read from the
                // system clock. Durations of style 7 or dxw keep their value.
                if (((!(this.IsActive(GlobalContext)) 
                            && (this.State.Style != 7)) 
                            && (this.State.Style != ctx.Visuelembase.VariableNames.ScalarCodeThirtyTwo))) {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues values = timeValues;
                    ShortWrapper dayRef = new ShortWrapper(dayOfWeek);
                    ctx.Visuelembase.GetSystemTime(values, dayRef, GlobalContext);
                    dayOfWeek = dayRef.value;
                }
                // The loaded or clock-derived time becomes the element's state. Year and Month
                // keep only their low 16 bits (70000 becomes 4464), and RefreshCellTexts redraws
                // the cells from this state.
                this.State.TimerState = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)(timeValues.__getDeepCopy(GlobalContext)));
                this.State.Year = ((int)((yearValue 
                                & 65535)));
                this.State.Month = ((int)((monthValue 
                                & 65535)));
                this.RefreshCellTexts(this.State.TimerState, this.State.Year, this.State.Month, GlobalContext);
            }
            if (ctx.Visuelembase.Commands.IsRunning) {
                focused = this.IsFocused(GlobalContext);
                // On focus, an edit in progress (Bit0 set) is passed to HandleKeyInput with code
                // 13 and sequence 0, and the selection is cleared to -1, which makes HandleInput
                // ignore value keys until an item is selected again.
                if (focused) {
                    if (((this.State.Index & ctx.Visuelemsdatetime.DateTimeMasks.Bit0) 
                                != 0)) {
                        this.HandleKeyInput(13, 0, GlobalContext);
                    }
                    this.State.SelectedItem = -1;
                }
                if ((this.CurrentValue == 0)) {
                    this.CurrentValue = ((int)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(this.GetCurrentValue(GlobalContext)) 
                                    & 65535)));
                }
                // CurrentValue is recalculated on every running refresh, masked to 16 bits as in
                // HandleInput, before DateToTimestamp uses it below.
                this.CurrentValue = ((int)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(this.GetCurrentValue(GlobalContext)) 
                                & 65535)));
                if (this.IsDropdownOpen(GlobalContext)) {
                    if ((this.InitPhase == 0)) {
                        // On the first pass with the drop-down open (InitPhase 0), the element's
                        // own transform is installed on ChartMath around ResetCursor. The
                        // previously active transform is saved and restored afterwards, so
                        // ResetCursor works in the element's coordinates without changing the
                        // shared ChartMath for later drawing.
                        hasTransform = this.State.Element.HasTransform(GlobalContext);
                        if (hasTransform) {
                            if (this.Data.GlobalData.ChartMath.Matrix.HasTransform(GlobalContext)) {
                                savedTransform = this.Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
                            }
                            this.Data.GlobalData.ChartMath.CloneSummary(this.State.Element, GlobalContext);
                        }
                        this.ResetCursor(GlobalContext);
                        if (hasTransform) {
                            this.Data.GlobalData.ChartMath.CloneSummary(savedTransform, GlobalContext);
                        }
                        this.Host.Footer.OnDropdownOpened(GlobalContext);
                    }
                    this.Host.Footer.Update(GlobalContext);
                    // When the footer reports changed data, IsVisible is called;
                    // ConsumeDataChanged is checked on every refresh while the drop-down is open.
                    if (this.Host.Footer.ConsumeDataChanged(GlobalContext)) {
                        this.IsVisible(GlobalContext);
                    }
                }
                if (this.Style.Dropdown.IsVisible) {
                    // The footer refreshes only while its calendar is dirty and not held;
                    // non-short-circuit & evaluates both flags.
                    if ((this.Host.Footer.Calendar.IsDirty & (this.Host.Footer.Calendar.IsHeld == false))) {
                        this.Host.Footer.RefreshContent(GlobalContext);
                    }
                }
                // State.IsEnabled works as a one-shot request: it is cleared after one attempt
                // whether or not TrySetTime succeeds, and the texts are redrawn only on success.
                if (this.State.IsEnabled) {
                    if ((this.State.SelectedItem != -1)) {
                        if (this.TrySetTime(this.State.SelectedItem, this.Mode2, this.Caption2, GlobalContext)) {
                            this.RefreshCellTexts(this.State.TimerState, this.State.Year, this.State.Month, GlobalContext);
                            this.UpdateDisplay(this.State.TimerState, this.State.Year, this.State.Month, GlobalContext);
                        }
                        this.State.IsEnabled = false;
                    }
                }
                // The following comparison runs only when no edit is in progress (Bit0 clear), so
                // an edit being typed is not overwritten.
                if (((this.State.Index & ctx.Visuelemsdatetime.DateTimeMasks.Bit0) 
                            == 0)) {
                    if ((this.IsEditable(GlobalContext) && this.IsActive(GlobalContext))) {
                        currentValue = this.GetScaledValue(GlobalContext);
                        // Duration and time-of-day styles are encoded with DurationToRawValue and scaled by unit.
                        // Other styles are encoded with DateToTimestamp using CurrentValue.
                        if ((((this.State.Style == ctx.Visuelembase.VariableNames.ScalarCodeThirtyTwo) 
                                    || (this.State.Style == 7)) 
                                    || ((this.State.Style == 19) 
                                    || (this.State.Style == ctx.Visuelembase.VariableNames.ScalarCodeThirtyFive)))) {
                            newValue = ctx.Visuelemsdatetime.DurationToRawValue(this.State.TimerState, this.State.Year, this.State.Month, this.State.Style, GlobalContext);
                            newValue = this.ScaleByUnit(newValue, this.State.Style, GlobalContext);
                        }
                        else {
                            newValue = ctx.Visuelemsdatetime.DateToTimestamp(this.State.TimerState, this.CurrentValue, GlobalContext);
                        }
                        // When the encoded display value differs from the variable, the variable
                        // is read again, so the variable's value takes precedence over what is
                        // shown.
                        if ((currentValue != newValue)) {
                            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues values = timeValues;
                            IntWrapper yearRef = new IntWrapper(yearValue);
                            IntWrapper monthRef = new IntWrapper(monthValue);
                            this.Animator.ReadVariable(values, yearRef, monthRef, GlobalContext);
                            yearValue = yearRef.value;
                            monthValue = monthRef.value;
                            valueChanged = true;
                        }
                    }
                    if (((!(this.IsActive(GlobalContext)) 
                                && (this.State.Style != 7)) 
                                && (this.State.Style != ctx.Visuelembase.VariableNames.ScalarCodeThirtyTwo))) {
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues values = timeValues;
                        ShortWrapper dayRef = new ShortWrapper(dayOfWeek);
                        ctx.Visuelembase.GetSystemTime(values, dayRef, GlobalContext);
                        dayOfWeek = dayRef.value;
                        valueChanged = true;
                    }
                    // State and cell texts change only when a re-read or a clock read happened on
                    // this pass.
                    if (valueChanged) {
                        this.State.TimerState = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)(timeValues.__getDeepCopy(GlobalContext)));
                        this.State.Year = ((int)((yearValue & 65535)));
                        this.State.Month = ((int)((monthValue & 65535)));
                        this.RefreshCellTexts(this.State.TimerState, this.State.Year, this.State.Month, GlobalContext);
                    }
                }
            }
            // Toggle is handed to the animation, committed, and copied back, so the animation can
            // change it. IsEnabled is then the inverse of Toggle.IsEnabled, and an open drop-down
            // is re-checked through IsVisible when the element becomes disabled.
            if ((((object)(this.Animation)) != ctx.Visuelembase.Constants2.NullObject)) {
                this.Animation.Target = this.Toggle;
                this.Animation.Commit(GlobalContext);
                this.Toggle = ((ElementFlags2)(this.Animation.Target.__getDeepCopy(GlobalContext)));
                this.IsEnabled = (this.Toggle.IsEnabled == false);
                if (((this.IsEnabled == false) 
                            & this.IsDropdownOpen(GlobalContext))) {
                    this.IsVisible(GlobalContext);
                }
            }
            // This part runs only at runtime, only when SplitText found marked fields, and only
            // while no edit is in progress.
            if ((this.HasSegmentMarks && ctx.Visuelembase.Commands.IsRunning)) {
                if (((this.State.Index & ctx.Visuelemsdatetime.DateTimeMasks.Bit0) 
                            == 0)) {
                    // A fixed sample date (day 1, month 10, day of week 2) is formatted for one
                    // marked segment, so the caption reflects the current separator and name text
                    // rather than the live value.
                    sample.Day = 1;
                    sample.Month = 10;
                    sample.DayOfWeek = 2;
                    // The segment to sample is chosen by priority: CurrentIndex, then DotPosition,
                    // then Bottom, then FirstPosition.
                    if ((this.CurrentIndex != -1)) {
                        segmentIndex = this.CurrentIndex;
                    }
                    else {
                        if ((this.DotPosition != -1)) {
                            segmentIndex = this.DotPosition;
                        }
                        else {
                            if ((this.Bottom != -1)) {
                                segmentIndex = this.Bottom;
                            }
                            else {
                                if ((this.FirstPosition != -1)) {
                                    segmentIndex = this.FirstPosition;
                                }
                            }
                        }
                    }
                    ShortWrapper widthRef = new ShortWrapper(width);
                    __IecString text = this.DataSource.FormatSegmentText(sample, 0, 0, this.State.Delay, __ConversionFunctions.INT_TO_SINT(segmentIndex), widthRef, GlobalContext);
                    width = widthRef.value;
                    caption.__MOVE(text);
                    // When the caption has changed, the separators are reassigned and the cells
                    // re-laid out and redrawn before the new caption is stored.
                    if ((this.State.Caption.Equals(caption) == false)) {
                        // If the stored caption equals the empty string literal, the new caption
                        // is stored and the method returns without re-layout.
                        if (this.State.Caption.Equals(((object)("")))) {
                            this.State.Caption.__MOVE(caption);
                            return result;
                        }
                        this.AssignSeparators(GlobalContext);
                        this.RefreshText(this.State.Format, GlobalContext);
                        this.RefreshCellTexts(this.State.TimerState, this.State.Year, this.State.Month, GlobalContext);
                        this.State.Caption.__MOVE(caption);
                    }
                }
            }
            return result;
        }
    }
    
    /// <summary>
    /// Holds the sub-objects of a date/time element's state. Construction goes through Reset and
    /// __init, so each field is allocated on creation.
    /// </summary>
    public class ElementState {
        
        public DateTimeElement7 Primary;
        
        public DateTimeElement7 Secondary;
        
        public DateTimeValue Value;
        
        public DateTimeRange2 Dropdown;

        /// <summary>
        /// The element's text style (DateTimeElement6.UpdateFormat measures "0" in its font, as TimeSelectorElement
        /// measures in its TextStyle's). Nothing sets it: a default style.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle TextStyle;
        
        /// <summary>
        /// The constructor delegates to Reset, which only calls __init, so a new instance and a
        /// reset one start from the same freshly allocated fields.
        /// </summary>
        public ElementState(IGlobalContext GlobalContext) {
            __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
            this.Primary = new DateTimeElement7(GlobalContext);
            this.Secondary = new DateTimeElement7(GlobalContext);
            this.Value = new DateTimeValue(GlobalContext);
            this.Dropdown = new DateTimeRange2(GlobalContext);
            this.TextStyle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
        }
        
        /// <summary>
        /// The copy is first built with its own fresh fields, and __MOVE then replaces each of them
        /// with the source field's __getDeepCopy result.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext ctx = ((__GlobalContext)(GlobalContext));
            ElementState copy = new ElementState(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        /// <summary>
        /// obj must be an ElementState; the cast throws InvalidCastException otherwise. All five
        /// fields are replaced by the results of their own __getDeepCopy.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            ElementState source = ((ElementState)(obj));
            this.Primary = ((DateTimeElement7)(source.Primary.__getDeepCopy(GlobalContext)));
            this.Secondary = ((DateTimeElement7)(source.Secondary.__getDeepCopy(GlobalContext)));
            this.Value = ((DateTimeValue)(source.Value.__getDeepCopy(GlobalContext)));
            this.Dropdown = ((DateTimeRange2)(source.Dropdown.__getDeepCopy(GlobalContext)));
            this.TextStyle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)(source.TextStyle.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// initial and retain are ignored; every call reallocates all fields through __init and
        /// returns false.
        /// </summary>
        public virtual bool Reset(bool initial, bool retain, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = default(bool);
            return result;
        }
    }
}
