/*
 * Paints a scrolling list element's frame and background, decides whether its scroll bar is shown,
 * and tracks cursor state for change detection and element calls. UpdateElementLayout rebuilds
 * Bounds, ClipRect and ContentEnd from BaseState, loads the scroll-bar reserve into
 * LastSelectedIndex when it is -1, then refreshes visibility, frames, ordinal and counts before an
 * element call. UpdateScrollBarVisibility, CountVisibleItems and ComputeScrollOffset walk rows
 * through GetItemCount2, CanScrollTo and GetItemHeight. Cursor is shared state: its FlagC decides
 * whether setters write pending fields or live ones, and CommitPendingItems clears it. Several
 * members here are stubs that return false or 0.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;
    
    
    public partial class ScrollListElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCheck, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISubscriber, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IAlarmScrollable, PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner {
        
        /// <summary>
        /// Draws the right and bottom edges plus three inner lines one pixel inside the bounds;
        /// DrawBackground draws the matching top and left edges. Border styles 8, 9 and 10 make the
        /// method draw nothing.
        /// </summary>
        public virtual void DrawFrameLines(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement target;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LineShape line = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LineShape(GlobalContext);
            target = Data.GlobalData.ChartMath;
            // For styles 8, 9 and 10 the empty branch runs and no frame line is drawn; every other
            // BorderStyle value takes the else branch.
            if (((BorderStyle == 8) 
                        | ((BorderStyle == 9) 
                        | (BorderStyle == 10)))) {
            }
            else {
                // Outer right edge at the top-right X, from the top-right Y down to the
                // bottom-right Y, drawn with the LastStamp value.
                line.DrawVerticalLine(target, Data, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].Y, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].Y, LastStamp, GlobalContext);
                // Outer bottom edge at the bottom-left Y, from the bottom-left X to the
                // bottom-right X, also with LastStamp.
                line.DrawHorizontalLine(target, Data, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].Y, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].X, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].X, LastStamp, GlobalContext);
                // Inner right line one pixel in: X minus 1, from Y plus 1 to bottom Y minus 1.
                // Corners (10,20) to (110,80) give X 109 from Y 21 to 79.
                line.DrawVerticalLine(target, Data, ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X - 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].Y + 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].Y - 1))), EndTicks, GlobalContext);
                // Inner bottom line at bottom Y minus 1, from left X plus 1 to the full
                // bottom-right X, so its right end is not inset.
                line.DrawHorizontalLine(target, Data, ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].Y - 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].X + 1))), Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].X, EndTicks, GlobalContext);
                // The inner top and left lines use BytesWritten, the same value DrawBackground
                // passes for its own inner top and left lines.
                line.DrawHorizontalLine(target, Data, ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].Y + 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X + 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X - 1))), BytesWritten, GlobalContext);
                line.DrawVerticalLine(target, Data, ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X + 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].Y + 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].Y - 1))), BytesWritten, GlobalContext);
            }
        }
        
        /// <summary>
        /// Returns a new default VisuRectangle on each call; nothing on the element is read or
        /// stored.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle CreateCanvas(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            return rect;
        }
        
        /// <summary>
        /// Routes the index to Cursor.OffsetD or to SelectedIndex, depending on the cursor's FlagC.
        /// </summary>
        public virtual bool SetItemIndex(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            bool result = false;
            // While the cursor is in edit mode, the new index is parked in PendingIndex and
            // SelectedIndex stays unchanged. Without the null check, a list with no cursor would
            // fault on Cursor.FlagC.
            if ((!(object.ReferenceEquals(Cursor, globals.Visuelembase.Constants2.NullObject)) 
                        && Cursor.FlagC)) {
                Cursor.OffsetD = index;
            }
            else {
                SelectedIndex = index;
            }
            // result is never assigned, so both branches return false.
            return result;
        }
        
        /// <summary>
        /// Stub: ignores item and highlight and returns false.
        /// </summary>
        public virtual bool SetHighlight(short item, bool highlight, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Stub: ignores spacing and returns false.
        /// </summary>
        public virtual bool SetItemSpacing(short spacing, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Returns false here, so unless a subclass overrides it, ComputeScrollOffset,
        /// UpdateScrollBarVisibility and CountVisibleItems never add or subtract GetScrollOffset.
        /// </summary>
        public virtual bool HasScrollBar(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            bool value = false;
            result = value;
            return result;
        }
        
        /// <summary>
        /// The parameter is replaced by a deep copy, so nothing done to slots here reaches the
        /// caller's object; the method then returns false.
        /// </summary>
        public virtual bool CopyLayoutFrom(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots, short column, short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            slots = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(slots.__getDeepCopy(GlobalContext)));
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Empty body: width and height are ignored.
        /// </summary>
        public virtual void NotifyResize(short width, short height, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Fills the Backdrop region, then paints the content element and the scroll-bar element
        /// EndColumn. Because alwaysPaint is true, every guard passes, so all three steps run on
        /// each call whatever HasScrollbar and HasChildUpdate hold.
        /// </summary>
        public virtual bool PaintContents(long paintMode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            bool wasScaled = false;
            bool showBackdrop = false;
            bool alwaysPaint = true;
            // showBackdrop is only true when both flags are set, but the OR with alwaysPaint below
            // makes its value irrelevant to the outcome.
            showBackdrop = (HasScrollbar & HasChildUpdate);
            if ((showBackdrop | alwaysPaint)) {
                // BorderWidth, masked to its low 32 bits, is used as both primary and secondary
                // colour of the backdrop.
                colors.SecondaryColor = (BorderWidth & 0xffffffff);
                colors.PrimaryColor = (BorderWidth & 0xffffffff);
                Data.GlobalData.ChartMath.DrawRegionEdges(Backdrop, 0, look, colors, true, Data, Data.PaintBuffer, GlobalContext);
            }
            // If ChartMath.bil reports true, bim(false) is called before the children paint and
            // bim(true) after them, so ChartMath is left in the state it was found in.
            wasScaled = Data.GlobalData.ChartMath.bil(GlobalContext);
            if (wasScaled) {
                Data.GlobalData.ChartMath.bim(false, GlobalContext);
            }
            if ((HasChildUpdate | alwaysPaint)) {
                // Content is painted before EndColumn, so where they overlap the scroll bar ends
                // up on top.
                ContentElement.Paint(paintMode, GlobalContext);
            }
            if ((HasScrollbar | alwaysPaint)) {
                EndColumn.Paint(paintMode, GlobalContext);
            }
            if (wasScaled) {
                Data.GlobalData.ChartMath.bim(true, GlobalContext);
            }
            return result;
        }
        
        /// <summary>
        /// Stub that always reports false.
        /// </summary>
        public virtual bool IsDirty2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            bool value = false;
            result = value;
            return result;
        }
        
        /// <summary>
        /// Stub that always returns 0.
        /// </summary>
        public virtual short GetTopOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            return result;
        }
        
        /// <summary>
        /// Starts from a negative offset of one content width and adds row heights from the
        /// cursor's HorizontalScrollValue row until the running total reaches limit. Example:
        /// leading offset 0, area X 10 to 110, no scroll offset gives -100; rows of 30 with limit 0
        /// give -70, -40, -10, 20, so 20 is returned on the fourth row.
        /// </summary>
        public virtual short ComputeScrollOffset(short limit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            short offset = 0;
            short row = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            short scrollOffset = 0;
            // The area comes from a clone of the default bounds, so converting it to a rectangle
            // leaves the element's own bounds untouched.
            area = globals.Visuelembase.RegionToRect(CloneDefaultBounds(GlobalContext), GlobalContext);
            if ((HasScrollBar(GlobalContext) 
                        && IsSelectable(GlobalContext))) {
                scrollOffset = GetScrollOffset(GlobalContext);
            }
            // offset = -(leading offset + right X - left X - scroll offset); only the horizontal
            // extent of the area is used.
            offset = ((short)((0 - (((GetLeadingOffset(GlobalContext) + area.BottomRight.X) 
                        - area.TopLeft.X) 
                        - scrollOffset))));
            // DINT_TO_INT narrows the cursor's scroll value to a short row index.
            row = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(Cursor.HorizontalScrollValue);
            while ((row <= (GetItemCount2(GlobalContext) - 1))) {
                offset = ((short)((offset + GetItemHeight(row, GlobalContext))));
                // This early return skips the clamp below; since offset is at least limit here, a
                // negative result needs a negative limit.
                if ((offset >= limit)) {
                    return offset;
                }
                row = ((short)((row + 1)));
            }
            // If rows run out before limit is reached, a still-negative total becomes 0; with
            // three rows of 30 in the example above, -10 becomes 0.
            offset = ((short)(System.Math.Max(((short)(0)), offset)));
            return offset;
        }
        
        /// <summary>
        /// Sets HasScrollbar and EndColumn's visibility together on every exit path, and returns
        /// true only when the bar ends up shown.
        /// </summary>
        public virtual bool UpdateScrollBarVisibility(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            bool result = false;
            short totalHeight = 0;
            short available = 0;
            short row = 0;
            short count = 0;
            short visibleRows = 0;
            // At least one row is needed before a scroll bar is considered, or two when
            // CanNavigate is false.
            short minRows = 1;
            if ((CanNavigate(GlobalContext) == false)) {
                minRows = 2;
            }
            // With no elements or too few rows, the bar is hidden and false returned without
            // summing any heights.
            if (((HasElements(GlobalContext) == false) 
                        || (GetItemCount2(GlobalContext) < minRows))) {
                HasScrollbar = false;
                EndColumn.SetVisible(HasScrollbar, GlobalContext);
                return result;
            }
            else {
                count = GetItemCount2(GlobalContext);
                row = 0;
                // Only rows accepted by CanScrollTo add their height and count toward visibleRows;
                // the rest are skipped.
                while ((row <= (count - 1))) {
                    if (CanScrollTo(row, GlobalContext)) {
                        totalHeight = ((short)((totalHeight + GetItemHeight(row, GlobalContext))));
                        visibleRows = ((short)((visibleRows + 1)));
                    }
                    row = ((short)((row + 1)));
                }
                // Enough rows can exist in total while too few are scrollable; this hides the bar
                // in that case too.
                if ((visibleRows < minRows)) {
                    HasScrollbar = false;
                    EndColumn.SetVisible(HasScrollbar, GlobalContext);
                    return result;
                }
                else {
                    if (HasScrollBar(GlobalContext)) {
                        if (IsSelectable(GlobalContext)) {
                            totalHeight = ((short)((totalHeight + GetScrollOffset(GlobalContext))));
                        }
                    }
                    // available is the horizontal extent of ClipRect, top-right X minus top-left
                    // X, which UpdateElementLayout sets to Bounds inset by one.
                    available = ((short)((ClipRect.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X - ClipRect.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X)));
                    if (HasChildUpdate) {
                        // LastSelectedIndex is subtracted here as the scroll-bar width reserve.
                        // UpdateElementLayout loads it from the ScrollBarWidth setting, default 20, when
                        // it is -1.
                        available = ((short)((available - LastSelectedIndex)));
                    }
                    // Example: ClipRect X 1 to 199 gives 198; with HasChildUpdate and a reserve of
                    // 20 it drops to 178; six rows of 30 total 180, which is greater, so the bar
                    // is shown and true returned.
                    HasScrollbar = (totalHeight > available);
                    EndColumn.SetVisible(HasScrollbar, GlobalContext);
                    result = HasScrollbar;
                    return result;
                }
            }
        }
        
        /// <summary>
        /// Copies CachedParams.Font into the caller's font, and writes Style OR Size, masked to 32
        /// bits, into style; color is left untouched and false returned. Style 0x10 with Size 0x0C
        /// gives 0x1C.
        /// </summary>
        public override bool GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont font, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper style, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(font)).__MOVE(CachedParams.Font, GlobalContext);
            style.value = ((CachedParams.Style 
                        | CachedParams.Size) 
                        & 0xffffffff);
            return result;
        }
        
        /// <summary>
        /// Compares the two update counters and the cursor's IndexA and IndexB with the snapshot in
        /// LastState, then overwrites the snapshot, so each change is reported by one call only.
        /// </summary>
        public virtual bool HasStateChanged(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool changed = false;
            long scrollChecksum = 0;
            long contentChecksum = 0;
            // Masking to 32 bits keeps the comparison consistent with the masked values stored
            // into LastState below.
            scrollChecksum = (EndColumn.GetUpdateCounter(GlobalContext) & 0xffffffff);
            contentChecksum = (ContentElement.GetUpdateCounter(GlobalContext) & 0xffffffff);
            changed = ((((scrollChecksum != LastState.DataA) 
                        || ((Cursor.IndexB != LastState.ValueI) 
                        || (contentChecksum != LastState.DataB))) 
                        || (Cursor.IndexA != LastState.ValueJ)));
            // The snapshot is stored whether or not a change was found, so a second call with
            // nothing changed returns false.
            LastState.DataA = (scrollChecksum & 0xffffffff);
            LastState.DataB = (contentChecksum & 0xffffffff);
            LastState.ValueI = Cursor.IndexB;
            LastState.ValueJ = Cursor.IndexA;
            return changed;
        }
        
        /// <summary>
        /// Stub: drag never starts from here.
        /// </summary>
        public virtual bool CanStartDrag(short item, short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Deep-copies anchor into the local parameter, so the caller's point is not changed, and
        /// returns false.
        /// </summary>
        public virtual bool SetAnchorCopy(short row, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint anchor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            anchor = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(anchor.__getDeepCopy(GlobalContext)));
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// When GetElementSpacing is nonzero, folds CountA, CountB, FlagA and FlagB in that order
        /// into a checksum through VisuFctAddChecksum, masking each step to 32 bits; otherwise the
        /// checksum is 0.
        /// </summary>
        public virtual long ComputeChecksum2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            long checksum = 0;
            if ((GetElementSpacing(GlobalContext) != 0)) {
                checksum = (globals.Visuelembase.VisuFctAddChecksum(checksum, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(Cursor.CountA), GlobalContext) & 0xffffffff);
                checksum = (globals.Visuelembase.VisuFctAddChecksum(checksum, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(Cursor.CountB), GlobalContext) & 0xffffffff);
                checksum = (globals.Visuelembase.VisuFctAddChecksum(checksum, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_UDINT(Cursor.FlagA), GlobalContext) & 0xffffffff);
                checksum = (globals.Visuelembase.VisuFctAddChecksum(checksum, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_UDINT(Cursor.FlagB), GlobalContext) & 0xffffffff);
            }
            return checksum;
        }
        
        /// <summary>
        /// Stub: enabled is ignored and false returned.
        /// </summary>
        public virtual bool SetEnabledFlag(bool enabled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Stub: every item reports a preferred height of 0.
        /// </summary>
        public virtual short GetPreferredHeight(short item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            return result;
        }
        
        /// <summary>
        /// Fills the background, then draws the outer and inner top and left edges; DrawFrameLines
        /// supplies the right and bottom ones. Styles 8 to 10 get only the fill.
        /// </summary>
        public virtual bool DrawBackground(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement target;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LineShape line = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.LineShape(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            target = Data.GlobalData.ChartMath;
            // Deep copies let style 8 deflate the region without changing Bounds or
            // BackgroundBrush.
            look = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(BackgroundBrush.__getDeepCopy(GlobalContext)));
            region = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
            if ((BorderStyle == 8)) {
                // Only style 8 shrinks the filled region, by the amounts 0, 0, 1, 1.
                globals.Visuelembase.DeflateRegion(region, 0, 0, 1, 1, GlobalContext);
            }
            target.DrawRegionEdges(region, 0, look, BackgroundRect, false, Data, Data.PaintBuffer, GlobalContext);
            if (((BorderStyle == 8) 
                        | ((BorderStyle == 9) 
                        | (BorderStyle == 10)))) {
                return result;
            }
            else {
                // Outer top and left edges use BytesRead; the inner lines one pixel in use
                // BytesWritten.
                line.DrawHorizontalLine(target, Data, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].Y, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X, BytesRead, GlobalContext);
                line.DrawVerticalLine(target, Data, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].Y, Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].Y, BytesRead, GlobalContext);
                line.DrawHorizontalLine(target, Data, ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].Y + 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X + 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X - 1))), BytesWritten, GlobalContext);
                line.DrawVerticalLine(target, Data, ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X + 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].Y + 1))), ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].Y - 1))), BytesWritten, GlobalContext);
                return result;
            }
        }
        
        /// <summary>
        /// Acts only when a cursor exists and FlagC is set; otherwise it does nothing and returns
        /// false.
        /// </summary>
        public virtual bool CommitPendingItems(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            bool result = false;
            short slot = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget buffer;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            if ((!(object.ReferenceEquals(Cursor, globals.Visuelembase.Constants2.NullObject)) 
                        && Cursor.FlagC)) {
                buffer = Data.PaintBuffer;
                slot = 0;
                // Slots 0 to 3 inclusive: four cell layouts, each releasing both its paint buffer
                // and its timer entry under the same index.
                while ((slot <= 3)) {
                    buffer.ReleaseBuffer(Cursor.CellLayouts[((int)(slot))].Index, GlobalContext);
                    Data.Timer.Release(Cursor.CellLayouts[((int)(slot))].Index, GlobalContext);
                    slot = ((short)((slot + 1)));
                }
                // After the buffers are released, the content bounds are invalidated so the area
                // is drawn again.
                area = GetContentBounds(true, GlobalContext);
                Data.GlobalData.Canvas.Invalidate(area, GlobalContext);
                // The result of HasPendingEdit is not used here.
                HasPendingEdit(GlobalContext);
                OnReset2(GlobalContext);
                // FlagC is cleared last, so a repeat call does nothing, and SetItemIndex and
                // SetItemHeight write the live cursor fields again.
                Cursor.FlagC = false;
            }
            return result;
        }
        
        /// <summary>
        /// Rebuilds the geometry from BaseState, then refreshes dependent state in a fixed order
        /// and, while running with elements, issues a CallType5 element call.
        /// </summary>
        public virtual void UpdateElementLayout(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short inset = 1;
            // -1 marks the reserve as not yet loaded; it is read once from the ScrollBarSize
            // style, default 20, and kept until reset to -1.
            if ((LastSelectedIndex == -1)) {
                LastSelectedIndex = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT(globals.Visuelembase.StyleKeys.ScrollBarSize.GetString(), 20, null, GlobalContext));
            }
            topLeft.X = BaseState.X;
            topLeft.Y = BaseState.Y;
            // Extra1 is the width and Extra2 the height: X 10, Y 20, Extra1 100, Extra2 60 give
            // bounds (10,20) to (110,80).
            bottomRight.X = ((short)((BaseState.X + BaseState.Extra1)));
            bottomRight.Y = ((short)((BaseState.Y + BaseState.Extra2)));
            globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, Bounds, GlobalContext);
            // ClipRect is a separate copy of Bounds inset by one on all four amounts, so deflating
            // it leaves Bounds unchanged.
            ClipRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
            globals.Visuelembase.DeflateRegion(ClipRect, inset, inset, inset, inset, GlobalContext);
            ContentEnd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
            // ContentEnd is Bounds with both bottom corners moved one pixel lower.
            ContentEnd.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].Y = ((short)((ContentEnd.Items[((int)(globals.Visuelembase.Constants2.CornerBottomRight))].Y + 1)));
            ContentEnd.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].Y = ((short)((ContentEnd.Items[((int)(globals.Visuelembase.Constants2.CornerBottomLeft))].Y + 1)));
            // These calls come after Bounds, ClipRect and ContentEnd are rebuilt, so they see the
            // new geometry.
            UpdateScrollVisibility(GlobalContext);
            UpdateBorderFrames(GlobalContext);
            UpdateOrdinal(GlobalContext);
            UpdateItemCounts(GlobalContext);
            // True when the bar or child update is active and twice the reserve exceeds the height
            // or width: reserve 20 on a 30-high element gives 40 > 30, so true.
            IsSorted = ((HasScrollbar | HasChildUpdate) 
                        & (((2 * LastSelectedIndex) > BaseState.Extra2) 
                        | ((2 * LastSelectedIndex) > BaseState.Extra1)));
            if ((globals.Visuelembase.Commands.IsRunning & HasElements(GlobalContext))) {
                // Row is BaseRow plus the spacing of item 0, minus 1.
                CallArgs.Row = ((short)((BaseRow + GetItemSpacing(0, GlobalContext) - 1)));
                CallArgs.CallType = globals.Visuelemswincontrols.VisuConstants.CallType5;
                CallHandler.ElementCall(this, Visualisation, CallArgs, GlobalContext);
            }
        }

        /// <summary>
        /// Stub that always returns 0.
        /// </summary>
        public virtual short GetVisibleRowCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            return result;
        }

        /// <summary>
        /// Does nothing without a cursor. In edit mode (FlagC) the value goes to OffsetA; otherwise
        /// to IndexA, and also to VerticalScrollValue when either navigation or cell editing is
        /// unavailable.
        /// </summary>
        public virtual bool SetItemHeight(short value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            bool result = false;
            if (!(object.ReferenceEquals(Cursor, globals.Visuelembase.Constants2.NullObject))) {
                if (Cursor.FlagC) {
                    Cursor.OffsetA = value;
                }
                else {
                    Cursor.IndexA = value;
                    if (((CanNavigate(GlobalContext) == false) 
                                || (CanEditCell(GlobalContext) == false))) {
                        Cursor.VerticalScrollValue = value;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Deep-copies bounds into the local parameter, leaving the caller's object unchanged, and
        /// returns false.
        /// </summary>
        public virtual bool SetTextBounds(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(bounds.__getDeepCopy(GlobalContext)));
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Returns 0 here, so row sums in this class stay 0 unless a subclass overrides it.
        /// </summary>
        public virtual short GetItemHeight(short item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            return result;
        }
        
        /// <summary>
        /// Always returns 0.
        /// </summary>
        public virtual short GetZeroOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            short value = 0;
            result = value;
            return result;
        }
        
        /// <summary>
        /// Returns a new point (1,1) whatever scaled holds.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint CreateDefaultRect(bool scaled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            point.X = 1;
            point.Y = 1;
            return point;
        }
        
        /// <summary>
        /// Empty body: redraw is ignored.
        /// </summary>
        public virtual void ResetCanvas(bool redraw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Always returns 0.
        /// </summary>
        public virtual short GetDefaultScrollPosition(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            short value = 0;
            result = value;
            return result;
        }
        
        /// <summary>
        /// Counts items from the first visible column until the used height passes the available
        /// width. clipped is only ever set to true here, so the caller must set it false
        /// beforehand; with no elements the result is 0 and clipped is untouched.
        /// </summary>
        public virtual short CountVisibleItems(PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper clipped, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            short result = 0;
            short usedHeight = 0;
            short available = 0;
            short item = 0;
            short count = 0;
            short visible = 0;
            // The budget is the horizontal extent of Bounds, not ClipRect as
            // UpdateScrollBarVisibility uses.
            available = ((short)((Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopRight))].X - Bounds.Items[((int)(globals.Visuelembase.Constants2.CornerTopLeft))].X)));
            if (HasScrollBar(GlobalContext)) {
                if (IsSelectable(GlobalContext)) {
                    available = ((short)((available - GetScrollOffset(GlobalContext))));
                }
            }
            // The scroll-bar reserve is taken off only when HasChildUpdate and IsEvenRow are both
            // true.
            if ((HasChildUpdate & IsEvenRow(GlobalContext))) {
                available = ((short)((available - LastSelectedIndex)));
            }
            if (HasElements(GlobalContext)) {
                count = GetItemCount2(GlobalContext);
                item = GetFirstVisibleColumn(GlobalContext);
                while (((usedHeight <= available) 
                            && (item < count))) {
                    if (CanScrollTo(item, GlobalContext)) {
                        usedHeight = ((short)((usedHeight + GetItemHeight(item, GlobalContext))));
                    }
                    item = ((short)((item + 1)));
                    // An item is counted even when CanScrollTo rejects it. With 100 available and
                    // heights of 40, totals 40, 80, 120 give a count of 3 and set clipped, and the
                    // loop then ends.
                    if ((usedHeight <= available)) {
                        visible = ((short)((visible + 1)));
                    }
                    else {
                        visible = ((short)((visible + 1)));
                        clipped.value = true;
                    }
                }
                result = visible;
            }
            return result;
        }
        
        /// <summary>
        /// Stub that returns false.
        /// </summary>
        public virtual bool SetSelectionPending(short item, short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Stub: clientData is ignored.
        /// </summary>
        public virtual bool OnDataChanged(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Answers a ToggleState request directly from Toggle.IsFocused; every other request goes
        /// to HandleElementInfo, which may change ParentIndex through a wrapper.
        /// </summary>
        public override short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            short result = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementInfoProvider2 provider = InputBinding;
            // For ToggleState, Param1 receives the focus flag as a DWORD and AccessRead is
            // returned at once.
            if ((globals.Visuelembase.InfoCodeSet.ToggleState == ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info)).RequestedInfo)) {
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info)).Param1 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(Toggle.IsFocused) & 0xffffffff);
                result = globals.Visuelembase.InfoCodeSet.AccessRead;
                return result;
            }
            // ParentIndex is wrapped so the helper can write it, and the value is copied back
            // after the call.
            PELTELOR.ElreVia.ConvertedIECCode.IntWrapper parentIndex = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(ParentIndex);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint state = BaseState;
            short code = globals.Visuelembase.HandleElementInfo(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info)), Toggle.IsEnabled, Toggle.IsFocused, provider, this, parentIndex, state, GlobalContext);
            ParentIndex = parentIndex.value;
            result = code;
            return result;
        }
        
        /// <summary>
        /// Places the content element's Y one pixel below top, or two for border style 8: top 20
        /// gives 21, or 22.
        /// </summary>
        public virtual void SetContentTop(short top, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if ((BorderStyle == 8)) {
                ContentElement.Position.Y = ((short)((top + 2)));
            }
            else {
                ContentElement.Position.Y = ((short)((top + 1)));
            }
        }
        
        /// <summary>
        /// True only when both CanNavigate and CanEditCell are true; the non-short-circuit &amp;
        /// calls both each time.
        /// </summary>
        public virtual bool IsScrollable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            bool value = false;
            value = (CanNavigate(GlobalContext) & CanEditCell(GlobalContext));
            result = value;
            return result;
        }
        
        /// <summary>
        /// Raises an element call for a cell only when CallHandler exists, neither row nor column
        /// is an unset value, and the toggle is not focused. Always returns false.
        /// </summary>
        public virtual bool RaiseItemEvent(short row, short column, short flags, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            bool result = false;
            bool raise = true;
            if ((!(object.ReferenceEquals(CallHandler, globals.Visuelembase.Constants2.NullObject)) 
                        && (!(column == globals.Visuelemswincontrols.VisuConstants.UnsetValueB) 
                        && (!(row == globals.Visuelemswincontrols.VisuConstants.UnsetValueA) 
                        && (Toggle.IsFocused == false))))) {
                // A hovered cell that is selectable suppresses the call; hovered non-selectable
                // cells and unhovered cells raise it.
                if (IsHovered(column, row, GlobalContext)) {
                    raise = !(IsSelectable(column, row, GlobalContext));
                }
                if (raise) {
                    CallArgs.CallType = globals.Visuelemswincontrols.VisuConstants.CallType2;
                    CallArgs.Column = column;
                    CallArgs.Row = row;
                    CallArgs.Method = flags;
                    CallArgs.Element = element;
                    if (!(object.ReferenceEquals(Cursor, globals.Visuelembase.Constants2.NullObject))) {
                        // CurrentValue2 records the cursor's IndexA just before the call, when a
                        // cursor exists.
                        CurrentValue2 = Cursor.IndexA;
                    }
                    CallHandler.ElementCall(this, Visualisation, CallArgs, GlobalContext);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Stub that always returns false.
        /// </summary>
        public virtual bool IsActionPending(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Cursor must not be null, as FlagC is read without a check. In edit mode FlagD alone
        /// gives true; otherwise each slot below StatusFive builds a region from its size.X and
        /// returns true on the first region DrawRegion accepts.
        /// </summary>
        public virtual bool HasDirtyItems(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            bool result = false;
            short slot = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots region = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            if (Cursor.FlagC) {
                if (Cursor.FlagD) {
                    result = true;
                    return result;
                }
                slot = 0;
                while ((slot <= (globals.Visuelembase.Constants.StatusFive - 1))) {
                    // The same region object is reused for every slot; only these four coordinates
                    // are overwritten, all with size.X.
                    region.Items[1].X = Cursor.CellLayouts[((int)(slot))].size.X;
                    region.Items[2].X = Cursor.CellLayouts[((int)(slot))].size.X;
                    region.Items[2].Y = Cursor.CellLayouts[((int)(slot))].size.X;
                    region.Items[3].Y = Cursor.CellLayouts[((int)(slot))].size.X;
                    if (Data.GlobalData.ChartMath.DrawRegion(region, Data, GlobalContext)) {
                        result = true;
                        return result;
                    }
                    slot = ((short)((slot + 1)));
                }
            }
            return result;
        }
        
        public virtual bool IsRowFocusable(short item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Sets the cursor's PointA.Y when a cursor exists and returns false either way.
        /// </summary>
        public virtual bool SetLabelTop(short top, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            bool result = false;
            if (!(object.ReferenceEquals(Cursor, globals.Visuelembase.Constants2.NullObject))) {
                Cursor.PointA.Y = top;
            }
            return result;
        }
        
        /// <summary>
        /// From the first visible column, pass 1 calls CanScrollPage and pass 0 calls RenderElement
        /// for each item CanScrollTo accepts; any other pass touches no item.
        /// </summary>
        public virtual bool PaintItems(long paintMode, short pass, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            bool result = false;
            short item = 0;
            short count = 0;
            count = GetItemCount2(GlobalContext);
            item = GetFirstVisibleColumn(GlobalContext);
            while ((item < count)) {
                if (CanScrollTo(item, GlobalContext)) {
                    if ((pass == 1)) {
                        CanScrollPage(item, paintMode, GlobalContext);
                    }
                    else {
                        if ((pass == 0)) {
                            RenderElement(item, paintMode, GlobalContext);
                        }
                    }
                }
                else {
                    // With a CallHandler set, each skipped item raises the loop bound by one:
                    // count 5 with item 2 skipped walks items 0 to 5.
                    if (!(object.ReferenceEquals(CallHandler, globals.Visuelembase.Constants2.NullObject))) {
                        count = ((short)((count + 1)));
                    }
                }
                item = ((short)((item + 1)));
            }
            return result;
        }
        
        /// <summary>
        /// result = row * count + item + first visible column: count 4, first column 2, row 1, item
        /// 3 gives 9.
        /// </summary>
        public virtual short GetItemPosition(short item, short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            short count = 0;
            count = GetItemCount2(GlobalContext);
            result = ((short)(((row * count) 
                        + (item + GetFirstVisibleColumn(GlobalContext)))));
            return result;
        }
        
        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool IsRefreshNeeded(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            bool value = false;
            result = value;
            return result;
        }
        
        /// <summary>
        /// Dispatches CallArgs as they stand, so the caller must have filled them; state is not
        /// read.
        /// </summary>
        public virtual void InvokeElementCall(WinControlState state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            CallHandler.ElementCall(this, Visualisation, CallArgs, GlobalContext);
        }
        
        /// <summary>
        /// Returns the element's Data object as its client data.
        /// </summary>
        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData GetClientData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData result = null;
            result = Data;
            return result;
        }
        
        /// <summary>
        /// Does nothing and returns false.
        /// </summary>
        public override bool Destruct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
    }
}
