/*
 * Drives a scrolling list element. It turns pixel scroll deltas into whole-row shifts plus a
 * leftover offset, keeps the scroll values held on Cursor in step with the first visible row and
 * column, and tells a CallHandler which row ranges came into or left view. InitializeVisuals picks
 * style colours by BorderStyle, while SetClientData binds new client data to the child elements
 * and pulls layout values into Cursor through wrapper objects. Cursor is shared state read and
 * written by most methods; several check it against the context's NullObject and its FlagC before
 * choosing between Cursor fields and the element's own fields, such as SelectedIndex or
 * LastState.Data. UpdateItemsLayout depends on the LastState.FirstValue left by its previous call,
 * where a negative value means no earlier range; RenderRange follows a path of ids to move focus
 * to an item, and ApplyLayout rebuilds bounds, clip and content rectangles on resize before
 * recounting items.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    public partial class ScrollListElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementCheck, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISubscriber, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IAlarmScrollable, PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner {
        /// <summary>
        /// Converts a pixel delta into a change of first row plus a pixel remainder. The delta is
        /// added to the current leading offset; a positive sum is consumed forward row by row from
        /// the current first row, and a negative sum is paid back from earlier rows. Example with
        /// rows 20 high, leading offset 5 and delta 30: the offset is 35, the first row is consumed
        /// (offset 15, rowShift 1), and the next row is taller than 15, so the loop stops. The
        /// scroll value rises by 1 and the page origin becomes 15. A zero sum leaves the row
        /// unchanged and sets origin 0.
        /// </summary>
        public virtual void ScrollBy(short delta, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short row = 0;
            short offset = 0;
            short rowShift = 0;
            short height = 0;
            offset = (short)(delta + GetLeadingOffset(GlobalContext));
            if (offset > 0) {
                // The current first row comes from Cursor.HorizontalScrollValue, narrowed from
                // DINT to INT.
                row = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(Cursor.HorizontalScrollValue);
                // Stops after the last item index; if rows run out, whatever offset remains
                // becomes the page origin.
                for (; !(row > GetItemCount2(GlobalContext) - 1); row++) {
                    height = GetItemHeight(row, GlobalContext);
                    // A row is skipped only when the offset covers its full height; an offset
                    // equal to the height moves past it with remainder 0.
                    if (!(offset < height)) {
                        offset -= height;
                        rowShift++;
                    } else {
                        break;
                    }
                }
            } else {
                if (offset < 0) {
                    // Backward scrolling starts at the row just before the current first row, the
                    // first one that would be revealed.
                    row = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(Cursor.HorizontalScrollValue) - 1);
                    for (; !(row < 0); row--) {
                        height = GetItemHeight(row, GlobalContext);
                        offset += height;
                        rowShift--;
                        // Example: offset -5 with a previous row 20 high gives offset 15 and
                        // rowShift -1, and the loop stops because the offset is no longer
                        // negative. If row 0 is passed and the offset is still negative, that
                        // negative value is kept.
                        if (!(offset < 0)) {
                            break;
                        }
                    }
                }
            }
            // The accumulated row count is applied to the scroll value, and the pixel remainder
            // then goes to the page origin, so together they describe one position.
            Cursor.HorizontalScrollValue = Cursor.HorizontalScrollValue + rowShift;
            SetPageOrigin(offset, GlobalContext);
        }
        /// <summary>
        /// Forwards the element's rectangle and flags to the canvas held in the client data's
        /// global data.
        /// </summary>
        public virtual void DrawElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase7 element, short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Data.GlobalData.Canvas.cdu(element.Rectangle, element.Flags, GlobalContext);
        }
        public virtual void OnAttach(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        /// <summary>
        /// Resynchronises the two Cursor scroll values with the element's first visible column and
        /// row. A child is refreshed only when its value actually changed. The vertical flag drives
        /// HorizontalScrollValue and the horizontal flag drives VerticalScrollValue.
        /// </summary>
        public virtual void UpdateScrollBars(bool vertical, bool horizontal, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            int total = 0;
            short row = 0;
            // With the non-short-circuit &, both the IsScrollable call and the Cursor check are
            // always evaluated; the body runs only when IsScrollable is true and Cursor is not the
            // NullObject.
            if (IsScrollable(GlobalContext) & !((object)Cursor == context.Visuelembase.Constants2.NullObject)) {
                if (vertical) {
                    total = 0;
                    row = 0;
                    // Sums the heights of every row before the first visible column. Example:
                    // first visible column 3 with rows 20 high gives a total of 60; a first
                    // visible column of 0 gives 0, because the loop body never runs.
                    for (; !(row > GetFirstVisibleColumn(GlobalContext) - 1); row++) {
                        total += GetItemHeight(row, GlobalContext);
                    }
                    // The stored position counts as HorizontalScrollValue minus PointA.X. After a
                    // change, the value is set to the exact total and PointA.X is cleared, so the
                    // next call compares against the total directly.
                    if (!(total == Cursor.HorizontalScrollValue - Cursor.PointA.X)) {
                        Cursor.HorizontalScrollValue = total;
                        Cursor.PointA.X = 0;
                        EndColumn.SetModified(true, GlobalContext);
                        // EndColumn is flagged modified, then updated, then the draw batch is
                        // marked dirty; the horizontal branch below uses the same sequence for
                        // ContentElement.
                        EndColumn.Update(GlobalContext);
                        Data.GlobalData.DrawBatch.MarkDirty(GlobalContext);
                    }
                }
                if (horizontal) {
                    // Here the target counts items, not pixels: the first visible row times
                    // ColumnCount2. Example: row 4 with 3 columns gives 12.
                    total = GetFirstVisibleRow(GlobalContext) * ColumnCount2;
                    if (!(total == Cursor.VerticalScrollValue - Cursor.PointA.Y)) {
                        Cursor.VerticalScrollValue = total;
                        Cursor.PointA.Y = 0;
                        ContentElement.SetModified(true, GlobalContext);
                        ContentElement.Update(GlobalContext);
                        // Unlike the vertical branch, this one also recalculates the visible rows,
                        // passing false.
                        CalculateVisibleRows(false, GlobalContext);
                        Data.GlobalData.DrawBatch.MarkDirty(GlobalContext);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the element's colours from the style commands according to BorderStyle and
        /// GetLabelOffset, then derives further colour fields and the values taken from a
        /// CounterSample. Each GetColor call gets a style key name and a literal or constant colour
        /// argument. Every result is masked with 4294967295, so only its low 32 bits are stored.
        /// </summary>
        public virtual void InitializeVisuals(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CounterSample sample = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CounterSample(GlobalContext);
            long high = 0L;
            long low = 0L;
            // SecondaryColor is read first because the label-offset branch below copies it into
            // PrimaryColor.
            BackgroundRect.SecondaryColor = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementBackgroundColor.GetString(), 4292137160L, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
            // CachedParams comes from the owner link through __getDeepCopy. ElementData is then
            // taken from CachedParams the same way, before the style 8 step below changes
            // ElementData's font colour.
            CachedParams = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)GetOwnerLink(GlobalContext).__getDeepCopy(GlobalContext);
            ElementData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)CachedParams.__getDeepCopy(GlobalContext);
            // ContentElement receives the same BorderStyle code that selects the colour scheme
            // here.
            ContentElement.ControlType = BorderStyle;
            // BorderStyle 8, 9 and 10 get the full styled scheme. Any other value takes the else
            // branch, which only sets BackColor and copies it into both column masks.
            if (BorderStyle == 8 | BorderStyle == 9 | BorderStyle == 10) {
                // A label offset of exactly 1 chooses the combo/array-list style keys; any other
                // value chooses the table keys ending in Alt.
                if (GetLabelOffset(GlobalContext) == 1) {
                    // Only style 8 gets its own background key; styles 9 and 10 share
                    // ElementControlColor.
                    if (BorderStyle == 8) {
                        BackColor = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementComboArrayBoxColor.GetString(), 4283453520L, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
                    } else {
                        BackColor = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4288256409L, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
                    }
                    ContentElement.Masks.ColorMaskHigh = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4283453520L, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
                    // EndColumn's mask mirrors the one just given to ContentElement, so both
                    // columns share one value.
                    EndColumn.Masks.ColorMaskHigh = ContentElement.Masks.ColorMaskHigh & 4294967295L;
                    BorderColor = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementComboArrayListFirstColor.GetString(), 4293322470L, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
                    TextColor = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementComboArrayListSecondColor.GetString(), 4290690750L, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
                    AccentColor = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementComboArrayGridColor.GetString(), 4294967295L, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
                    // PrimaryColor starts as the secondary colour; styles 9 and 10 then replace it
                    // with the frame colour, so only style 8 keeps it.
                    BackgroundRect.PrimaryColor = BackgroundRect.SecondaryColor & 4294967295L;
                    if (BorderStyle == 9 | BorderStyle == 10) {
                        BackgroundRect.PrimaryColor = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementFrameColor.GetString(), 4291611852L, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
                    }
                } else {
                    if (BorderStyle == 8) {
                        BackColor = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementTableColumnHeaderColorAlt.GetString(), 4283453520L, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
                    } else {
                        BackColor = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4288256409L, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
                    }
                    ContentElement.Masks.ColorMaskHigh = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4283453520L, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
                    EndColumn.Masks.ColorMaskHigh = ContentElement.Masks.ColorMaskHigh & 4294967295L;
                    BorderColor = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementTableRowsFirstColorAlt.GetString(), 4293322470L, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
                    TextColor = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementTableRowsSecondColorAlt.GetString(), 4290690750L, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
                    AccentColor = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementTableGridColorAlt.GetString(), 4294967295L, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
                    // In the table scheme the grid accent colour also becomes the content line
                    // colour and the primary background colour.
                    ContentElement.LineColor = AccentColor & 4294967295L;
                    BackgroundRect.PrimaryColor = AccentColor & 4294967295L;
                }
                // Only style 8 changes the font colour, and it does so on ElementData.
                if (BorderStyle == 8) {
                    ElementData.Font.Color = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.FontDefaultBrightColor.GetString(), 4294967295L, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
                }
            } else {
                BackColor = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4292137160L, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
                ContentElement.Masks.ColorMaskHigh = BackColor & 4294967295L;
                EndColumn.Masks.ColorMaskHigh = BackColor & 4294967295L;
            }
            // These last assignments run for every BorderStyle, after the scheme above.
            BorderWidth = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementBackgroundColor.GetString(), context.Visuelembase.Constants2.ColorArgbSilver, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
            EndTicks = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementFrameColor.GetString(), context.Visuelembase.Constants2.ColorArgbGray, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
            // EndTicks is fed to a CounterSample. After Update, its low result goes to LastStamp
            // and its high result to BytesRead, each masked to 32 bits.
            sample.BaseValue = EndTicks;
            sample.Update(GlobalContext);
            high = sample.ResultHigh;
            low = sample.ResultLow;
            LastStamp = low & 4294967295L;
            BytesRead = high & 4294967295L;
            // BytesWritten gets the constant white directly, while BytesSkipped asks the style
            // with white as its colour argument.
            BytesWritten = context.Visuelembase.Constants2.ColorWhite & 4294967295L;
            BytesSkipped = context.Visuelembase.Commands.Style.GetColor(context.Visuelembase.StyleKeys.ElementFillColor.GetString(), context.Visuelembase.Constants2.ColorWhite, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 4294967295L;
        }
        /// <summary>
        /// Binds new client data to this element and its children. When a handle is present, it
        /// also refreshes Cursor from ColumnLayout and recomputes scroll ranges before the children
        /// are updated. Always returns false.
        /// </summary>
        public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            short column = 0;
            Data = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(object)clientData;
            ContentElement.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(object)clientData, GlobalContext);
            EndColumn.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(object)clientData, GlobalContext);
            // A ClientDataHandle of -1 skips all Cursor refreshing and range work; the publishing,
            // selection and per-column steps after this block run either way.
            if (!(ClientDataHandle == -1)) {
                if (HasScrollbar && IsScrollable(GlobalContext)) {
                    // Turns the last selected index into a row number by integer division by
                    // ColumnCount2, which must not be 0. Example: index 7 with 3 columns gives 1 +
                    // 6/3 = 3. Index 0 gives 1 + (-1)/3 = 1, because C# integer division truncates
                    // toward zero.
                    Cursor.IndexD = (short)(1 + (LastSelectedIndex - 1) / ColumnCount2);
                } else {
                    Cursor.IndexD = 0;
                }
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper valueWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
                // Each Cursor field is placed in a wrapper, handed to a ColumnLayout read method,
                // then copied back, so the method can replace the field's value. Four fields are
                // refreshed this way, in this order.
                valueWrapper.value = Cursor.CountB;
                ColumnLayout.ReadShortValue(valueWrapper, GlobalContext);
                Cursor.CountB = valueWrapper.value;
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper indexWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
                indexWrapper.value = Cursor.CountA;
                ColumnLayout.ReadIndex(indexWrapper, GlobalContext);
                Cursor.CountA = indexWrapper.value;
                PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper flagWrapper = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
                flagWrapper.value = Cursor.FlagA;
                ColumnLayout.ReadFlag(flagWrapper, GlobalContext);
                Cursor.FlagA = flagWrapper.value;
                PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper activeWrapper = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
                activeWrapper.value = Cursor.FlagB;
                ColumnLayout.ReadActive(activeWrapper, GlobalContext);
                Cursor.FlagB = activeWrapper.value;
                // BorderTop is tied by name to the vertical scroll variable on Cursor, and
                // BorderBottom to the horizontal one.
                BorderTop.SetVariable("m_diverticalscrollvalue", Cursor, GlobalContext);
                BorderBottom.SetVariable("m_dihorizontalscrollvalue", Cursor, GlobalContext);
                // The scroll range and item counts are recomputed only while their extent is still
                // 0, so a non-zero ExtentA or ExtentB is reused. Each extent then becomes its
                // child's MaxValue.
                if (HasScrollbar && Cursor.ExtentA == 0) {
                    UpdateScrollRange(GlobalContext);
                }
                EndColumn.MaxValue = (float)(float)Cursor.ExtentA;
                if (HasChildUpdate && Cursor.ExtentB == 0) {
                    UpdateItemCounts(GlobalContext);
                }
                ContentElement.MaxValue = (float)(float)Cursor.ExtentB;
                // Both page sizes are applied first; then each child is marked modified and
                // updated, ContentElement before EndColumn.
                ApplyPageSize(GlobalContext);
                ApplyPageSize2(GlobalContext);
                ContentElement.SetModified(true, GlobalContext);
                ContentElement.Update(GlobalContext);
                EndColumn.SetModified(true, GlobalContext);
                EndColumn.Update(GlobalContext);
            }
            // Runs whatever the handle, as do the selection and per-column steps below.
            PublishItems(GlobalContext);
            if (IsSelectable(GlobalContext)) {
                OnDataChanged((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(object)clientData, GlobalContext);
            }
            if (HasElements(GlobalContext)) {
                column = 0;
                // Visits columns 0 to ColumnCount - 1; a ColumnCount of 0 or less runs no
                // iteration.
                for (; !(column > ColumnCount - 1); column++) {
                    SetElementRenderData(column, (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(object)clientData, GlobalContext);
                }
            }
            // LastState is bound last, after all child and column work.
            LastState.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(object)clientData, GlobalContext);
            return result;
        }
        /// <summary>
        /// Reports no hit for any position.
        /// </summary>
        public virtual bool HitTest(short position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        /// <summary>
        /// Builds a rectangle from the four edges. When both HasChildUpdate and IsEvenRow hold, the
        /// right edge moves in by inset. Example: right 200 with inset 16 gives 184. The &amp;
        /// operator evaluates IsEvenRow even when HasChildUpdate is false.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle CreateBounds(short left, short top, short right, short bottom, short inset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            bounds.TopLeft.X = left;
            bounds.TopLeft.Y = top;
            bounds.BottomRight.X = right;
            if (HasChildUpdate & IsEvenRow(GlobalContext)) {
                bounds.BottomRight.X = (short)(right - inset);
            }
            bounds.BottomRight.Y = bottom;
            return bounds;
        }
        public virtual short GetScrollOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            return result;
        }
        /// <summary>
        /// Keeps a handler informed of which item rows are in view. When the first visible row
        /// differs from the one saved in LastState.FirstValue, it sends a CallType4 call with the
        /// new start row and works out the rows that left and entered view. It then sends CallType3
        /// calls: one with Unregister true for the rows that left, unless no earlier row was saved,
        /// and one with Unregister false for the rows that entered. Always returns false.
        /// </summary>
        public virtual bool UpdateItemsLayout(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            short span = 0;
            short newLast = 0;
            short oldLast = 0;
            short newFrom = 0;
            short newTo = 0;
            short oldFrom = 0;
            short oldTo = 0;
            if (!(LastState.FirstValue == GetFirstVisibleRow(GlobalContext))) {
                // Each call to CallHandler is skipped when it is the context's NullObject, but the
                // ranges are still computed and the saved row is still updated.
                if (!((object)CallHandler == context.Visuelembase.Constants2.NullObject)) {
                    CallArgs.StartRow = GetFirstVisibleRow(GlobalContext);
                    CallArgs.CallType = context.Visuelemswincontrols.VisuConstants.CallType4;
                    CallHandler.ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this, Visualisation, (object)CallArgs, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                }
                // span, the preferred height of item 0, is added to each first row to find its
                // last row. With no items or no elements it stays 0, which makes each range end
                // one before its start.
                if (GetItemCount2(GlobalContext) > 0 & HasElements(GlobalContext)) {
                    span = GetPreferredHeight(0, GlobalContext);
                }
                newLast = (short)(GetFirstVisibleRow(GlobalContext) + span - 1);
                oldLast = (short)(LastState.FirstValue + span - 1);
                // A negative saved row means nothing was registered yet, so only the new range is
                // sent.
                if (LastState.FirstValue < 0) {
                    newFrom = GetFirstVisibleRow(GlobalContext);
                    newTo = newLast;
                } else {
                    // Disjoint windows: the whole old range leaves and the whole new one enters.
                    // Example with span 5: old first row 10 (rows 10 to 14) and new first row 20
                    // give out 10 to 14 and in 20 to 24.
                    if (oldLast < GetFirstVisibleRow(GlobalContext) | newLast < LastState.FirstValue) {
                        oldFrom = LastState.FirstValue;
                        oldTo = oldLast;
                        newFrom = GetFirstVisibleRow(GlobalContext);
                        newTo = newLast;
                    } else {
                        // Overlapping, moving forward: rows before the new first row leave, and
                        // rows after the old last row enter. Example with span 5: old 10 (10 to
                        // 14) and new 12 (12 to 16) give out 10 to 11 and in 15 to 16.
                        if (LastState.FirstValue < GetFirstVisibleRow(GlobalContext)) {
                            oldFrom = LastState.FirstValue;
                            oldTo = (short)(GetFirstVisibleRow(GlobalContext) - 1);
                            newFrom = (short)(oldLast + 1);
                            newTo = newLast;
                        } else {
                            // Overlapping, moving back: rows after the new last row leave, and
                            // rows before the old first row enter. Example with span 5: old 10 and
                            // new 7 (7 to 11) give out 12 to 14 and in 7 to 9.
                            oldFrom = (short)(newLast + 1);
                            oldTo = oldLast;
                            newFrom = GetFirstVisibleRow(GlobalContext);
                            newTo = (short)(LastState.FirstValue - 1);
                        }
                    }
                }
                if (!((object)CallHandler == context.Visuelembase.Constants2.NullObject)) {
                    CallArgs.CallType = context.Visuelemswincontrols.VisuConstants.CallType3;
                    // The unregister call precedes the register call. CallArgs is reused, so
                    // StartRow, EndRow and Unregister are all rewritten before each send.
                    if (!(LastState.FirstValue < 0)) {
                        CallArgs.StartRow = oldFrom;
                        CallArgs.EndRow = oldTo;
                        CallArgs.Unregister = true;
                        CallHandler.ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this, Visualisation, (object)CallArgs, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                    }
                    CallArgs.StartRow = newFrom;
                    CallArgs.EndRow = newTo;
                    CallArgs.Unregister = false;
                    CallHandler.ElementCall((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this, Visualisation, (object)CallArgs, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                }
            }
            // Saved on every call, even when unchanged, so the next call compares against the
            // current first row.
            LastState.FirstValue = GetFirstVisibleRow(GlobalContext);
            return result;
        }
        /// <summary>
        /// Returns Cursor.OffsetD when Cursor is not the NullObject and FlagC is set, otherwise
        /// SelectedIndex. The &amp;&amp; short-circuits, so FlagC is read only on a real Cursor.
        /// </summary>
        public virtual short GetSelectedIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            short result = 0;
            short index = 0;
            if ((object)Cursor != context.Visuelembase.Constants2.NullObject && Cursor.FlagC) {
                index = Cursor.OffsetD;
            } else {
                index = SelectedIndex;
            }
            result = index;
            return result;
        }
        public virtual void OnDetach(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual void OnFocus(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        public virtual short GetFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            return result;
        }
        /// <summary>
        /// Moves focus along a path of ids: path[level] must match this element's id, and
        /// path[level + 1] then names the item to focus, so path needs at least level + 2 entries
        /// in that case. When the id matches and ShouldRedraw holds, the target is split into row
        /// and column, the element and then the item are focused, and LevelZero is returned. A
        /// mismatch, or no redraw, returns LevelOne. A target row or column out of range leaves the
        /// result at 0.
        /// </summary>
        public virtual long RenderRange(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState oldState, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState newState, short[] path, short depth, short id, short level, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            long result = 0L;
            short target = 0;
            short column = 0;
            short row = 0;
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element = null;
            short itemCount = 0;
            short columnCount = 0;
            short visibleCount = 0;
            if (path[(int)level] == id) {
                if (ShouldRedraw(GlobalContext)) {
                    target = path[level + 1];
                    // Item height and top index are reset to 0 before the target is split; the
                    // loop below then raises the top index step by step.
                    SetItemHeight(0, GlobalContext);
                    SetTopIndex(0, GlobalContext);
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper columnWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                    SplitIndex(target, rowWrapper, columnWrapper, GlobalContext);
                    row = rowWrapper.value;
                    column = columnWrapper.value;
                    itemCount = GetItemCount2(GlobalContext);
                    // columnCount comes from GetItemSpacing(0), which returns 0 in this class
                    // unless overridden; with 0 the column test below never passes and the result
                    // stays 0.
                    if (HasElements(GlobalContext)) {
                        columnCount = GetItemSpacing(0, GlobalContext);
                    }
                    if (column < columnCount & row < itemCount) {
                        // The masked result of SetFocusedElement is replaced by LevelZero once the
                        // item is focused below.
                        result = context.Visuelembase.SetFocusedElement(Data, newState, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(object)GetSurroundingRect(GlobalContext), depth, id, level, this, GlobalContext) & 4294967295L;
                        // When the column is at or past the page index, the item height is set to
                        // the columns beyond it plus one, and the first visible row is subtracted
                        // from the column. Example: column 6 with page index 4 sets 3.
                        if (!(column < GetPageIndex(GlobalContext))) {
                            SetItemHeight((short)(column - GetPageIndex(GlobalContext) + 1), GlobalContext);
                            column -= GetFirstVisibleRow(GlobalContext);
                        }
                        itemCount = GetItemCount2(GlobalContext);
                        PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper partialFlag = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                        short firstVisible = CountVisibleItems(partialFlag, GlobalContext);
                        visibleCount = firstVisible;
                        PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper loopFlag;
                        short nextVisible;
                        // While the row is not below the visible count, each pass raises the top
                        // index by 1, lowers the row by 1 and recounts the visible items. Example:
                        // row 5 with 3 visible items takes passes until the row falls below the
                        // recounted visible count.
                        for (; row >= visibleCount & row < itemCount; visibleCount = nextVisible) {
                            SetTopIndex((short)(GetFirstVisibleColumn(GlobalContext) + 1), GlobalContext);
                            row--;
                            loopFlag = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                            nextVisible = CountVisibleItems(loopFlag, GlobalContext);
                        }
                        // The element is addressed by the first visible column plus the remaining
                        // row, and by the adjusted column; its surrounding rectangle is passed as
                        // the focused item's area.
                        element = GetElementInstance((short)(GetFirstVisibleColumn(GlobalContext) + row), column, GlobalContext);
                        context.Visuelembase.SetFocusedItem(Data, newState, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(object)element.GetSurroundingRect((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext), target, target, (short)(level + 1), GlobalContext);
                        result = context.Visuelembase.Constants.LevelZero & 4294967295L;
                    }
                } else {
                    result = context.Visuelembase.Constants.LevelOne & 4294967295L;
                }
            } else {
                result = context.Visuelembase.Constants.LevelOne & 4294967295L;
            }
            return result;
        }
        /// <summary>
        /// Returns true only when the PhaseTwo bit is set in the shared item flags, the style value
        /// read under SelectionModeLabel equals 1, and GetElementSpacing returns 2.
        /// </summary>
        public virtual bool IsAnyEditing(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            long state = 0L;
            bool modeSet = false;
            bool flagSet = false;
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper firstWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            firstWrapper.value = state;
            int firstValue = context.Visuelembase.Commands.Style.GetDINT(SelectionModeLabel.GetString(), 0, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)firstWrapper, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            state = firstWrapper.value;
            PELTELOR.ElreVia.ConvertedIECCode.LongWrapper secondWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
            secondWrapper.value = state;
            int secondValue = context.Visuelembase.Commands.Style.GetDINT(SelectionModeLabel.GetString(), 0, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)secondWrapper, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            state = secondWrapper.value;
            modeSet = secondValue == 1;
            // Any bit shared between the item flags and PhaseTwo makes flagSet true.
            flagSet = !((context.Visuelembase.Commands.Items.flags & context.Visuelembase.Constants.PhaseTwo) == 0L);
            result = flagSet && modeSet != false && GetElementSpacing(GlobalContext) == 2;
            return result;
        }
        /// <summary>
        /// When Cursor is not the NullObject and has FlagC, stores the chart draw context in
        /// Cursor.Zoom, builds a zoom from x and y offset by a transformed corner point, and hands
        /// it to CloneSummary. When the element is scrollable, it also calls cgb with true. Always
        /// returns false.
        /// </summary>
        public virtual bool UpdateHighlight(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, short corner, short x, short y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement zoom = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            if ((object)Cursor != context.Visuelembase.Constants2.NullObject && Cursor.FlagC) {
                Cursor.Zoom = Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
                bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)CloneDefaultBounds(GlobalContext).__getDeepCopy(GlobalContext);
                // corner picks the X source and the Y source separately: 0 uses bounds for both, 1
                // uses bounds X with ClipRect Y, 2 uses ClipRect X with bounds Y, and 3 uses
                // ClipRect for both. Any other value leaves zoom as constructed, and it is still
                // passed on. Each offset is x or y minus the transformed first point, and
                // Cursor.Zoom's scale and gain pass through as floats.
                if (corner == 0) {
                    zoom.SetWithDivisors(-Cursor.Zoom.ForwardIndex(bounds.Items[0].X, GlobalContext) + x, -Cursor.Zoom.ForwardCount(bounds.Items[0].Y, GlobalContext) + y, (float)Cursor.Zoom.ScaleX, (float)Cursor.Zoom.ScaleY, (float)Cursor.Zoom.GainX, (float)Cursor.Zoom.GainY, GlobalContext);
                } else if (corner == 1) {
                    zoom.SetWithDivisors(-Cursor.Zoom.ForwardIndex(bounds.Items[0].X, GlobalContext) + x, -Cursor.Zoom.ForwardCount(ClipRect.Items[0].Y, GlobalContext) + y, (float)Cursor.Zoom.ScaleX, (float)Cursor.Zoom.ScaleY, (float)Cursor.Zoom.GainX, (float)Cursor.Zoom.GainY, GlobalContext);
                } else if (corner == 2) {
                    zoom.SetWithDivisors(-Cursor.Zoom.ForwardIndex(ClipRect.Items[0].X, GlobalContext) + x, -Cursor.Zoom.ForwardCount(bounds.Items[0].Y, GlobalContext) + y, (float)Cursor.Zoom.ScaleX, (float)Cursor.Zoom.ScaleY, (float)Cursor.Zoom.GainX, (float)Cursor.Zoom.GainY, GlobalContext);
                } else if (corner == 3) {
                    zoom.SetWithDivisors(-Cursor.Zoom.ForwardIndex(ClipRect.Items[0].X, GlobalContext) + x, -Cursor.Zoom.ForwardCount(ClipRect.Items[0].Y, GlobalContext) + y, (float)Cursor.Zoom.ScaleX, (float)Cursor.Zoom.ScaleY, (float)Cursor.Zoom.GainX, (float)Cursor.Zoom.GainY, GlobalContext);
                }
                Data.GlobalData.ChartMath.CloneSummary(zoom, GlobalContext);
            }
            if (IsScrollable(GlobalContext)) {
                Data.GlobalData.ChartMath.cgb(true, GlobalContext);
            }
            return result;
        }
        public virtual bool CanHandleKey(short key, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        /// <summary>
        /// Rebuilds the element's rectangles when resize is true, then always recounts items.
        /// Always returns false.
        /// </summary>
        public virtual bool ApplyLayout(short mode, bool keepColumns, bool resize, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short column = 0;
            short inset = 1;
            if (resize) {
                // The rectangle spans BaseState's point plus Extra1 across and Extra2 down.
                // Example: X 10, Y 20, Extra1 100 and Extra2 50 give corners (10,20) and (110,70).
                topLeft.X = BaseState.X;
                topLeft.Y = BaseState.Y;
                bottomRight.X = (short)(BaseState.X + BaseState.Extra1);
                bottomRight.Y = (short)(BaseState.Y + BaseState.Extra2);
                context.Visuelembase.SetRectangleCorners(topLeft, bottomRight, Bounds, GlobalContext);
                // ClipRect is Bounds shrunk by 1 on each side, taken after Bounds is set so it
                // follows the new size.
                ClipRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
                context.Visuelembase.DeflateRegion(ClipRect, inset, inset, inset, inset, GlobalContext);
                // ContentEnd is Bounds with both bottom corners moved down by 1.
                ContentEnd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
                ContentEnd.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].Y = (short)(ContentEnd.Items[(int)context.Visuelembase.Constants2.CornerBottomRight].Y + 1);
                ContentEnd.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(ContentEnd.Items[(int)context.Visuelembase.Constants2.CornerBottomLeft].Y + 1);
                // Columns are laid out again with the given mode only when keepColumns is false
                // and there are elements.
                if (!keepColumns && HasElements(GlobalContext)) {
                    column = 0;
                    for (; !(column > ColumnCount - 1); column++) {
                        CanSelectRange(column, mode, GlobalContext);
                    }
                }
                // These run after the rectangle updates, in this order, with the page size last.
                UpdateScrollVisibility(GlobalContext);
                UpdateBorderFrames(GlobalContext);
                UpdateOrdinal(GlobalContext);
                ApplyPageSize2(GlobalContext);
            }
            // Runs even without resize, so item counts are refreshed on every call.
            UpdateItemCounts(GlobalContext);
            return result;
        }
        public virtual short GetItemSpacing(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            return result;
        }
        /// <summary>
        /// Splits each offset into a whole index and a remainder. FindRowAtOffset turns rowOffset
        /// into a top index and page origin, and SplitCoordinates turns columnOffset into an item
        /// height and label top. The row part is applied before the column part. Always returns
        /// false.
        /// </summary>
        public virtual bool MoveCursor(int rowOffset, int columnOffset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            short index = 0;
            short remainder = 0;
            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowIndexWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowRemainderWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
            FindRowAtOffset(rowOffset, rowIndexWrapper, rowRemainderWrapper, GlobalContext);
            index = rowIndexWrapper.value;
            remainder = rowRemainderWrapper.value;
            SetTopIndex(index, GlobalContext);
            SetPageOrigin(remainder, GlobalContext);
            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper columnIndexWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
            PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper columnRemainderWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
            SplitCoordinates(columnOffset, columnIndexWrapper, columnRemainderWrapper, GlobalContext);
            index = columnIndexWrapper.value;
            remainder = columnRemainderWrapper.value;
            SetItemHeight(index, GlobalContext);
            SetLabelTop(remainder, GlobalContext);
            return result;
        }
        public virtual short GetPageSize(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            return result;
        }
        /// <summary>
        /// Stores the items array under the same Cursor and FlagC test used by GetSelectedIndex: in
        /// Cursor.Values when it holds, otherwise in LastState.Data. Always returns false.
        /// </summary>
        public virtual bool SetItemList(long[] items, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            if ((object)Cursor != context.Visuelembase.Constants2.NullObject && Cursor.FlagC) {
                Cursor.Values = items;
            } else {
                LastState.Data = items;
            }
            return result;
        }
        /// <summary>
        /// Returns false for every index and frame.
        /// </summary>
        public virtual bool SetFrameSnapshot(short index, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots frame, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            frame = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)frame.__getDeepCopy(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
