/*
 * Routes one visualisation input event through a chain of handlers and chooses the nearest element
 * in a direction for navigation. DispatchInputEvent wraps HandleInputEvent, holding
 * EventFlags.IsLocked true during a MouseUp and clearing it afterwards. HandleInputEvent tries its
 * stages in a fixed order: swallowing text input, a step command, style fallback, key input, a
 * locked animation element, movement, ProcessEvent, and then element dispatch or a second
 * ProcessEvent pass. Most later stages run only while handled is still false, and most calls are
 * bracketed by ApplyLayoutCore and ApplyLayoutAltCore using one copy of the bounds.
 * FindNearestElement scans candidate ids using IndexOfShort, FillDefaultRange,
 * RectanglesOverlapOnAxis and ComputeAxisDistance, and leaves the winning state in candidateState.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;

    public partial class __GlobalContext : IGlobalContext3, IGlobalContext2, IVisuGlobalContextProxy8, IVisuGlobalContextProxy7, IVisuGlobalContextProxy6, IVisuGlobalContextProxy5, IVisuGlobalContextProxy4, IVisuGlobalContextProxy3, IVisuGlobalContextProxy2, IVisuGlobalContextProxy, IVisuGlobalContextAccess7, IVisuGlobalContextAccess6, IVisuGlobalContextAccess5, IVisuGlobalContextAccess4, IVisuGlobalContextAccess3, IVisuGlobalContextAccess2, IVisuGlobalContextAccess, IGlobalContext, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuGlobalContextTraceAccess
    {
        public partial class __Visuelembase
        {
            /// <summary>
            /// Returns true only when an active, non-pending editbox swallows a text-input event;
            /// every other path returns false, whether or not a stage handled the event. The
            /// visuEvent parameter may be replaced by the step command's copy, so later stages see
            /// the event as the step left it.
            /// </summary>
            public bool HandleInputEvent(IVisualisationIEC visualisation, visuelembase.ClientData2 clientData, cmpvisuhandler.VisuEvent visuEvent, visuelembase.ElementCommand command, long eventParameter, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;
                bool result = false;
                bool handled = false;
                bool forwardToElement = false;
                cmpvisuhandler.VisuRectangle bounds = new cmpvisuhandler.VisuRectangle(GlobalContext);
                visuelembase.StepCommand step = new visuelembase.StepCommand(GlobalContext);
                cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
                if ((visuEvent.Source == context.Cmpvisuhandler.EventKind.MouseDown) | (visuEvent.Source == context.Cmpvisuhandler.EventKind.MouseUp)) {
                    point = context.Visuelembase.GetEventPoint(visuEvent, GlobalContext);
                }
                bool isTextInput = context.Visuelembase.IsSimpleKind(visuEvent, GlobalContext);
                // The single & evaluates all three operands, so IsInputActive and IsPending2 are
                // called for every event, not only for text input.
                if (clientData.InputData.EditboxInput.IsInputActive(GlobalContext) & !clientData.InputData.EditboxInput.IsPending2(GlobalContext) & isTextInput) {
                    result = true;
                    return result;
                }
                else {
                    bool isMasked = context.Visuelembase.HasAllFlags(visuEvent, GlobalContext);
                    long eventValue = context.Visuelembase.GetEmptyValue(visuEvent, GlobalContext);
                    // The step command runs only for events that carry all the flags HasAllFlags
                    // checks and whose GetEmptyValue result is zero.
                    if (isMasked & (eventValue == 0)) {
                        step.Index = clientData.GlobalData.ahn;
                        step.Info = visuEvent;
                        step.Execute(GlobalContext);
                        // Later stages read the copy returned by __getDeepCopy of step.Info, not
                        // the object still held by step.
                        visuEvent = ((cmpvisuhandler.VisuEvent)(step.Info.__getDeepCopy(GlobalContext)));
                        context.Visuelembase.RefreshAndRoute(clientData, visuEvent, step, GlobalContext);
                        // PositionTracker sees the step only when the event matches the value
                        // stored in clientData.GlobalData.ffm.
                        bool matches = context.Visuelembase.MatchesDintValue(clientData.GlobalData.ffm, visuEvent, GlobalContext);
                        if (matches) {
                            clientData.GlobalData.PositionTracker.Dispatch(step, GlobalContext);
                        }
                    }
                    // The flag test is repeated because visuEvent may have been replaced by the
                    // step command above.
                    bool isMaskedAfterStep = context.Visuelembase.HasAllFlags(visuEvent, GlobalContext);
                    // TryHandle is always evaluated because of the single &; the early return
                    // happens only when it succeeds and the event is not masked, and it returns
                    // false.
                    if (context.Visuelembase.Commands.StyleFallback.TryHandle(visuEvent, clientData, GlobalContext) & !isMaskedAfterStep) {
                        return result;
                    }
                    else {
                        handled = context.Visuelembase.HandleKeyInput(clientData, visuEvent, GlobalContext);
                        // Forwarding to a locked animation element happens only when key handling
                        // failed and an element is present, i.e. not the NullObject sentinel.
                        if (!handled && !ReferenceEquals(clientData.InputData.Animation.Element, context.Visuelembase.Constants2.NullObject) && clientData.InputData.Animation.IsLocked) {
                            forwardToElement = false;
                            if (visuEvent.Source == context.Cmpvisuhandler.EventKind.akm | visuEvent.Source == context.Cmpvisuhandler.EventKind.akn) {
                                forwardToElement = true;
                            }
                            else if (visuEvent.Source == context.Cmpvisuhandler.EventKind.awh) {
                                forwardToElement = true;
                            }
                            if (forwardToElement) {
                                // If the animation element accepts the event, every later stage is
                                // skipped, including the layout calls and the IsDirty update.
                                if (clientData.InputData.Animation.Element.HandleInput((IVisuStructEvent)visuEvent, GlobalContext)) {
                                    return result;
                                }
                            }
                        }
                        // This bounds copy is passed unchanged to every
                        // ApplyLayoutCore/ApplyLayoutAltCore pair below, so each pair works from
                        // the same rectangle.
                        bounds = ((cmpvisuhandler.VisuRectangle)(clientData.PrimaryStore.__getDeepCopy(GlobalContext)));
                        if (!handled & context.Visuelembase.IsMouseEvent(visuEvent, GlobalContext)) {
                            context.Visuelembase.ApplyLayoutCore(visualisation, clientData, true, bounds, GlobalContext);
                            // Movement handling runs inside a layout bracket forced to true,
                            // independent of clientData.IsPending.
                            handled = context.Visuelembase.EventFlags.RenderSettings.HandleMovement(visuEvent, clientData, GlobalContext);
                            context.Visuelembase.ApplyLayoutAltCore(visualisation, clientData, true, bounds, GlobalContext);
                        }
                        clientData.InputData.Timers.ClearFlags(GlobalContext);
                        // IsDirty becomes false only for MouseMove and bnp; for example, MouseDown
                        // sets it true and MouseMove sets it false. The reset further down depends
                        // on this value.
                        clientData.InputData.IsDirty = !(visuEvent.Source == context.Cmpvisuhandler.EventKind.MouseMove) & !(visuEvent.Source == context.Cmpvisuhandler.EventKind.bnp);
                        context.Visuelembase.ApplyLayoutCore(visualisation, clientData, clientData.IsPending, bounds, GlobalContext);
                        if (!handled & !command.CheckOverlapForInput(visuEvent, GlobalContext)) {
                            // Offset zero is passed here; the real eventParameter is used only in
                            // the fallback ProcessEvent call further down.
                            handled = context.Visuelembase.ProcessEvent(visualisation, clientData, visuEvent, 0L, true, GlobalContext);
                        }
                        context.Visuelembase.ApplyLayoutAltCore(visualisation, clientData, clientData.IsPending, bounds, GlobalContext);
                        if (!handled) {
                            // Element dispatch is skipped for kind akp and when IsHandledByIv is
                            // false, both of which fall through to the second ProcessEvent pass.
                            if (visuEvent.Source != context.Cmpvisuhandler.EventKind.akp && context.Visuelembase.IsHandledByIv(command, GlobalContext)) {
                                // DispatchEventToElement reports success through the wrapper, and
                                // its value is copied back into handled.
                                BoolWrapper handledWrapper = new BoolWrapper(handled);
                                context.Visuelembase.DispatchEventToElement(clientData, visuEvent, handledWrapper, GlobalContext);
                                handled = handledWrapper.value;
                            }
                            else {
                                context.Visuelembase.ApplyLayoutCore(visualisation, clientData, true, bounds, GlobalContext);
                                // The return value of this pass is ignored, so handled stays false
                                // after it.
                                context.Visuelembase.ProcessEvent(visualisation, clientData, visuEvent, eventParameter, false, GlobalContext);
                                context.Visuelembase.ApplyLayoutAltCore(visualisation, clientData, true, bounds, GlobalContext);
                            }
                        }
                        // The hover state is reset only when a MouseMove or bnp event left IsDirty
                        // false, meaning nothing between here and the assignment above set it.
                        if ((visuEvent.Source == context.Cmpvisuhandler.EventKind.MouseMove | visuEvent.Source == context.Cmpvisuhandler.EventKind.bnp) & !clientData.InputData.IsDirty) {
                            clientData.InputData.Scale = 1;
                            clientData.InputData.HoverElement = null;
                        }
                        // Kind akn also clears flagged timers and palette slot flags after all
                        // other handling has run.
                        if (visuEvent.Source == context.Cmpvisuhandler.EventKind.akn) {
                            clientData.InputData.Timers.DetachFlagged(GlobalContext);
                            clientData.InputData.Palette.ResetSlotFlags(GlobalContext);
                        }
                        return result;
                    }
                }
            }
            /// <summary>
            /// The returned value is exactly what HandleInputEvent returned.
            /// </summary>
            public bool DispatchInputEvent(IVisualisationIEC visualisation, visuelembase.ClientData2 clientData, cmpvisuhandler.VisuEvent visuEvent, visuelembase.ElementCommand command, long eventParameter, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)(GlobalContext);
                bool result = false;
                if (visuEvent.Source == context.Cmpvisuhandler.EventKind.MouseUp) {
                    // The lock is set only for MouseUp, but the line after the call clears it for
                    // every kind, so no event leaves it set.
                    context.Visuelembase.EventFlags.IsLocked = true;
                }
                result = context.Visuelembase.HandleInputEvent(visualisation, clientData, visuEvent, command, eventParameter, GlobalContext);
                context.Visuelembase.EventFlags.IsLocked = false;
                // For kind bve, the chart text record batch is closed after the event has been
                // fully handled.
                if (visuEvent.Source == context.Cmpvisuhandler.EventKind.bve) {
                    clientData.GlobalData.ChartMath.CloseTextRecordBatch(clientData, GlobalContext);
                }
                return result;
            }
            /// <summary>
            /// On MouseDown or MouseUp, opens the timers' current element if it is a layout handler
            /// that asks to be redrawn; otherwise it activates the item holder. Returns false on
            /// every path.
            /// </summary>
            public bool HandleHoverTarget(visuelembase.ClientData2 clientData, cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)(GlobalContext);
                bool result = false;
                visuelembase.IElementLayoutHandler handler = null;
                bool redrawn = false;
                if ((visuEvent.Source == context.Cmpvisuhandler.EventKind.MouseDown) | (visuEvent.Source == context.Cmpvisuhandler.EventKind.MouseUp)) {
                    redrawn = false;
                    // NullObject is the sentinel for "no current element"; in that case, control
                    // goes straight to Activate.
                    if (!(ReferenceEquals(clientData.InputData.Timers.CurrentElement, context.Visuelembase.Constants2.NullObject))) {
                        // Elements that do not implement IElementLayoutHandler are treated like
                        // elements that need no redraw and lead to Activate.
                        if ((handler = (clientData.InputData.Timers.CurrentElement as visuelembase.IElementLayoutHandler)) != null) {
                            if (handler.ShouldRedraw(GlobalContext)) {
                                redrawn = true;
                                context.Visuelembase.Commands.ItemHolder.OpenElement(clientData, clientData.InputData.Timers.CurrentElement, GlobalContext);
                            }
                        }
                    }
                    if (!(redrawn)) {
                        context.Visuelembase.Commands.ItemHolder.Activate(clientData, GlobalContext);
                    }
                }
                return result;
            }
            /// <summary>
            /// Runs ApplyLayoutAlt with the flag forced true and always returns false.
            /// </summary>
            public bool RefreshElement2(IVisualisationIEC visualisation, visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)(GlobalContext);
                bool result = false;
                context.Visuelembase.ApplyLayoutAlt(visualisation, clientData, true, GlobalContext);
                return result;
            }
            /// <summary>
            /// Returns false for any event; the parameter is not read.
            /// </summary>
            public bool ProbeEventTarget(cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
            {
                bool result = false;
                return result;
            }
            /// <summary>
            /// Binds a new VisualElementHandler to the copy of element returned by __getDeepCopy
            /// and returns whatever ExecuteVisu reports.
            /// </summary>
            public bool ProcessElementEvent(IVisualisationIEC visualisation, visuelembase.ClientData2 clientData, cmpvisuhandler.VisuEvent visuEvent, bool isPrimary, bool isLast, visuelembase.VisuElement3 element, IGlobalContext GlobalContext)
            {
                element = ((visuelembase.VisuElement3)(element.__getDeepCopy(GlobalContext)));
                bool result = false;
                visuelembase.VisualElementHandler handler = new visuelembase.VisualElementHandler(GlobalContext);
                handler.Bind(visualisation, clientData, visuEvent, isPrimary, isLast, element, GlobalContext);
                result = handler.ExecuteVisu(GlobalContext);
                return result;
            }
            /// <summary>
            /// Makes clientData visible through EventFlags.FontCache while ProcessElementEvent
            /// runs, then sets it back to null.
            /// </summary>
            public bool ProcessElementEventWithOwner(IVisualisationIEC visualisation, visuelembase.ClientData2 clientData, cmpvisuhandler.VisuEvent visuEvent, bool isPrimary, bool isLast, visuelembase.VisuElement3 element, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)(GlobalContext);
                element = ((visuelembase.VisuElement3)(element.__getDeepCopy(GlobalContext)));
                bool result = false;
                context.Visuelembase.EventFlags.FontCache = clientData;
                result = context.Visuelembase.ProcessElementEvent(visualisation, clientData, visuEvent, isPrimary, isLast, element, GlobalContext);
                context.Visuelembase.EventFlags.FontCache = null;
                return result;
            }
            /// <summary>
            /// Returns false whatever the client data.
            /// </summary>
            public bool IsElementEventEnabled(visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
            {
                bool result = false;
                return result;
            }
            /// <summary>
            /// Delegates to Stringutils.CompareChars on the raw values of both strings and returns
            /// its result unchanged.
            /// </summary>
            public short CompareIecStrings(__Predefined.__IecString first, __Predefined.__IecString second, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)(GlobalContext);
                short result = 0;
                result = context.Stringutils.CompareChars(first.value, second.value, GlobalContext);
                return result;
            }
            /// <summary>
            /// Returns zero for any code and event; neither input is read.
            /// </summary>
            public short ResolveEventCode(short code, cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
            {
                short result = 0;
                return result;
            }
            /// <summary>
            /// Splits text on commas and writes each token, converted with STRING_TO_INT, into ids
            /// from index zero. Returns LevelTwo, masked to 32 bits, for empty text and 0
            /// otherwise. The number of ids written is not returned.
            /// </summary>
            public long ParseElementIds(__Predefined.__IecString text, short[] ids, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)(GlobalContext);
                // The parsing reads a copy of text made by __getDeepCopy.
                text = text.__getDeepCopy();
                long result = 0L;
                visuelembase.TextReader reader = new visuelembase.TextReader(GlobalContext);
                bool finished = false;
                short count = 0;
                __Predefined.__IecString token = new __Predefined.__IecString();
                if (context.Stringutils.IsTextEmpty(text.value, GlobalContext)) {
                    // Masking with 4294967295L keeps the low 32 bits, so the constant is returned
                    // as an unsigned 32-bit value.
                    result = context.Visuelembase.Constants.LevelTwo & 4294967295L;
                    return result;
                }
                else {
                    reader.Initialize(text, new __Predefined.__IecString(1, ","), GlobalContext);
                    // At most MaxIndex tokens are stored (indices 0 to MaxIndex-1), so ids needs
                    // that many slots unless the reader reports the end sooner.
                    while (count < context.Visuelembase.Constants.MaxIndex & !finished) {
                        BoolWrapper endReached = new BoolWrapper(false);
                        IntWrapper start = new IntWrapper(0);
                        IntWrapper length = new IntWrapper(0);
                        __Predefined.__IecString next = reader.NextToken(endReached, start, length, GlobalContext);
                        // The token returned together with the end signal is still stored; for
                        // example, if the reader returns 3, 7 and 12 and flags the end with 12,
                        // ids holds 3, 7, 12.
                        finished = endReached.value;
                        token.__MOVE(next);
                        ids[count] = __Predefined.__ConversionFunctions.STRING_TO_INT(token);
                        count++;
                    }
                    return result;
                }
            }
            /// <summary>
            /// Marks the animation state dirty and zeroes its handle, the same pair of writes that
            /// FindNearestElement applies to candidateState after copying it. Returns false.
            /// </summary>
            public bool ResetElementState(visuelembase.ClientData2 clientData, IGlobalContext GlobalContext)
            {
                bool result = false;
                clientData.InputData.Animation.IsDirty = true;
                clientData.InputData.Animation.Handle = 0L;
                return result;
            }
            /// <summary>
            /// Linear search of the first count entries of values; returns the first matching
            /// index, or -1. For example, 7 in {3,7,7} with count 3 gives 1, and with count 1 gives
            /// -1.
            /// </summary>
            public short IndexOfShort(short value, short[] values, short count, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)(GlobalContext);
                short result = 0;
                short index = 0;
                result = -1;
                // A NullObject array or a count of zero or less gives -1 without reading values.
                if (!ReferenceEquals(values, context.Visuelembase.Constants2.NullObject) & count > 0) {
                    index = 0;
                    for (; index <= count - 1; index++) {
                        if (values[index] == value) {
                            result = index;
                            return result;
                        }
                    }
                }
                return result;
            }
            /// <summary>
            /// Writes NoIndex into both slot arrays from level up to and including MaxIndex; for
            /// example, level 2 with MaxIndex 4 resets indices 2, 3 and 4. Both arrays therefore
            /// need MaxIndex+1 entries. Returns false.
            /// </summary>
            public bool FillDefaultRange(visuelembase.VisualElementState state, short level, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)(GlobalContext);
                bool result = false;
                short index = 0;
                index = level;
                for (; index <= context.Visuelembase.Constants.MaxIndex; index++) {
                    state.PrimarySlots[index] = context.Visuelembase.Constants.NoIndex;
                    state.SecondarySlots[index] = context.Visuelembase.Constants.NoIndex;
                }
                return result;
            }
            /// <summary>
            /// Tests whether two rectangles' spans overlap on the axis that crosses the movement
            /// direction: Y spans for StatusFive and StatusSeven, X spans for StatusSix and
            /// StatusEight, and false for any other direction.
            /// </summary>
            public bool RectanglesOverlapOnAxis(long direction, cmpvisuhandler.VisuRectangle first, cmpvisuhandler.VisuRectangle second, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)(GlobalContext);
                first = ((cmpvisuhandler.VisuRectangle)(first.__getDeepCopy(GlobalContext)));
                second = ((cmpvisuhandler.VisuRectangle)(second.__getDeepCopy(GlobalContext)));
                bool result = false;
                if (direction == context.Visuelembase.Constants.StatusFive | direction == context.Visuelembase.Constants.StatusSeven) {
                    // The comparisons are inclusive, so touching edges count as overlap; for
                    // example, Y spans 0..10 and 10..20 overlap.
                    result = first.BottomRight.Y >= second.TopLeft.Y & second.BottomRight.Y >= first.TopLeft.Y;
                }
                else {
                    if (direction == context.Visuelembase.Constants.StatusSix | direction == context.Visuelembase.Constants.StatusEight) {
                        result = first.BottomRight.X >= second.TopLeft.X & second.BottomRight.X >= first.TopLeft.X;
                    }
                }
                return result;
            }
            /// <summary>
            /// Returns a signed distance along the direction axis, positive when to lies on the
            /// side the direction names: StatusFive gives from.X-to.X and StatusSeven gives
            /// to.X-from.X. Any other direction gives 0.
            /// </summary>
            public short ComputeAxisDistance(cmpvisuhandler.VisuPoint from, cmpvisuhandler.VisuPoint to, long direction, bool perpendicular, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)(GlobalContext);
                from = (cmpvisuhandler.VisuPoint)from.__getDeepCopy(GlobalContext);
                to = (cmpvisuhandler.VisuPoint)to.__getDeepCopy(GlobalContext);
                short result = 0;
                if (direction == context.Visuelembase.Constants.StatusFive) {
                    result = (short)(from.X - to.X);
                }
                else if (direction == context.Visuelembase.Constants.StatusSix) {
                    result = (short)(from.Y - to.Y);
                }
                else if (direction == context.Visuelembase.Constants.StatusSeven) {
                    result = (short)(to.X - from.X);
                }
                else if (direction == context.Visuelembase.Constants.StatusEight) {
                    result = (short)(to.Y - from.Y);
                }
                // With perpendicular set, the result is replaced by the absolute difference on the
                // other axis. For from (100,50) and to (40,80) with StatusFive, the result is 60,
                // or 30 when perpendicular is set.
                if (perpendicular) {
                    if (direction == context.Visuelembase.Constants.StatusFive | direction == context.Visuelembase.Constants.StatusSeven) {
                        result = (short)System.Math.Abs(to.Y - from.Y);
                    }
                    else {
                        if (direction == context.Visuelembase.Constants.StatusSix | direction == context.Visuelembase.Constants.StatusEight) {
                            result = (short)System.Math.Abs(to.X - from.X);
                        }
                    }
                }
                return result;
            }
            /// <summary>
            /// Searches the candidate ids for the element to move to in direction and returns a
            /// 32-bit status from the Level constants. On success, the best candidate's state is
            /// left in candidateState. StatusOne to StatusFour take the first candidate whose
            /// ComputeHitMask result is LevelZero or LevelFive. Other directions score candidates
            /// by distance between rectangle centres.
            /// </summary>
            public long FindNearestElement(visuelembase.ClientData2 clientData, IVisualElementIEC[] elements, short[] elementIds, short elementCount, visuelembase.VisualElementState currentState, visuelembase.VisualElementState candidateState, long direction, long flags, short[] path, IVisualElementIEC sourceElement, short originIndex, short slotValue, short level, IVisualisationIEC visualisation, bool isRoot, short[] orderedIds, short orderedCount, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)(GlobalContext);
                long result = 0L;
                visuelembase.IElementLayoutHandler handler = null;
                visuelembase.VisualElementState bestState = new visuelembase.VisualElementState(GlobalContext);
                cmpvisuhandler.VisuPoint originCenter = new cmpvisuhandler.VisuPoint(GlobalContext);
                cmpvisuhandler.VisuPoint candidateCenter = new cmpvisuhandler.VisuPoint(GlobalContext);
                short index = 0;
                short elementIndex = 0;
                short elementId = 0;
                short startIndex = 0;
                bool found = false;
                bool bestOverlaps = false;
                bool overlaps = false;
                bool matchesPath = false;
                short distance = 0;
                short offset = 0;
                // Starts near float's maximum so that the first scored candidate always becomes
                // the best.
                float bestDistance = 3e+38f;
                float score = 0f;
                visuelembase.IElementSource source = null;
                cmpvisuhandler.VisuRectangle originRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
                cmpvisuhandler.VisuRectangle candidateRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
                cmpvisuhandler.VisuRectangle sourceRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
                short count = 0;
                short[] ids = null;
                short slot = 0;
                // Path matching applies only to StatusOne and StatusTwo. It then requires
                // currentState.SecondarySlots[0..level-1] to equal EventFlags.SlotIndices after
                // slotValue is stored at level-1, so level must be at least 1 here.
                matchesPath = direction == context.Visuelembase.Constants.StatusOne | direction == context.Visuelembase.Constants.StatusTwo;
                if (matchesPath & !(slotValue == context.Visuelembase.Constants.NoIndex)) {
                    context.Visuelembase.EventFlags.SlotIndices[level - 1] = slotValue;
                    slot = (short)(level - 1);
                    for (; slot >= 0; slot--) {
                        matchesPath &= currentState.SecondarySlots[slot] == context.Visuelembase.EventFlags.SlotIndices[slot];
                    }
                }
                // An ordering list, when present, decides the scan order; elementIds is still used
                // below to map each id to its position in elements.
                if (!ReferenceEquals(orderedIds, context.Visuelembase.Constants2.NullObject)) {
                    ids = orderedIds;
                    count = orderedCount;
                }
                else {
                    ids = elementIds;
                    count = elementCount;
                }
                if (direction == context.Visuelembase.Constants.StatusThree | direction == context.Visuelembase.Constants.StatusOne) {
                    if (count > 0) {
                        // Without a path match the forward scan starts at index 0; with one, it
                        // starts at the current slot's position in ids.
                        if (matchesPath & !(currentState.SecondarySlots[level] == context.Visuelembase.Constants.NoIndex)) {
                            startIndex = context.Visuelembase.IndexOfShort(currentState.SecondarySlots[level], ids, count, GlobalContext);
                        }
                        // If the current slot id is not in ids, IndexOfShort gives -1, and the
                        // forward scan is skipped entirely, ending in LevelOne.
                        if (!(startIndex < 0)) {
                            index = startIndex;
                            for (; index <= count - 1; index++) {
                                elementId = ids[index];
                                // elementIndex is the position of this id in elementIds, which is
                                // also its index into elements.
                                elementIndex = context.Visuelembase.IndexOfShort(elementId, elementIds, elementCount, GlobalContext);
                                __Predefined.__GenericWrapper wrapper = new __Predefined.__GenericWrapper();
                                bool selectable = context.Visuelembase.TryGetElement(elements[elementIndex], wrapper, GlobalContext);
                                handler = (visuelembase.IElementLayoutHandler)wrapper.value;
                                if (selectable) {
                                    // Candidate slots from this level upward are cleared before
                                    // each hit test, so data left by a previous candidate does not
                                    // carry over.
                                    context.Visuelembase.FillDefaultRange(candidateState, level, GlobalContext);
                                    result = handler.ComputeHitMask(clientData, currentState, candidateState, direction, flags, path, sourceElement, elementIndex, elementId, level, GlobalContext) & 4294967295L;
                                    if (result == context.Visuelembase.Constants.LevelZero | result == context.Visuelembase.Constants.LevelFive) {
                                        // An originIndex of -1 turns a LevelFive hit into
                                        // LevelZero for the caller.
                                        if (originIndex == -1) {
                                            result = context.Visuelembase.Constants.LevelZero & 4294967295L;
                                        }
                                        return result;
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    // The reverse scan starts at the last id, or at the current slot's position on
                    // a path match; a -1 position makes the loop run zero times.
                    startIndex = (short)(count - 1);
                    if (matchesPath & !(currentState.SecondarySlots[level] == context.Visuelembase.Constants.NoIndex)) {
                        startIndex = context.Visuelembase.IndexOfShort(currentState.SecondarySlots[level], ids, count, GlobalContext);
                    }
                    // Distances are measured from the centre of the rectangle held in
                    // currentState.TempStore.
                    originRect = (cmpvisuhandler.VisuRectangle)currentState.TempStore.__getDeepCopy(GlobalContext);
                    originCenter = context.Visuelembase.GetRectangleCenter(originRect, GlobalContext);
                    index = startIndex;
                    for (; index >= 0; index--) {
                        elementId = ids[index];
                        elementIndex = context.Visuelembase.IndexOfShort(elementId, elementIds, elementCount, GlobalContext);
                        __Predefined.__GenericWrapper wrapper = new __Predefined.__GenericWrapper();
                        bool selectable = context.Visuelembase.TryGetElement(elements[elementIndex], wrapper, GlobalContext);
                        handler = (visuelembase.IElementLayoutHandler)wrapper.value;
                        if (selectable) {
                            context.Visuelembase.FillDefaultRange(candidateState, level, GlobalContext);
                            result = handler.ComputeHitMask(clientData, currentState, candidateState, direction, flags, path, sourceElement, elementIndex, elementId, level, GlobalContext) & 4294967295L;
                            if (result == context.Visuelembase.Constants.LevelZero | result == context.Visuelembase.Constants.LevelFive) {
                                // StatusTwo and StatusFour return on the first hit like the
                                // forward scan, without any scoring.
                                if (direction == context.Visuelembase.Constants.StatusTwo | direction == context.Visuelembase.Constants.StatusFour) {
                                    if (originIndex == -1) {
                                        result = context.Visuelembase.Constants.LevelZero & 4294967295L;
                                    }
                                    return result;
                                }
                                // A LevelFive hit in any other direction also ends the search at
                                // once.
                                if (result == context.Visuelembase.Constants.LevelFive) {
                                    if (originIndex == -1) {
                                        result = context.Visuelembase.Constants.LevelZero & 4294967295L;
                                    }
                                    return result;
                                }
                                candidateRect = (cmpvisuhandler.VisuRectangle)candidateState.TempStore.__getDeepCopy(GlobalContext);
                                // When the handler is an IElementSource, overlap is tested against
                                // its own bounds, while distance still uses candidateState's
                                // rectangle centre.
                                if ((source = handler as visuelembase.IElementSource) != null) {
                                    sourceRect = source.GetBounds(GlobalContext);
                                    overlaps = context.Visuelembase.RectanglesOverlapOnAxis(direction, originRect, sourceRect, GlobalContext);
                                }
                                else {
                                    overlaps = context.Visuelembase.RectanglesOverlapOnAxis(direction, originRect, candidateRect, GlobalContext);
                                }
                                // Once an overlapping candidate has been kept, candidates that do
                                // not overlap are no longer considered.
                                if (!bestOverlaps | overlaps) {
                                    candidateCenter = context.Visuelembase.GetRectangleCenter(candidateRect, GlobalContext);
                                    distance = context.Visuelembase.ComputeAxisDistance(originCenter, candidateCenter, direction, false, GlobalContext);
                                    // A distance of zero or less means the candidate is not ahead
                                    // in the direction, so it is not scored.
                                    if (distance > 0 | result == context.Visuelembase.Constants.LevelFive) {
                                        if (overlaps) {
                                            // Overlapping candidates are scored by squared axis
                                            // distance alone; a candidate 60 ahead scores 3600.
                                            score = distance * distance;
                                        }
                                        else {
                                            offset = context.Visuelembase.ComputeAxisDistance(originCenter, candidateCenter, direction, true, GlobalContext);
                                            // Non-overlapping candidates also add the squared
                                            // cross-axis offset; a distance of 30 with an offset
                                            // of 40 scores 900+1600=2500.
                                            score = distance * distance + offset * offset;
                                        }
                                        // & binds tighter than |, so the first overlapping
                                        // candidate replaces a non-overlapping best even when its
                                        // score is higher, for example 3600 over 2500.
                                        if (!bestOverlaps & overlaps | score < bestDistance) {
                                            bestDistance = score;
                                            // The winner is kept as a copy in bestState;
                                            // candidateState is then marked dirty with a zero
                                            // handle before the next candidate reuses it.
                                            bestState = (visuelembase.VisualElementState)candidateState.__getDeepCopy(GlobalContext);
                                            candidateState.IsDirty = true;
                                            candidateState.Handle = 0L;
                                            found = true;
                                            bestOverlaps = overlaps;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // With a winner, LevelOne or an originIndex of -1 becomes LevelZero, and the best
                // state is moved back into candidateState for the caller.
                if (found) {
                    if (originIndex == -1 | result == context.Visuelembase.Constants.LevelOne) {
                        result = context.Visuelembase.Constants.LevelZero & 4294967295L;
                    }
                    candidateState.__MOVE(bestState, GlobalContext);
                }
                else {
                    // No candidate found, including any forward scan without a hit, returns
                    // LevelOne.
                    result = context.Visuelembase.Constants.LevelOne & 4294967295L;
                }
                return result;
            }
        }
    }
}
