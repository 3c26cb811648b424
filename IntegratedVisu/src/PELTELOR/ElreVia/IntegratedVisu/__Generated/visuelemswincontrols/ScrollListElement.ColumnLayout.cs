/*
 * Computes the horizontal layout, scroll range and redraws of a scrolling list element whose items
 * sit side by side, and tracks mouse presses on it. UpdateCycle is the per-cycle entry point: it
 * moves the cursor first, then UpdateLayout walks the items left to right, gives each a frame and
 * pushes that frame to per-item setters. Most methods share the Cursor object, or NullObject when
 * there is none. Its FlagC picks offset fields over index fields, and the first-visible getters
 * return -1 when there is no cursor. LastState keeps the previous press point and the previously
 * drawn cell, which HandleMouseEvent and RedrawChanges compare against. Several virtual hooks here
 * only return false, zero or null.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public partial class ScrollListElement : StatefulVisualElement, IVisualElementIEC2, IElementLayoutHandler, IElementCheck, IItemHandler, IElementHost, IItemsAcceptor, ISubscriber, IAlarmScrollable, IVariableOwner
	{
	    #region "__methods"
	    /// <summary>
	    /// Builds item frames from the default bounds. A running x position starts at the left edge
	    /// and advances by each scrollable item's size, and each item is marked visible if its left
	    /// edge is still left of the right edge. Visible items get their frame, bounds, cursor
	    /// position and cell settings pushed, and every item walked gets SetHighlight and HasLabel.
	    /// The result is never assigned, so the method returns false.
	    /// </summary>
	    public virtual bool UpdateLayout(IGlobalContext GlobalContext)
	    {
	        // The cast requires a __GlobalContext; any other IGlobalContext implementation makes
	        // it throw InvalidCastException.
	        __GlobalContext context = (__GlobalContext)GlobalContext;
	        bool result = false;
	        short left = 0, right = 0, height = 0;
	        ChildSlots frame = new ChildSlots(GlobalContext);
	        short index = 0, itemHeight = 0;
	        bool visible = false;
	        short count = 0;
	        FilledColorScheme colors = new FilledColorScheme(GlobalContext);
	        ChildSlots bounds = new ChildSlots(GlobalContext);
	        ChildSlots textBounds = new ChildSlots(GlobalContext);
	        ChildSlots itemBounds = new ChildSlots(GlobalContext);
	        // Two separate deep copies are taken so that frame can be rewritten per item while
	        // bounds keeps the untouched default edges used for the right limit and the clamp
	        // below.
	        frame = (ChildSlots)((ChildSlots)CloneDefaultBounds(GlobalContext).__getDeepCopy(GlobalContext));
	        bounds = (ChildSlots)((ChildSlots)CloneDefaultBounds(GlobalContext).__getDeepCopy(GlobalContext));
	        left = frame.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].X;
	        right = bounds.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].X;
	        // Example: top-left y 5, page index 2, ColumnCount2 20 and page origin y 15 give 5 +
	        // 40 - 15 = 30. The sum is computed as int and narrowed to short, so it wraps past
	        // 32767.
	        height = (short)(frame.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].Y + GetPageIndex(GlobalContext) * ColumnCount2 - GetPageOriginY(GlobalContext));
	        if (HasSelection(GlobalContext))
	        {
	            // Adds room for one more ColumnCount2 row when a selection exists; the base
	            // HasSelection here returns false, so this applies only when a subclass overrides
	            // it.
	            height += ColumnCount2;
	        }
	
	        // The height never ends above the default bottom edge: a computed 30 with a bottom y
	        // of 120 gives 120.
	        height = System.Math.Max(height, bounds.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].Y);
	        // With a scroll bar, a leading strip of GetScrollOffset width is reserved at the left
	        // when the list is selectable, and item placement starts after it.
	        if (HasScrollBar(GlobalContext))
	        {
	            frame.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].X = left;
	            frame.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].X = left;
	            if (IsSelectable(GlobalContext))
	            {
	                left += GetScrollOffset(GlobalContext);
	            }
	
	            frame.Items[(int)context.Visuelembase.Constants2.CornerTopRight].X = left;
	            frame.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].X = left;
	            if (IsSelectable(GlobalContext))
	            {
	                // The text strip keeps the default bounds' vertical extent, takes its x from
	                // the clip rectangle and is GetScrollOffset wide. The item strip is the clip
	                // rectangle cut to the same width and to one ColumnCount2 height.
	                textBounds = (ChildSlots)((ChildSlots)bounds.__getDeepCopy(GlobalContext));
	                textBounds.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].X = ClipRect.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].X;
	                textBounds.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].X = ClipRect.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].X;
	                textBounds.Items[(int)context.Visuelembase.Constants2.CornerTopRight].X = (short)(textBounds.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].X + GetScrollOffset(GlobalContext));
	                textBounds.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].X = (short)(textBounds.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].X + GetScrollOffset(GlobalContext));
	                itemBounds = (ChildSlots)((ChildSlots)ClipRect.__getDeepCopy(GlobalContext));
	                itemBounds.Items[(int)context.Visuelembase.Constants2.CornerTopRight].X = (short)(itemBounds.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].X + GetScrollOffset(GlobalContext));
	                itemBounds.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].X = (short)(itemBounds.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].X + GetScrollOffset(GlobalContext));
	                itemBounds.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(itemBounds.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].Y + ColumnCount2);
	                itemBounds.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].Y = (short)(itemBounds.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].Y + ColumnCount2);
	                // These setters receive the strips and the current paging values in a fixed
	                // sequence, and their return values are ignored.
	                SetTextBounds(textBounds, GlobalContext);
	                CloneItem(itemBounds, GlobalContext);
	                IsFocusable(GetPageOriginY(GlobalContext), GlobalContext);
	                SetEnabledFlag(HasSelection(GlobalContext), GlobalContext);
	                CanScrollBack(ColumnCount2, GlobalContext);
	                SetContentHeight(height, GlobalContext);
	                CanAdvance(HasScrollBar(GlobalContext), GlobalContext);
	                TryApplyState(BackgroundBrush, GlobalContext);
	                CanRemoveItem(Indicator, GlobalContext);
	                CanAcceptDrop(CachedParams, GlobalContext);
	                CanHandleKey(GetPageIndex(GlobalContext), GlobalContext);
	                IsReadOnly(GetFirstVisibleRow(GlobalContext), GlobalContext);
	                IsSelectable2(GlobalContext);
	            }
	
	        }
	
	        // The colour scheme is copied from BackgroundRect so that setting SecondaryColor does
	        // not alter the shared background; the mask keeps only the low 32 bits of
	        // BytesSkipped.
	        colors = (FilledColorScheme)((FilledColorScheme)BackgroundRect.__getDeepCopy(GlobalContext));
	        colors.SecondaryColor = BytesSkipped & 0xFFFFFFFFL;
	        count = GetItemCount2(GlobalContext);
	        index = 0;
	        // Items before the first visible column are switched off. With no cursor the first
	        // visible column is -1, so this loop does not run and the next loop starts at index
	        // -1.
	        while ((!(index > GetFirstVisibleColumn(GlobalContext) - 1)))
	        {
	            SetHighlight(index, false, GlobalContext);
	            index++;
	        }
	
	        index = GetFirstVisibleColumn(GlobalContext);
	        // count is read before the loop and may grow inside it, so the loop bound is not fixed
	        // at the item count.
	        while ((index < count))
	        {
	            // With a cursor, the leading offset is subtracted before the visibility test.
	            // Example: left 190, leading offset 50 and right 200 compare 140 < 200, so the
	            // item is visible.
	            if (!(Object.ReferenceEquals(Cursor, context.Visuelembase.Constants2.NullObject)))
	            {
	                visible = (left - GetLeadingOffset(GlobalContext)) < right;
	            }
	            else
	            {
	                visible = left < right;
	            }
	
	            // Visibility is decided from the left edge before the item's size is added, so an
	            // item that starts inside but ends past the right edge still counts as visible.
	            SetHighlight(index, visible, GlobalContext);
	            frame.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].X = left;
	            frame.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].X = left;
	            // Example with left 10, right 200 and each item 60 wide: items starting at 10, 70,
	            // 130 and 190 are visible. After the fourth, left would be 250; while
	            // Commands.IsRunning is false it is clamped to the top-right default edge, say
	            // 200, so the fifth item tests 200 < 200 and is not visible.
	            if (CanScrollTo(index, GlobalContext))
	            {
	                itemHeight = GetItemHeight(index, GlobalContext);
	                left += itemHeight;
	                if (left > bounds.Items[(int)context.Visuelembase.Constants2.CornerTopRight].X & !context.Visuelembase.Commands.IsRunning)
	                {
	                    left = bounds.Items[(int)context.Visuelembase.Constants2.CornerTopRight].X;
	                }
	
	            }
	            else
	            {
	                // An item that cannot be scrolled to leaves left unchanged, so its frame has
	                // zero width. When a call handler is present, count grows by one so the loop
	                // reaches one more index past the original end.
	                if (!(Object.ReferenceEquals(CallHandler, context.Visuelembase.Constants2.NullObject)))
	                {
	                    count += 1;
	                }
	
	            }
	
	            frame.Items[(int)context.Visuelembase.Constants2.CornerTopRight].X = left;
	            frame.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].X = left;
	            // The item bounds reuse the frame's horizontal span but take their top from the
	            // clip rectangle and are exactly ColumnCount2 high.
	            itemBounds = (ChildSlots)((ChildSlots)frame.__getDeepCopy(GlobalContext));
	            itemBounds.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].Y = ClipRect.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].Y;
	            itemBounds.Items[(int)context.Visuelembase.Constants2.CornerTopRight].Y = ClipRect.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].Y;
	            itemBounds.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(itemBounds.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].Y + ColumnCount2);
	            itemBounds.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].Y = (short)(itemBounds.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].Y + ColumnCount2);
	            if (visible)
	            {
	                // Only visible items receive their frame, item bounds, cursor position and
	                // per-cell settings, in this order.
	                SetFrameSnapshot(index, frame, GlobalContext);
	                ReplaceBounds(index, itemBounds, GlobalContext);
	                SetCursorPosition(index, GetLeadingOffset(GlobalContext), GetPageOriginY(GlobalContext), GlobalContext);
	                CanSelectRow2(index, HasSelection(GlobalContext), GlobalContext);
	                CanStartDrag(index, colors, GlobalContext);
	                SetSelectionPending(index, ColumnCount2, GlobalContext);
	                IsCellVisible(index, height, GlobalContext);
	                ValidateCell(index, BackgroundBrush, GlobalContext);
	                CloneStates(index, CachedParams, ElementData, GlobalContext);
	                CanStartDrag(index, GetPageIndex(GlobalContext), GlobalContext);
	                IsRangeValid(index, GetFirstVisibleRow(GlobalContext), GlobalContext);
	                // DispatchElementCall runs only in the cursor's FlagC mode, and it receives
	                // the first visible row.
	                if (!(Object.ReferenceEquals(Cursor, context.Visuelembase.Constants2.NullObject)) && Cursor.FlagC)
	                {
	                    DispatchElementCall(index, GetFirstVisibleRow(GlobalContext), GlobalContext);
	                }
	
	            }
	
	            // HasLabel is called for every index walked, whether the item is visible or not.
	            HasLabel(index, GlobalContext);
	            index++;
	        }
	
	        // ProcessVisibleRows runs once, after all frames of this pass have been set.
	        ProcessVisibleRows(GlobalContext);
	        return result;
	    }
	    
	    
	    /// <summary>
	    /// Fills the cell's rectangle with the cell's own flags through the canvas; index is not
	    /// read.
	    /// </summary>
	    public virtual void DrawCellBackground(ElementBase7 cell, short index, IGlobalContext GlobalContext)
	    {
	        Data.GlobalData.Canvas.cdu(cell.Rectangle, cell.Flags, GlobalContext);
	        return;
	    }
	    
	    
	    /// <summary>
	    /// Returns -1 when there is no cursor; otherwise it returns OffsetB in FlagC mode and
	    /// IndexB outside it. UpdateLayout, RedrawChanges and InsertChangedColumns subtract this
	    /// value to turn absolute columns into visible ones.
	    /// </summary>
	    public virtual short GetFirstVisibleColumn(IGlobalContext GlobalContext)
	    {
	        __GlobalContext context = (__GlobalContext)GlobalContext;
	        short result = 0;
	        short column = 0;
	        column = -1;
	        if (!(Object.ReferenceEquals(Cursor, context.Visuelembase.Constants2.NullObject)))
	        {
	            if (Cursor.FlagC)
	            {
	                column = Cursor.OffsetB;
	            }
	            else
	            {
	                column = Cursor.IndexB;
	            }
	
	        }
	
	        result = column;
	        return result;
	    }
	    
	    
	    /// <summary>
	    /// Publishes items to DragSource only while both AnchorRow and AnchorColumn hold handles,
	    /// meaning neither is -1. IsDirty clears them, which stops publishing until they are set
	    /// again.
	    /// </summary>
	    public virtual void PublishItems(IGlobalContext GlobalContext)
	    {
	        __GlobalContext context = (__GlobalContext)GlobalContext;
	        short index = 0, count = 0;
	        IScalarAccessor[] accessors = null;
	        ValueRecord2[] records = null;
	        if (!((AnchorRow == -1)) && !((AnchorColumn == -1)))
	        {
	            // SelectionState.IsSet makes the list build happen once; later calls go straight
	            // to SetItems with the cached accessors and count.
	            if (!(SelectionState.IsSet))
	            {
	                SelectionState.IsSet = true;
	                SelectionState.Accessors = accessors;
	                // The element call of CallType10 asks the call handler for a record count,
	                // which comes back in CallArgs.Result as a DWORD and is converted to INT.
	                CallArgs.CallType = context.Visuelemswincontrols.VisuConstants.CallType10;
	                CallHandler.ElementCall((IVisualElementIEC)this, Visualisation, CallArgs, GlobalContext);
	                count = __ConversionFunctions.DWORD_TO_INT(CallArgs.Result);
	                // Slot 0 holds ContextMenu, and when AnchorPage holds a handle the reset
	                // records fill slots 1 to count. The stored count is one more than the result:
	                // a result of 3 stores 4.
	                SelectionState.Accessors[0] = ContextMenu;
	                if (!((AnchorPage == -1)))
	                {
	                    index = 0;
	                    while ((!(index > count - 1)))
	                    {
	                        records[index].ResetState(false, false, GlobalContext);
	                        index++;
	                    }
	
	                    index = 0;
	                    while ((!(index > count - 1)))
	                    {
	                        SelectionState.Accessors[index + 1] = records[index];
	                        index++;
	                    }
	
	                }
	
	                SelectionState.Count = (short)(count + 1);
	            }
	
	            DragSource.SetItems(SelectionState.Accessors, SelectionState.Count, GlobalContext);
	        }
	
	        return;
	    }
	    
	    
	    /// <summary>
	    /// This base version reports no selection; an override changes the layout height, the inner
	    /// bounds and the per-cell selection calls that consult it.
	    /// </summary>
	    public virtual bool HasSelection(IGlobalContext GlobalContext)
	    {
	        bool result = false;
	        bool selected = false;
	        result = selected;
	        return result;
	    }
	    
	    
	    public virtual void Refresh(IGlobalContext GlobalContext)
	    {
	        return;
	    }
	    
	    
	    /// <summary>
	    /// Remembers the press position and replays it for the akl event as a mouse up. It also
	    /// tracks whether a non-press mouse event inside the bounds started multi-select, so that
	    /// the matching input slot can be released. It returns false on every path.
	    /// </summary>
	    public virtual bool HandleMouseEvent(VisuEvent evt, cmpvisuhandler.VisuPoint point, cmpvisuhandler.VisuPoint mappedPoint, IGlobalContext GlobalContext)
	    {
	        __GlobalContext context = (__GlobalContext)GlobalContext;
	        bool result = false;
	        ChildSlots bounds = new ChildSlots(GlobalContext);
	        IVisualElementIEC content = null, endColumn = null;
	        bool specialRelease = false;
	        VisuEvent eventCopy = new VisuEvent(GlobalContext);
	        // The press point is kept in ValueA and ValueB so that a later akl event can be
	        // replayed at the same place.
	        if (evt.Source == context.Cmpvisuhandler.EventKind.MouseDown)
	        {
	            LastState.ValueA = point.X;
	            LastState.ValueB = point.Y;
	        }
	        else if (evt.Source == context.Cmpvisuhandler.EventKind.MouseMove)
	        {
	            // A move clears the stored press point unless LastState.Index equals Method3 and
	            // the pointer is still exactly at the stored point; the & operators evaluate all
	            // three tests.
	            if (!((LastState.Index == context.Visuelemswincontrols.VisuConstants.Method3) & (LastState.ValueA == point.X) & (LastState.ValueB == point.Y)))
	            {
	                LastState.ValueA = 0;
	                LastState.ValueB = 0;
	            }
	
	        }
	
	        // Computed before the source is rewritten below, because afterwards evt no longer
	        // reports akl.
	        specialRelease = (evt.Source == context.Cmpvisuhandler.EventKind.akl) & (evt.Flags == context.Visuelembase.VariableNames.StepTwo);
	        if (evt.Source == context.Cmpvisuhandler.EventKind.akl)
	        {
	            point.X = LastState.ValueA;
	            point.Y = LastState.ValueB;
	            mappedPoint.__MOVE(Data.GlobalData.ChartMath.ResolveVisuHandle(point, GlobalContext), GlobalContext);
	            // The event is deep-copied before its source becomes MouseUp, so the caller's
	            // event object keeps its akl source. point takes the stored press position, and
	            // mappedPoint is recomputed from it.
	            eventCopy = (VisuEvent)((VisuEvent)evt.__getDeepCopy(GlobalContext));
	            evt = eventCopy;
	            evt.Source = context.Cmpvisuhandler.EventKind.MouseUp & 0xFFFFFFFFL;
	        }
	
	        if (evt.Source == context.Cmpvisuhandler.EventKind.MouseMove)
	        {
	            // Move positions go to ValueC and ValueD, separate from the press point; a
	            // replayed akl event now reads MouseUp and is not recorded here.
	            LastState.ValueC = point.X;
	            LastState.ValueD = point.Y;
	        }
	
	        bounds = (ChildSlots)((ChildSlots)Data.GlobalData.ChartMath.GetRegionOffset(Bounds, GlobalContext));
	        content = ContentElement;
	        endColumn = EndColumn;
	        // The single | runs both TryBindElementOnly calls even when the first succeeds. If
	        // either call binds, the event goes to ReleaseSlot and no further handling happens.
	        if ((Data.InputData.Palette.TryBindElementOnly(content, GlobalContext) | Data.InputData.Palette.TryBindElementOnly(endColumn, GlobalContext)))
	        {
	            VisuEvent forwarded = evt;
	            Data.InputData.Timers.ReleaseSlot(forwarded, GlobalContext);
	            return result;
	        }
	
	        if ((context.Visuelembase.IsMouseEvent(evt, GlobalContext) | specialRelease))
	        {
	            // A mouse event inside the bounds that is neither a press nor the special release
	            // detaches this element from the timers and turns multi-select on; any other mouse
	            // event turns it off.
	            if ((context.Visuelembase.IsPointInRegion(point, bounds, GlobalContext) & !(evt.Source == context.Cmpvisuhandler.EventKind.MouseDown) & !specialRelease))
	            {
	                VisuEvent pressed = evt;
	                Data.InputData.Timers.DetachElement(this, pressed, GlobalContext);
	                IsMultiSelect = true;
	                VisuInputData inputData = Data.InputData;
	                Data.InputData.Bindings.Reset(inputData, GlobalContext);
	            }
	            else
	            {
	                // Leaving multi-select releases the slot only when the point is not (0, 0);
	                // the flag is then cleared either way.
	                if ((IsMultiSelect && !((point.X == 0) && (point.Y == 0))))
	                {
	                    VisuEvent released = evt;
	                    Data.InputData.Timers.ReleaseSlot(released, GlobalContext);
	                    VisuInputData releasedInput = Data.InputData;
	                    Data.InputData.Bindings.Reset(releasedInput, GlobalContext);
	                }
	
	                IsMultiSelect = false;
	            }
	
	        }
	
	        return result;
	    }
	    
	    
	    /// <summary>
	    /// Moves the row up one within the view, or scrolls the view when the row is already 0.
	    /// Example: row 3 becomes 2 and scrollResult is untouched. Row 0 with first visible row 4
	    /// calls SetItemHeight(3) and reports LevelFive, and row 0 at first visible row 0 reports
	    /// LevelOne. direction is not read, and a negative row, or row 0 with no cursor (first row
	    /// -1), changes nothing.
	    /// </summary>
	    public virtual void MoveUp(short direction, ShortWrapper row, LongWrapper scrollResult, IGlobalContext GlobalContext)
	    {
	        __GlobalContext context = (__GlobalContext)GlobalContext;
	        if (((((row.value == 0)) && ((GetFirstVisibleRow(GlobalContext) == 0)))))
	        {
	            scrollResult.value = context.Visuelembase.Constants.LevelOne;
	        }
	        else if (((((row.value == 0)) && ((GetFirstVisibleRow(GlobalContext) > 0)))))
	        {
	            SetItemHeight((short)(GetFirstVisibleRow(GlobalContext) - 1), GlobalContext);
	            scrollResult.value = context.Visuelembase.Constants.LevelFive;
	        }
	        else if ((row.value > 0))
	        {
	            row.value = (short)(row.value - 1);
	        }
	
	        return;
	    }
	    
	    
	    public virtual bool ApplyBounds(IElementBatch batch, IGlobalContext GlobalContext)
	    {
	        __GlobalContext context = (__GlobalContext)GlobalContext;
	        bool result = false;
	        // When IsTouchHandlingDisabled accepts this element, the cursor's nlq is reset to -1 and no content is
	        // attached. The method then returns false.
	        if (context.Visuelembase.IsTouchHandlingDisabled(this, GlobalContext))
	        {
	            if (!(Object.ReferenceEquals(Cursor, context.Visuelembase.Constants2.NullObject)))
	            {
	                Cursor.ValueC = -1;
	            }
	
	            return result;
	        }
	
	        // Reached only when touch handling is not disabled; the result then comes from
	        // AttachContent.
	        result = AttachContent(batch, GlobalContext);
	        return result;
	    }
	    
	    
	    /// <summary>
	    /// Computes how far the list can scroll and stores it in Cursor.ExtentA. The value is in
	    /// pixels when IsScrollable holds and an item index otherwise, and the method returns
	    /// false.
	    /// </summary>
	    public virtual bool UpdateScrollRange(IGlobalContext GlobalContext)
	    {
	        __GlobalContext context = (__GlobalContext)GlobalContext;
	        bool result = false;
	        int total = 0, available = 0;
	        short index = 0;
	        int maxScroll = 0;
	        short count = 0;
	        VisuRectangle delta = new VisuRectangle(GlobalContext);
	        cmpvisuhandler.VisuPoint frame = new cmpvisuhandler.VisuPoint(GlobalContext);
	        delta = GetDelta(false, GlobalContext);
	        frame = CreateFrameBounds(false, GlobalContext);
	        // The usable width is the top edge length minus both GetDelta insets and the frame x
	        // offset. The short operands are summed as int here.
	        available = Bounds.Items[(int)context.Visuelembase.Constants2.CornerTopRight].X - Bounds.Items[(int)context.Visuelembase.Constants2.CornerTopLeft].X - delta.TopLeft.X - delta.BottomRight.X - frame.X;
	        if (HasScrollBar(GlobalContext))
	        {
	            if (IsSelectable(GlobalContext))
	            {
	                available -= GetScrollOffset(GlobalContext);
	            }
	
	        }
	
	        // Pixel mode sums all item sizes from GetItemHeight, subtracts the available width and
	        // floors the result at 0. Example: sizes totalling 300 in 100 available give 200, and
	        // 80 in 100 give 0. While HasElements returns false, as in this base version, the
	        // total stays 0 and so does the range.
	        if (IsScrollable(GlobalContext))
	        {
	            count = GetItemCount2(GlobalContext);
	            maxScroll = 0;
	            total = 0;
	            if ((HasElements(GlobalContext) && (count > 0)))
	            {
	                index = 0;
	                while ((!(index > count - 1)))
	                {
	                    total += GetItemHeight(index, GlobalContext);
	                    index++;
	                }
	
	            }
	
	            maxScroll = System.Math.Max(0, total - available);
	        }
	        else
	        {
	            if (HasChildUpdate)
	            {
	                available -= LastSelectedIndex;
	            }
	
	            count = GetItemCount2(GlobalContext);
	            total = 0;
	            // Index mode walks back from the last item, adding sizes while they fit, and ends
	            // at the lowest index from which all remaining items fit. Example: available 100
	            // and sizes 30, 40, 50, 20 give totals 20, 70 and 110, so maxScroll is 2. With no
	            // items it stays -1, and if the last item alone exceeds the width it stays
	            // count-1.
	            index = (short)(count - 1);
	            maxScroll = index;
	            if ((HasElements(GlobalContext) && (count > 0)))
	            {
	                if (!((GetItemHeight(index, GlobalContext) > available)))
	                {
	                    while (((total <= available) && (index >= 0)))
	                    {
	                        total += GetItemHeight(index, GlobalContext);
	                        if (!((total > available)))
	                        {
	                            maxScroll = index;
	                        }
	
	                        index--;
	                    }
	
	                }
	
	            }
	
	        }
	
	        // Without a cursor the range is computed but not stored.
	        if (!(Object.ReferenceEquals(Cursor, context.Visuelembase.Constants2.NullObject)))
	        {
	            Cursor.ExtentA = maxScroll;
	        }
	
	        return result;
	    }
	    
	    
	    /// <summary>
	    /// This base version returns no element, so callers receive null.
	    /// </summary>
	    public virtual IVisualElementIEC GetElementInstance(short index, short column, IGlobalContext GlobalContext)
	    {
	        IVisualElementIEC result = null;
	        return result;
	    }
	    
	    
	    /// <summary>
	    /// Clears the edit index and releases each handle that is not -1 through ml, setting it to
	    /// -1 afterwards. It always returns false.
	    /// </summary>
	    public virtual bool IsDirty(bool reset, IGlobalContext GlobalContext)
	    {
	        __GlobalContext context = (__GlobalContext)GlobalContext;
	        bool result = false;
	        // LastState is reinitialised first, using the caller's reset flag.
	        LastState.Reinit(reset, GlobalContext);
	        EditingIndex = -1;
	        // Each handle is released before it is set to -1, so repeated calls release nothing
	        // twice. Clearing AnchorRow and AnchorColumn also stops PublishItems from publishing.
	        if (!((ClientDataHandle == -1)))
	        {
	            context.Visuelembase.Commands.Pump.Release(ClientDataHandle, GlobalContext);
	            ClientDataHandle = -1;
	        }
	
	        if (!((AnchorPage == -1)))
	        {
	            context.Visuelembase.Commands.Pump.Release(AnchorPage, GlobalContext);
	            AnchorPage = -1;
	        }
	
	        if (!((AnchorColumn == -1)))
	        {
	            context.Visuelembase.Commands.Pump.Release(AnchorColumn, GlobalContext);
	            AnchorColumn = -1;
	        }
	
	        if (!((AnchorRow == -1)))
	        {
	            context.Visuelembase.Commands.Pump.Release(AnchorRow, GlobalContext);
	            AnchorRow = -1;
	        }
	
	        return result;
	    }
	    
	    
	    /// <summary>
	    /// Returns the element's rectangle shrunk by the GetDelta insets, with the top-left also
	    /// moved by the frame offset. The scaled flag is passed to both offset calls and to the
	    /// rectangle transform. Example: (0,0)-(200,100) with insets (2,3) and (4,5) and offset
	    /// (1,1) gives (3,4)-(196,95). The result is a deep copy.
	    /// </summary>
	    public virtual VisuRectangle GetContentBounds(bool scaled, IGlobalContext GlobalContext)
	    {
	        __GlobalContext context = (__GlobalContext)GlobalContext;
	        VisuRectangle result = new VisuRectangle(GlobalContext);
	        VisuRectangle rect = new VisuRectangle(GlobalContext), delta = new VisuRectangle(GlobalContext);
	        cmpvisuhandler.VisuPoint offset = new cmpvisuhandler.VisuPoint(GlobalContext);
	        rect = context.Visuelembase.RegionToRect(Bounds, GlobalContext);
	        if (scaled)
	        {
	            VisuRectangle scaledRect = rect;
	            Data.GlobalData.ChartMath.TransformRect(scaledRect, GlobalContext);
	        }
	
	        delta = GetDelta(scaled, GlobalContext);
	        offset = CreateFrameBounds(scaled, GlobalContext);
	        rect.TopLeft.X = (short)(rect.TopLeft.X + delta.TopLeft.X + offset.X);
	        rect.TopLeft.Y = (short)(rect.TopLeft.Y + delta.TopLeft.Y + offset.Y);
	        rect.BottomRight.X = (short)(rect.BottomRight.X - delta.BottomRight.X);
	        rect.BottomRight.Y = (short)(rect.BottomRight.Y - delta.BottomRight.Y);
	        result = (VisuRectangle)((VisuRectangle)rect.__getDeepCopy(GlobalContext));
	        return result;
	    }
	    
	    
	    /// <summary>
	    /// The cursor moves before layout, so UpdateLayout sees the new scroll values. In FlagC
	    /// mode, or without a cursor, only the layout runs, and even that is skipped while
	    /// HasUnboundBindings is set.
	    /// </summary>
	    public virtual void UpdateCycle(IGlobalContext GlobalContext)
	    {
	        __GlobalContext context = (__GlobalContext)GlobalContext;
	        if (!(Object.ReferenceEquals(Cursor, context.Visuelembase.Constants2.NullObject)) && !Cursor.FlagC)
	        {
	            MoveCursor(Cursor.HorizontalScrollValue, Cursor.VerticalScrollValue, GlobalContext);
	        }
	
	        if (!HasUnboundBindings)
	        {
	            UpdateLayout(GlobalContext);
	        }
	
	        return;
	    }
	    
	    
	    /// <summary>
	    /// Stores the observer as ItemTemplate and immediately notifies it with ItemSlots; a null
	    /// observer makes the call throw NullReferenceException.
	    /// </summary>
	    public virtual void Subscribe(IObserver observer, IGlobalContext GlobalContext)
	    {
	        ItemTemplate = observer;
	        ItemTemplate.NotifyPaintables(ItemSlots, 8, GlobalContext);
	        return;
	    }
	    
	    
	    /// <summary>
	    /// Row counterpart of GetFirstVisibleColumn: -1 without a cursor, OffsetA in FlagC mode and
	    /// IndexA outside it.
	    /// </summary>
	    public virtual short GetFirstVisibleRow(IGlobalContext GlobalContext)
	    {
	        __GlobalContext context = (__GlobalContext)GlobalContext;
	        short result = 0;
	        short row = 0;
	        row = -1;
	        if (!(Object.ReferenceEquals(Cursor, context.Visuelembase.Constants2.NullObject)))
	        {
	            if (Cursor.FlagC)
	            {
	                row = Cursor.OffsetA;
	            }
	            else
	            {
	                row = Cursor.IndexA;
	            }
	
	        }
	
	        result = row;
	        return result;
	    }
	    
	    
	    public virtual bool ItemContainsPoint(short index, short column, cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
	    {
	        // The hit test runs on a deep copy, so it leaves the caller's point object unchanged.
	        point = (cmpvisuhandler.VisuPoint)((cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext));
	        bool result = false;
	        result = GetItemAt(index, GlobalContext).ContainsPoint(column, point, GlobalContext);
	        return result;
	    }
	    
	    
	    /// <summary>
	    /// Redraws only what changed since the last drawn state, after MergeChangedRuns.
	    /// GetElementSpacing picks the mode: 1 redraws the old and new cell when the cursor cell
	    /// moved, 3 inserts changed columns, 2 scrolls to the selection and 4 does both. Any other
	    /// value, including the 0 this base version returns, skips the step.
	    /// </summary>
	    public virtual void RedrawChanges(IGlobalContext GlobalContext)
	    {
	        __GlobalContext context = (__GlobalContext)GlobalContext;
	        ElementBase7 cell = new ElementBase7(GlobalContext);
	        MergeChangedRuns(GlobalContext);
	        if ((GetElementSpacing(GlobalContext) == 1))
	        {
	            if ((!((LastState.ValueE == Cursor.CountB)) || !((LastState.ValueF == Cursor.CountA))))
	            {
	                if ((LastState.FlagA && LastState.FlagB))
	                {
	                    // Stored absolute positions become view positions: a stored row 7 with
	                    // first visible row 5 is redrawn as row 2. The old cell is redrawn only if
	                    // both LastState flags are set, and the new one only if both cursor flags
	                    // are set.
	                    InsertRow((short)(LastState.ValueF - GetFirstVisibleRow(GlobalContext)), (short)(LastState.ValueE - GetFirstVisibleColumn(GlobalContext)), GlobalContext);
	                }
	
	                if ((Cursor.FlagA && Cursor.FlagB))
	                {
	                    InsertRow((short)(Cursor.CountA - GetFirstVisibleRow(GlobalContext)), (short)(Cursor.CountB - GetFirstVisibleColumn(GlobalContext)), GlobalContext);
	                }
	
	            }
	
	        }
	        else if ((GetElementSpacing(GlobalContext) == 3))
	        {
	            InsertChangedColumns(GlobalContext);
	        }
	        else if ((GetElementSpacing(GlobalContext) == 2))
	        {
	            ScrollToSelection(GlobalContext);
	        }
	        else if ((GetElementSpacing(GlobalContext) == 4))
	        {
	            InsertChangedColumns(GlobalContext);
	            ScrollToSelection(GlobalContext);
	        }
	
	        // When the row or column offset changed, the previous cell and the current one are
	        // each turned into a draw rectangle, inflated by Option4, passed through CloneBounds
	        // and drawn with their row flags masked to 32 bits.
	        if ((!((LastState.ColumnOffset == ColumnOffset)) || !((LastState.RowOffset == RowOffset))))
	        {
	            cell.Rectangle = CreateDrawContext((short)(LastState.ColumnOffset + LastState.ValueG), LastState.RowOffset, GlobalContext);
	            cell.Flags = GetRowFlags((short)(LastState.ColumnOffset + LastState.ValueG), LastState.RowOffset, GlobalContext) & 0xFFFFFFFFL;
	            context.Visuelembase.InflateRect(cell.Rectangle, context.Visuelemswincontrols.VisuConstants.Option4, GlobalContext);
	            cell.Rectangle = Data.GlobalData.ChartMath.CloneBounds(cell.Rectangle, GlobalContext);
	            DrawItem(cell, (short)(LastState.ColumnOffset + GetFirstVisibleColumn(GlobalContext)), LastState.RowOffset, GlobalContext);
	            cell.Rectangle = CreateDrawContext((short)(ColumnOffset + GetFirstVisibleColumn(GlobalContext)), RowOffset, GlobalContext);
	            cell.Flags = GetRowFlags((short)(ColumnOffset + GetFirstVisibleColumn(GlobalContext)), RowOffset, GlobalContext) & 0xFFFFFFFFL;
	            context.Visuelembase.InflateRect(cell.Rectangle, context.Visuelemswincontrols.VisuConstants.Option4, GlobalContext);
	            cell.Rectangle = Data.GlobalData.ChartMath.CloneBounds(cell.Rectangle, GlobalContext);
	            DrawItem(cell, (short)(ColumnOffset + GetFirstVisibleColumn(GlobalContext)), RowOffset, GlobalContext);
	        }
	
	        return;
	    }
	    
	    
	    public virtual void InitializeElement(short index, IVisualisationIEC visualisation, long value1, long value2, long value3, long value4, bool option1, bool option2, IGlobalContext GlobalContext)
	    {
	        return;
	    }
	    
	    
	    /// <summary>
	    /// Width is the sum of all item sizes plus 1, and height is Cursor.nme rows of ColumnCount2
	    /// plus 1. Example: sizes 20 and 30 give 51, and nme 4 with ColumnCount2 15 gives 61. Both
	    /// values are narrowed to short.
	    /// </summary>
	    public virtual cmpvisuhandler.VisuPoint GetContentSize(IGlobalContext GlobalContext)
	    {
	        cmpvisuhandler.VisuPoint size = new cmpvisuhandler.VisuPoint(GlobalContext);
	        short index = 0;
	        index = 0;
	        while ((!(index > GetItemCount2(GlobalContext) - 1)))
	        {
	            size.X = (short)(size.X + GetItemHeight(index, GlobalContext));
	            index++;
	        }
	
	        size.X = (short)(size.X + 1);
	        size.Y = (short)(Cursor.nme * ColumnCount2 + 1);
	        return size;
	    }
	    
	    
	    /// <summary>
	    /// Starts from GetContentBounds and moves only the top-left corner. It adds the frame
	    /// offset, then the scroll-bar zero offset plus margin x when a scroll bar exists, and one
	    /// ColumnCount2 row plus margin y when a selection exists. In scaled mode the zero offset
	    /// and the row height are first converted with ForwardIndex and ForwardCount.
	    /// </summary>
	    public virtual VisuRectangle GetInnerBounds(bool scaled, IGlobalContext GlobalContext)
	    {
	        __GlobalContext context = (__GlobalContext)GlobalContext;
	        VisuRectangle result = new VisuRectangle(GlobalContext);
	        cmpvisuhandler.VisuPoint margin = new cmpvisuhandler.VisuPoint(GlobalContext);
	        result = GetContentBounds(scaled, GlobalContext);
	        result.TopLeft = context.Visuelembase.AddPoints(result.TopLeft, CreateFrameBounds(scaled, GlobalContext), GlobalContext);
	        margin = CreateDefaultRect(scaled, GlobalContext);
	        if (HasScrollBar(GlobalContext))
	        {
	            if (scaled)
	            {
	                result.TopLeft.X = (short)(result.TopLeft.X + Data.GlobalData.ChartMath.ForwardIndex(GetZeroOffset(GlobalContext), GlobalContext));
	            }
	            else
	            {
	                result.TopLeft.X = (short)(result.TopLeft.X + GetZeroOffset(GlobalContext));
	            }
	
	            result.TopLeft.X = (short)(result.TopLeft.X + margin.X);
	        }
	
	        if (HasSelection(GlobalContext))
	        {
	            if (scaled)
	            {
	                result.TopLeft.Y = (short)(result.TopLeft.Y + Data.GlobalData.ChartMath.ForwardCount(ColumnCount2, GlobalContext));
	            }
	            else
	            {
	                result.TopLeft.Y = (short)(result.TopLeft.Y + ColumnCount2);
	            }
	
	            result.TopLeft.Y = (short)(result.TopLeft.Y + margin.Y);
	        }
	
	        return result;
	    }
	    
	    
	    public virtual bool RenderElement(short index, long value, IGlobalContext GlobalContext)
	    {
	        bool result = false;
	        return result;
	    }
	    
	    
	    /// <summary>
	    /// Follows the same FlagC choice as the first-visible getters: the child index goes into
	    /// the cursor in FlagC mode and into the element's own field otherwise. It returns false.
	    /// </summary>
	    public virtual bool SetChildIndex(short childIndex, IGlobalContext GlobalContext)
	    {
	        __GlobalContext context = (__GlobalContext)GlobalContext;
	        bool result = false;
	        if (!(Object.ReferenceEquals(Cursor, context.Visuelembase.Constants2.NullObject)) && Cursor.FlagC)
	        {
	            Cursor.OffsetC = childIndex;
	        }
	        else
	        {
	            ChildIndex = childIndex;
	        }
	
	        return result;
	    }
	    
	    
	    public virtual bool SetActive(bool active, IGlobalContext GlobalContext)
	    {
	        bool result = false;
	        return result;
	    }
	    
	    
	    /// <summary>
	    /// Called from UpdateLayout with the computed content height; this base version ignores it
	    /// and returns false.
	    /// </summary>
	    public virtual bool SetContentHeight(short height, IGlobalContext GlobalContext)
	    {
	        bool result = false;
	        return result;
	    }
	    
	    
	    public virtual bool SetVisibleRows(short rows, IGlobalContext GlobalContext)
	    {
	        bool result = false;
	        return result;
	    }
	    
	    
	    /// <summary>
	    /// This base version returns 0, which matches none of the modes in RedrawChanges.
	    /// </summary>
	    public virtual short GetElementSpacing(IGlobalContext GlobalContext)
	    {
	        short result = 0;
	        short spacing = 0;
	        result = spacing;
	        return result;
	    }
	    
	    
	    public virtual void SetElementRenderData(short index, ClientData2 clientData, IGlobalContext GlobalContext)
	    {
	        return;
	    }
	    
	    
	    /// <summary>
	    /// When the cursor column differs from the stored one, the old column is inserted if
	    /// LastState.FlagA is set and the new one if Cursor.FlagA is set. Both are relative to the
	    /// first visible column: stored column 6 with first visible 4 inserts at 2.
	    /// </summary>
	    public virtual void InsertChangedColumns(IGlobalContext GlobalContext)
	    {
	        if (!((LastState.ValueE == Cursor.CountB)))
	        {
	            if (LastState.FlagA)
	            {
	                InsertItem((short)(LastState.ValueE - GetFirstVisibleColumn(GlobalContext)), GlobalContext);
	            }
	
	            if (Cursor.FlagA)
	            {
	                InsertItem((short)(Cursor.CountB - GetFirstVisibleColumn(GlobalContext)), GlobalContext);
	            }
	
	        }
	
	        return;
	    }
	    
	    
	    /// <summary>
	    /// This base version returns false, so the selectable strip in UpdateLayout and the width
	    /// reduction in UpdateScrollRange apply only in overrides.
	    /// </summary>
	    public virtual bool IsSelectable(IGlobalContext GlobalContext)
	    {
	        bool result = false;
	        bool selectable = false;
	        result = selectable;
	        return result;
	    }
	    
	    
	    /// <summary>
	    /// Overrides deactivation with an empty body and does not call the base method, so no base
	    /// deactivation runs.
	    /// </summary>
	    public override void Deactivate(IGlobalContext GlobalContext)
	    {
	        return;
	    }
	    
	    
	    /// <summary>
	    /// This base version returns false, so the item loops in UpdateScrollRange are skipped
	    /// unless an override reports elements.
	    /// </summary>
	    public virtual bool HasElements(IGlobalContext GlobalContext)
	    {
	        bool result = false;
	        bool hasElements = false;
	        result = hasElements;
	        return result;
	    }

	    #endregion
	} // ScrollListElement
} // __Generated.visuelemswincontrols
