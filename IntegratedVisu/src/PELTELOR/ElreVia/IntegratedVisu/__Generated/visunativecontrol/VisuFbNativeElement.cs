/*
 * Drives a native control from the visualisation through a binder that the renderer hands out
 * while commands are running, and draws only a frame while they are not. RefreshContent turns
 * Toggle into IsEnabled and raises RedrawPending or ResetPending when the enabled state changes.
 * Paint and PaintContent later send those flags and the text to the binder and then clear them.
 * GetUpdateCounter folds the parent and child checksums, the pending flags, State.Priority and
 * ErrorCount into a 32-bit counter, and GetUpdateRects compares that counter with each client's
 * stored Flags to invalidate canvas areas. Initialize registers ResourceId and attaches this
 * element to every port of the primary, leading and secondary containers, which the virtual
 * getters return as null in this class.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol
{
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

    /// <summary>
    /// Structure: VisuFbNativeElement
    /// </summary>
    public class VisuFbNativeElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuUpdatable, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPositionHandler
    {
        /// <summary>
        /// Set by RefreshContent when State.IsActive was true and IsEnabled has just become false;
        /// Paint consumes it, even while the element is disabled.
        /// </summary>
        public bool RedrawPending;
        /// <summary>
        /// Set by RefreshContent when the element becomes enabled after being inactive, and by
        /// ElementInfo on a yy or bbf request whose Param1 is 1 or 3; PaintContent consumes it.
        /// </summary>
        public bool ResetPending;
        /// <summary>
        /// Set by ComputeElementRect when a client's stored rectangle differs from the newly
        /// computed one; PaintContent clears it after calling SetRenderMode.
        /// </summary>
        public bool ContentChanged;
        /// <summary>
        /// Set by Initialize when a non-empty stored Text differs from the freshly read text value;
        /// PaintContent clears it when it rewrites the full content.
        /// </summary>
        public bool TextChanged;
        /// <summary>
        /// Holds the text value read during the last Initialize, so the next Initialize can detect
        /// a change.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
        /// <summary>
        /// Starts as MaxUnsigned and is replaced by the masked result of RegisterControl; every
        /// binder call and AddPendingEntry identify the control by it.
        /// </summary>
        public long ResourceId;
        /// <summary>
        /// Template copied into Toggle at the start of each RefreshContent.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 DefaultData;
        /// <summary>
        /// PaintContent reads and writes Priority, PaintItems reads and clears IsDirty,
        /// GetUpdateCounter reads LastTick, and RefreshContent keeps the last enabled state in
        /// IsActive.
        /// </summary>
        public UpdateTimer State;
        /// <summary>
        /// -1 means no client data slot is held; Initialize sets it to 0 and ReleaseClientData
        /// resets it.
        /// </summary>
        public int ClientDataIndex;
        /// <summary>
        /// Only ever incremented in this class, by CountErrors and by the timeout check in
        /// GetUpdateCounter; it is part of the update counter.
        /// </summary>
        public short ErrorCount;
        public bool RectsUpdated;
        /// <summary>
        /// OffsetX and OffsetY are set by SetPosition2 and added to the bottom-right corner in
        /// UpdateBounds when the protocol version is new enough.
        /// </summary>
        public short OffsetX;
        public short OffsetY;
        /// <summary>
        /// PaintContent writes the full content only while State.Priority equals IdleStatus (0) and
        /// then sets it to ActiveStatus (1).
        /// </summary>
        public short IdleStatus;
        public short ActiveStatus;
        /// <summary>
        /// Limit in milliseconds for the gap between Environment.TickCount and State.LastTick in
        /// GetUpdateCounter.
        /// </summary>
        public long TimeoutTicks;
        /// <summary>
        /// Passed as the output or reference point to ParentLink.TransformPoints and
        /// GetPlacementRect.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Viewport;
        /// <summary>
        /// Optional transform; when present it adds its checksum to the update counter, stops the
        /// static state, and transforms Bounds in RefreshContent.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform ParentLink;
        /// <summary>
        /// Optional element that can rewrite Toggle in RefreshContent and adds its checksum to the
        /// update counter.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement ChildElement;

        /// <summary>
        /// After the base constructor runs, Activate calls __init, so every field here starts at
        /// its __init default.
        /// </summary>
        public VisuFbNativeElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            Activate(false, false, (__GlobalContext)(GlobalContext));
        }

        /// <summary>
        /// Inits the variables of local structure 'VisuFbNativeElement'
        /// <returns>No return value</returns>
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The base fields are initialised first, and then this class's own fields are set.
            base.__init(GlobalContext);

            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            RedrawPending = false;
            ResetPending = false;
            ContentChanged = false;
            TextChanged = false;
            Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
            // The first Initialize passes this value to RegisterControl as the previous id.
            ResourceId = LocalContext.Visuelembase.Constants2.MaxUnsigned;
            DefaultData = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(LocalContext);
            State = new UpdateTimer(LocalContext);
            ClientDataIndex = (-1);
            ErrorCount = 0;
            RectsUpdated = false;
            OffsetX = 0;
            OffsetY = 0;
            IdleStatus = 0;
            ActiveStatus = 1;
            TimeoutTicks = 200;
            // Viewport gets its own instance per element, and __MOVE replaces it with a deep copy.
            Viewport = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            // With both links null, GetUpdateCounter starts from 0, and SetStaticState and
            // RefreshContent skip the link handling.
            ParentLink = null;
            ChildElement = null;
        }

        /// <summary>
        /// Gets a deep copy of the object 'VisuFbNativeElement'
        /// <returns>This object as deep copy</returns>
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            // The constructor resets all fields through __init, and __MOVE then overwrites them
            // with this object's values.
            VisuFbNativeElement returnValue_02 = new VisuFbNativeElement((LocalContext));
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.VisuFbNativeElement)(returnValue_02)).__MOVE(this, GlobalContext);
            return returnValue_02;
        }

        /// <summary>
        /// Assign the passed object to this object
        /// <returns>No return value</returns>
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException if obj is not a VisuFbNativeElement.
            VisuFbNativeElement p_old = (VisuFbNativeElement)(obj);

            // Data, Visualisation, Owner, State, ParentLink and ChildElement are assigned
            // directly, whereas Toggle, Position, Bounds, DefaultData and Viewport go through
            // __getDeepCopy, so the copy gets its own instances of those.
            Data = p_old.Data;
            Visualisation = p_old.Visualisation;
            Owner = p_old.Owner;
            Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(p_old.Toggle.__getDeepCopy(GlobalContext));
            StaticStateSet = p_old.StaticStateSet;
            IsEnabled = p_old.IsEnabled;
            LineWidth = p_old.LineWidth;
            LastIndex = p_old.LastIndex;
            Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(p_old.Position.__getDeepCopy(GlobalContext));
            Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(p_old.Bounds.__getDeepCopy(GlobalContext));
            RedrawPending = p_old.RedrawPending;
            ResetPending = p_old.ResetPending;
            ContentChanged = p_old.ContentChanged;
            TextChanged = p_old.TextChanged;
            // Copies into the existing Text instance instead of replacing the reference.
            Text.__MOVE(p_old.Text);
            ResourceId = p_old.ResourceId;
            DefaultData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(p_old.DefaultData.__getDeepCopy(GlobalContext));
            State = p_old.State;
            ClientDataIndex = p_old.ClientDataIndex;
            ErrorCount = p_old.ErrorCount;
            RectsUpdated = p_old.RectsUpdated;
            OffsetX = p_old.OffsetX;
            OffsetY = p_old.OffsetY;
            IdleStatus = p_old.IdleStatus;
            ActiveStatus = p_old.ActiveStatus;
            TimeoutTicks = p_old.TimeoutTicks;
            Viewport = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(p_old.Viewport.__getDeepCopy(GlobalContext)));
            ParentLink = p_old.ParentLink;
            ChildElement = p_old.ChildElement;
            return;
        }

        /// <summary>
        /// Ignores initial and retain, reinitialises every field through __init and returns false.
        /// </summary>
        public override bool Activate(bool initial, bool retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Local Variables
            __init((__GlobalContext)(GlobalContext));
            bool returnValue_02 = false;

            // Implementation of method 'Activate':
            return returnValue_02;
        }

        /// <summary>
        /// Sets RectsUpdated, which ComputeVisibility reads later, and always returns true; it also
        /// stores in the per-client entry the counter and rectangle that were last pushed.
        /// </summary>
        public override bool GetUpdateRects(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            // Local variables
            bool returnValue_02 = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 element;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle((LocalContext));
            long counter;

            // Implementation of method 'GetUpdateRects'
            RectsUpdated = false;
            // Nothing is checked for a static element or when IsUpdateRequired reports no update
            // for this client index and command counter.
            if (!StaticStateSet && LocalContext.Visuelembase.IsUpdateRequired(__ConversionFunctions.INT_TO_DINT(index), LocalContext.Visuelembase.Commands.Counter, GlobalContext))
            {
                // Calling GetUpdateCounter here has side effects, because it can increase
                // ErrorCount.
                counter = ((GetUpdateCounter((LocalContext)) & 4294967295L));
                // Each client index has its own entry, and its Flags field keeps the counter that
                // was last processed for that client.
                element = Data.Info.Items[((int)(index))];
                // An unchanged counter, for example 0x1234 stored and 0x1234 computed, means the
                // element has not changed for this client, so no area is invalidated.
                if (!((counter == element.Flags)))
                {
                    // ComputeElementRect also compares against this entry's stored Bounds and may
                    // set ContentChanged.
                    rect = ComputeElementRect(index, (LocalContext));
                    // The new rectangle is invalidated only when Toggle.IsEnabled is true, but the
                    // counter and RectsUpdated are still updated.
                    if (Toggle.IsEnabled)
                    {
                        Data.GlobalData.Canvas.Invalidate(rect, (LocalContext));
                    }
                    RectsUpdated = true;
                    element.Flags = counter;
                    // When a stored rectangle exists and differs, the old area is invalidated too
                    // so that the area the element left gets repainted, and a copy of the new
                    // rectangle is then stored.
                    if (!((object)element.Bounds == LocalContext.Visuelembase.Constants2.NullObject))
                    {
                        if (!LocalContext.Visuelembase.RectsEqual(element.Bounds, rect, LocalContext))
                        {
                            Data.GlobalData.Canvas.Invalidate(element.Bounds, (LocalContext));
                        }
                        element.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(rect.__getDeepCopy(LocalContext)));
                    }
                }
            }
            returnValue_02 = true;
            return returnValue_02;
        }

        /// <summary>
        /// Builds a 32-bit value that changes whenever any input it covers changes; every step is
        /// masked with 4294967295 (0xFFFFFFFF) so the long stays in the unsigned 32-bit range.
        /// </summary>
        public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            // Local Variables
            long returnValue_02 = 0;
            long checksum = 0;
            bool trackPriority = false;
            PortContainer leading;
            PortContainer secondary;

            // Implementation of method 'GetUpdateCounter':
            if (!((object)ParentLink == LocalContext.Visuelembase.Constants2.NullObject))
            {
                // Starts from the parent transform's checksum when one exists, and from 0
                // otherwise.
                returnValue_02 = ((ParentLink.GetChecksum(LocalContext) & 4294967295L));
            }
            if (!((object)ChildElement == LocalContext.Visuelembase.Constants2.NullObject))
            {
                returnValue_02 = ((LocalContext.Visuelembase.VisuFctAddChecksum(returnValue_02, ChildElement.GetChecksum(LocalContext), LocalContext) & 4294967295L));
            }
            // The two pending flags go in as 0 or 1, so raising or clearing either one changes the
            // counter.
            returnValue_02 = ((LocalContext.Visuelembase.VisuFctAddChecksum(returnValue_02, __ConversionFunctions.BOOL_TO_UDINT(RedrawPending), LocalContext) & 4294967295L));
            returnValue_02 = ((LocalContext.Visuelembase.VisuFctAddChecksum(returnValue_02, __ConversionFunctions.BOOL_TO_UDINT(ResetPending), LocalContext) & 4294967295L));

            // Adds the base class's counter so that changes tracked there also count.
            checksum = ((base.GetUpdateCounter((LocalContext))) & 4294967295L);
            returnValue_02 = ((LocalContext.Visuelembase.VisuFctAddChecksum(returnValue_02, checksum, LocalContext)) & 4294967295L);

            trackPriority = true;
            if (trackPriority)
            {
                // Including Priority makes the switch from IdleStatus to ActiveStatus in
                // PaintContent visible to GetUpdateRects.
                checksum = ((__ConversionFunctions.INT_TO_UDINT(State.Priority)) & 4294967295L);
                returnValue_02 = ((LocalContext.Visuelembase.VisuFctAddChecksum(returnValue_02, checksum, (LocalContext)))
                            & 4294967295L);
            }

            leading = GetLeadingElements((LocalContext));
            secondary = GetSecondaryElements((LocalContext));
            // Adds one to ErrorCount for each secondary port whose urd reads true, on every call;
            // two such ports add 2 each time the counter is computed, so the counter keeps
            // changing while they stay true.
            CountErrors(secondary, (LocalContext));
            if (!((object)leading == LocalContext.Visuelembase.Constants2.NullObject) & trackPriority)
            {
                // Counts one extra error per call while the leading container has ports and more
                // than TimeoutTicks milliseconds (200 by default) have passed since
                // State.LastTick; the subtraction is taken in unchecked int arithmetic, so it stays
                // correct across the tick counter's wrap.
                if (leading.Ports.Count > 0 && unchecked(System.Environment.TickCount - (int)State.LastTick) > TimeoutTicks)
                {
                    ErrorCount++;
                }
            }
            // ErrorCount is added last, after both of the increments above.
            checksum = ((__ConversionFunctions.INT_TO_UDINT(ErrorCount)) & 4294967295L);
            returnValue_02 = ((LocalContext.Visuelembase.VisuFctAddChecksum(returnValue_02, checksum, (LocalContext)))
                        & 4294967295L);
            return returnValue_02;
        }

        /// <summary>
        /// Returns null in this class; PaintContent draws nothing unless all three containers are
        /// non-null.
        /// </summary>
        public virtual PortContainer GetPrimaryElements(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Local variables
            PortContainer returnValue_02 = null;

            // Implementation of method 'GetPrimaryElements':
            return returnValue_02;
        }

        /// <summary>
        /// Declares the element static only when it has no parent, no child, and empty leading and
        /// secondary containers; after that, the base class can still turn the static state off.
        /// </summary>
        public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            // Local variables
            bool returnValue_02 = false;
            PortContainer leading;
            PortContainer secondary;

            // Implementation of method 'SetStaticState':
            leading = GetLeadingElements((LocalContext));
            secondary = GetSecondaryElements((LocalContext));
            // The non-short-circuit | evaluates every operand, including both Ports.Count reads.
            if (((!((object)ParentLink == LocalContext.Visuelembase.Constants2.NullObject) | !((object)ChildElement == LocalContext.Visuelembase.Constants2.NullObject)) | (leading.Ports.Count > 0)) | (secondary
                        .Ports.Count > 0))
            {
                StaticStateSet = false;
            }
            else
            {
                StaticStateSet = true;
            }
            if (StaticStateSet)
            {
                // The base result replaces true, so both checks must agree for the element to be
                // static.
                StaticStateSet = base.SetStaticState((LocalContext));
            }
            // Always returns true, whatever StaticStateSet ends up as.
            returnValue_02 = true;

            return returnValue_02;
        }

        /// <summary>
        /// Draws an element with all its child element on the passed picture
        /// <param name="imageHandle">(VAR_INPUT:DWORD)= Handle of image</param>
        /// <returns>Always returns true</returns>
        /// </summary>
        public override bool PaintContent(long imageHandle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            // Local Variables
            bool returnValue_02 = false;
            short itemIndex;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget paintBuffer;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVariableBinder binder;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook((LocalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme((LocalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle((LocalContext));
            bool canWrite;
            long offset;
            short count;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PortContainer primary;
            PortContainer leading;
            PortContainer secondary;

            // Implementation of method 'PaintContent':
            paintBuffer = Data.PaintBuffer;
            renderer = Data.GlobalData.ChartMath;
            // The surrounding rectangle is passed through ChartMath.CloneBounds before the binder
            // receives it.
            bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(GetSurroundingRect((LocalContext))));
            bounds = Data.GlobalData.ChartMath.CloneBounds(bounds, (LocalContext));
            // The text is read again on every paint and is sent only when a full write happens.
            text.__MOVE(GetTextValue((LocalContext)));
            primary = GetPrimaryElements((LocalContext));
            leading = GetLeadingElements((LocalContext));
            secondary = GetSecondaryElements((LocalContext));

            // The renderer, the paint buffer and all three containers must be non-null, otherwise
            // nothing is drawn, although the method still returns true.
            if ((!((object)renderer == LocalContext.Visuelembase.Constants2.NullObject) & !((object)paintBuffer == LocalContext.Visuelembase.Constants2.NullObject)) & (!((
                        object)primary == LocalContext.Visuelembase.Constants2.NullObject) & (!((object)leading == LocalContext.Visuelembase.Constants2.NullObject
                        ) & !((object)secondary == LocalContext.Visuelembase.Constants2.NullObject))))
            {
                // While commands are running the control is updated through the binder; otherwise
                // only a frame is drawn.
                if (LocalContext.Visuelembase.Commands.IsRunning)
                {
                    // The binder is looked up from the renderer under the bto key; if the lookup
                    // gives no binder, this whole branch is skipped.
                    binder = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVariableBinder)(renderer.GetObjectValue(LocalContext.Visuelembase.Constants2.bto, (LocalContext))));
                    canWrite = true;
                    if (!((object)binder == LocalContext.Visuelembase.Constants2.NullObject))
                    {
                        if (TextChanged)
                        {
                            // A text change writes the btn pair first, and the full rewrite below
                            // then follows because TextChanged is also true there.
                            binder.WriteValuePair(ResourceId, LocalContext.Visuelembase.Constants2.btn, paintBuffer, (LocalContext));
                        }
                        if (canWrite)
                        {
                            // For example, on the first paint Priority is 0, which equals
                            // IdleStatus, so the text and all primary items are written and
                            // Priority becomes 1; later paints skip this part until TextChanged is
                            // set again.
                            if (State.Priority == IdleStatus | TextChanged)
                            {
                                TextChanged = false;
                                State.Priority = ActiveStatus;
                                binder.WriteIndexedValue(text, ResourceId, bounds, paintBuffer, LocalContext);
                                // Primary items start at index 0, and because neither flag is set,
                                // every primary item is written.
                                PaintItems(primary, paintBuffer, binder, 0, false, false, LocalContext);
                            }
                        }

                        if (ContentChanged)
                        {
                            // Runs only after ComputeElementRect has seen a client's rectangle
                            // change.
                            binder.SetRenderMode(ResourceId, bounds, paintBuffer, (LocalContext));
                            ContentChanged = false;
                        }

                        if (ResetPending)
                        {
                            // Sends the btl pair once and clears the flag, so a later
                            // RefreshContent transition is needed to send it again.
                            binder.WriteValuePair(ResourceId, LocalContext.Visuelembase.Constants2.btl, paintBuffer, (LocalContext));
                            ResetPending = false;
                        }
                        // Indices run in one sequence across the containers; with 3 primary, 2
                        // leading and 4 secondary items, primary uses 0 to 2, leading 3 to 4 and
                        // secondary 5 to 8.
                        offset = ((__ConversionFunctions.INT_TO_DWORD(primary.Ports.Count)) & 4294967295L);
                        if (canWrite)
                        {
                            // checkDirty restricts the write to items that IsItemDirty reports,
                            // and it reports none in this class.
                            PaintItems(leading, paintBuffer, binder, offset, false, true, LocalContext);
                        }
                        // The count is cast to short before it is widened to a DWORD offset.
                        offset = ((__ConversionFunctions.INT_TO_DWORD(((short)((primary.Ports.Count + leading.Ports.Count))))) & 4294967295L);
                        // notifyDrawn writes the secondary items that IsItemChanged reports, or
                        // all of them while State.IsDirty is set, and calls OnElementDrawn for
                        // each one written.
                        PaintItems(secondary, paintBuffer, binder, offset, true, false, LocalContext);

                        OnPaintComplete(LocalContext);
                    }
                }
                else
                {
                    // While commands are not running, the frame is drawn from the Bounds field
                    // with a new default look and colour scheme, and the subclass hook is called
                    // afterwards.
                    renderer.DrawElementFrame(Bounds, 0, look, colors, Data, paintBuffer, LocalContext);
                    OnHandlerRendered(renderer, paintBuffer, bounds, LocalContext);
                }
            }
            returnValue_02 = true;
            return returnValue_02;
        }

        public override bool ComputeVisibility(long imageHandle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            // Local variables
            bool returnValue_02 = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots((LocalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointQuad quad = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointQuad((LocalContext));
            long counter;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle((LocalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 element;

            // Implementation of method 'ComputeVisibility'
            slots = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
            // The non-short-circuit | always calls DrawRegion, and the element counts as visible
            // if either GetUpdateRects moved its rectangle or DrawRegion reports true.
            returnValue_02 = (RectsUpdated) | (Data.GlobalData.ChartMath.DrawRegion(slots, Data, GlobalContext));
            return returnValue_02;
        }

        /// <summary>
        /// Empty hook that PaintItems calls after writing each secondary item.
        /// </summary>
        public virtual void OnElementDrawn(short itemIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Local variables

            // Implementation of method 'OnElementDrawn':
        }

        /// <summary>
        /// Recomputes Bounds from Position; SetPosition2 calls it after changing the offsets.
        /// </summary>
        public virtual void UpdateBounds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            // Local Variables
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint((LocalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint((LocalContext));

            // Implementation of method 'UpdateBounds':
            topLeft.X = Position.X;
            topLeft.Y = Position.Y;
            // Protocols older than ExactSizeVersion get an inclusive corner, so X=10 with
            // Extra1=50 gives 59; newer ones get X + Extra1 + OffsetX, which gives 60, or 62 with
            // OffsetX=2.
            if (Data.GlobalData.ProtocolVersion < LocalContext.Cmpvisuhandler.EventKind.ExactSizeVersion)
            {
                // The sums are truncated to short when they are assigned.
                bottomRight.X = ((short)(((Position.X + Position.Extra1) - 1)));
                bottomRight.Y = ((short)(((Position.Y + Position.Extra2) - 1)));
            }
            else
            {
                bottomRight.X = ((short)(((Position.X + Position.Extra1) + OffsetX)));
                bottomRight.Y = ((short)(((Position.Y + Position.Extra2) + OffsetY)));
            }
            // The corners are written into the Bounds field, which Paint, ComputeVisibility and
            // RefreshContent read later.
            LocalContext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, Bounds, (LocalContext));
        }

        /// <summary>
        /// Returns false here, so the leading pass in PaintContent writes nothing.
        /// </summary>
        public virtual bool IsItemDirty(short itemIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Local variables
            bool returnValue_02 = false;

            // Implementation of method 'IsItemDirty':

            return returnValue_02;
        }

        /// <summary>
        /// Empty hook that PaintContent calls at the end of each binder pass.
        /// </summary>
        public virtual void OnPaintComplete(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Local variables

            // Implementation of method 'OnPaintComplete':
        }

        /// <summary>
        /// Returns null in this class, like the other two container getters.
        /// </summary>
        public virtual PortContainer GetSecondaryElements(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Local variables
            PortContainer returnValue_02 = null;

            // Implementation of method 'GetSecondaryElements':

            return returnValue_02;
        }

        /// <summary>
        /// A null container does nothing; with 0 ports, last is -1 and the loop does not run.
        /// </summary>
        public virtual void CountErrors(PortContainer container, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            // Local Variables
            short i;
            short last;

            // Implementation of method 'CountErrors':
            if (!((object)container == LocalContext.Visuelembase.Constants2.NullObject))
            {
                last = ((short)((container.Ports.Count - 1)));
                for (i = 0; i <= last; i++)
                {
                    // Ports without a urd are skipped, and each port whose urd reads true adds
                    // one.
                    if (!((object)container.Ports.Items[((int)(i))].urd == LocalContext.Visuelembase.Constants2.NullObject))
                    {
                        if ((container.Ports.Items[((int)(i))].urd.GetValue((LocalContext))))
                        {
                            ErrorCount++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to the base class; the cast to ClientData2 throws if clientData has another
        /// type.
        /// </summary>
        public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Local variables
            bool returnValue_02 = false;

            // Implementation of method 'SetClientData'
            returnValue_02 = base.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(clientData), (GlobalContext));
            if (!(ClientDataIndex == (-1)))
            {
            }
            return returnValue_02;
        }

        /// <summary>
        /// Empty hook that runs after the frame is drawn when commands are not running.
        /// </summary>
        public virtual void OnHandlerRendered(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement handler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Returns whatever PaintContent returned, or false if it was not reached; the
        /// RedrawPending step below runs either way.
        /// </summary>
        public override bool Paint(long imageHandle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            // Local Variables
            bool returnValue_02 = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots((LocalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget paintBuffer;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement renderer;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVariableBinder binder = null;

            // Implementation of method 'Paint':
            if (IsEnabled)
            {
                if (LocalContext.Visuelembase.PaintsInThisPass(imageHandle, StaticStateSet, GlobalContext))
                {
                    slots = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(Bounds.__getDeepCopy(GlobalContext)));
                    LocalContext.Visuelembase.InflateRegion(slots, LineWidth, GlobalContext);

                    // PaintContent runs only when ComputeVisibility reports a reason to redraw.
                    if (ComputeVisibility(imageHandle, (LocalContext)))
                    {
                        returnValue_02 = PaintContent(imageHandle, (LocalContext));
                    }
                }
            }
            // This part is outside the IsEnabled check because RedrawPending is raised exactly
            // when the element becomes disabled.
            paintBuffer = Data.PaintBuffer;
            renderer = Data.GlobalData.ChartMath;
            // With commands not running, binder stays null, and RedrawPending stays set until a
            // running pass.
            if (LocalContext.Visuelembase.Commands.IsRunning)
            {
                binder = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVariableBinder)(renderer.GetObjectValue(LocalContext.Visuelembase.Constants2.bto, (LocalContext))));
            }
            if (!((object)binder == LocalContext.Visuelembase.Constants2.NullObject) & RedrawPending)
            {
                // The btm pair is sent once, and the flag is then cleared.
                binder.WriteValuePair(ResourceId, LocalContext.Visuelembase.Constants2.btm, paintBuffer, (LocalContext));
                RedrawPending = false;
            }
            return returnValue_02;
        }

        /// <summary>
        /// Writes one text record per port, at index baseIndex + i; notifyDrawn and checkDirty each
        /// filter which items are written, and checkDirty wins when both are set.
        /// </summary>
        public virtual void PaintItems(PortContainer container, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVariableBinder binder, long baseIndex, bool notifyDrawn, bool checkDirty, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            // Local Variables
            short i;
            long index;
            bool doWrite = true;
            bool written = false;
            short last;

            // Implementation of method 'PaintItems':
            if (!((object)container == LocalContext.Visuelembase.Constants2.NullObject) & (!((object)target == LocalContext.Visuelembase.Constants2.NullObject) & !((
                        object)binder == LocalContext.Visuelembase.Constants2.NullObject)))
            {
                // A container with 0 ports gives last = -1, so no record is written and IsDirty is
                // kept.
                last = ((short)((container.Ports.Count - 1)));
                for (i = 0; i <= last; i++)
                {
                    if (notifyDrawn)
                    {
                        // Recomputed for every item, so an earlier item's result never carries
                        // over.
                        doWrite = ((IsItemChanged(i, GlobalContext)) || State.IsDirty);
                    }
                    if (checkDirty)
                    {
                        doWrite = (IsItemDirty(i, (LocalContext)));
                    }
                    if (doWrite)
                    {
                        // Example: with baseIndex 5, item 2 is written at index 7, masked to 32
                        // bits.
                        index = ((__ConversionFunctions.INT_TO_DWORD(i) + baseIndex) & 4294967295L);
                        // The record carries the port's method name, its method parameters and its
                        // urh.
                        binder.WriteTextRecord(ResourceId, index, container.Ports.Items[((int)(i))].MethodName, container.Ports.Items[((int)(i))].aco.MethodParameters, container.Ports.Items[((int)(i))].urh, target, (LocalContext));
                        if (notifyDrawn)
                        {
                            OnElementDrawn(i, (LocalContext));
                        }
                        // IsDirty is cleared only after the loop, so under notifyDrawn every item
                        // of the container is forced.
                        written = true;
                    }
                }
                if (written)
                {
                    State.IsDirty = false;
                }
            }
        }

        /// <summary>
        /// Returns false here, so under notifyDrawn items are written only while State.IsDirty is
        /// set.
        /// </summary>
        public virtual bool IsItemChanged(short itemIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Local variables
            bool returnValue_02 = false;

            // Implementation of method 'IsItemChanged':

            return returnValue_02;
        }

        /// <summary>
        /// Computes the rectangle for one client index and sets ContentChanged when it differs from
        /// that client's stored one; it does not store the result, which GetUpdateRects does.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ComputeElementRect(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            // Local Variables
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle returnValue_02 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle((LocalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 element;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle handleRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle((LocalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle((LocalContext));
            bool hasHandle = false;

            // Implementation of method 'ComputeElementRect':
            element = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2)(Data.Info.Items[((int)(index))]));


            // DrawElementHandle fills handleRect, and a true result means the rectangle gets
            // clipped to it.
            if (Data.GlobalData.ChartMath.DrawElementHandle(handleRect, (LocalContext)))
            {
                hasHandle = true;
            }

            // The starting rectangle comes from the region offset of the Bounds field.
            rect = LocalContext.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(Bounds, (LocalContext)), (LocalContext));
            if (hasHandle)
            {
                // Clips to the area both rectangles share.
                rect = LocalContext.Visuelembase.IntersectRects(rect, handleRect, (LocalContext));
            }

            // A client without a stored rectangle never sets ContentChanged here.
            if (!((object)element.Bounds == LocalContext.Visuelembase.Constants2.NullObject))
            {
                if (!LocalContext.Visuelembase.RectsEqual(element.Bounds, rect, LocalContext))
                {
                    ContentChanged = true;
                }
            }


            // Returns a copy, so callers can keep it without aliasing the local.
            returnValue_02 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(rect.__getDeepCopy(LocalContext)));
            return returnValue_02;
        }

        /// <summary>
        /// Must run before painting, because it sets ResourceId, TextChanged and the attachments
        /// that the ports rely on.
        /// </summary>
        public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            // Local Variables
            bool returnValue_02 = false;
            short i;
            short j;
            short last;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PortContainer primary;
            PortContainer leading;
            PortContainer secondary;

            // Implementation of method 'Initialize':
            returnValue_02 = base.Initialize(visualisation, (LocalContext));
            if ((ClientDataIndex == (-1)) & (LocalContext.Visuelembase.Commands.IsRunning))
            {
                // The slot is taken only while commands are running and no slot is held yet.
                ClientDataIndex = 0;
                if (ClientDataIndex == (-1))
                {
                    LocalContext.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(75, "Visu.VisuFbNativeElement.Initialize: Registering clientspecific data failed"), 4, (LocalContext));
                }
            }
            // The new text is compared with the previous Text below and then stored.
            text.__MOVE(GetTextValue((LocalContext)));

            primary = GetPrimaryElements((LocalContext));
            leading = GetLeadingElements((LocalContext));
            secondary = GetSecondaryElements((LocalContext));

            // A non-empty Text means a previous value exists; RegisterControl receives true in
            // that case and false otherwise, together with the current ResourceId.
            if (!Text.Equals(""))
            {
                if (!Text.Equals(text))
                {
                    // For example, stored "A" and new "B" set TextChanged, which forces a full
                    // rewrite in the next PaintContent.
                    TextChanged = true;
                }
                ResourceId = LocalContext.Visuelembase.Commands.Log.RegisterControl(Owner, ResourceId, true, (LocalContext)) & 4294967295L;
            }
            else
            {
                ResourceId = LocalContext.Visuelembase.Commands.Log.RegisterControl(Owner, ResourceId, false, (LocalContext)) & 4294967295L;
            }
            // Stores the new text even when it is empty.
            Text.__MOVE(text);

            // Each primary port's urh and all of its method parameters get this element attached;
            // ports without a urh skip only the urh step.
            last = ((short)((primary.Ports.Count - 1)));
            for (i = 0; i <= last; i++)
            {
                if (!((object)primary.Ports.Items[((int)(i))].urh == LocalContext.Visuelembase.Constants2.NullObject))
                {
                    primary.Ports.Items[((int)(i))].urh.AttachElement(this, (LocalContext));
                }
                for (j = 0; j <= (primary.Ports.Items[((int)(i))].aco.MethodParameters.ElementCount - 1); j++)
                {
                    primary.Ports.Items[((int)(i))].aco.MethodParameters.Elements[((int)(j))].AttachElement(this, (LocalContext));
                }
            }
            // The leading ports get the same attachments as the primary ones.
            last = ((short)((leading.Ports.Count - 1)));
            for (i = 0; i <= last; i++)
            {
                if (!((object)leading.Ports.Items[((int)(i))].urh == LocalContext.Visuelembase.Constants2.NullObject))
                {
                    leading.Ports.Items[((int)(i))].urh.AttachElement(this, (LocalContext));
                }
                for (j = 0; j <= (leading.Ports.Items[((int)(i))].aco.MethodParameters.ElementCount - 1); j++)
                {
                    leading.Ports.Items[((int)(i))].aco.MethodParameters.Elements[((int)(j))].AttachElement(this, (LocalContext));
                }
            }
            // The secondary ports also bind their urd, which CountErrors reads on every update
            // counter.
            last = ((short)((secondary.Ports.Count - 1)));
            for (i = 0; i <= last; i++)
            {
                if (!((object)secondary.Ports.Items[((int)(i))].urh == LocalContext.Visuelembase.Constants2.NullObject))
                {
                    secondary.Ports.Items[((int)(i))].urh.AttachElement(this, (LocalContext));
                }
                if (!((object)secondary.Ports.Items[((int)(i))].urd == LocalContext.Visuelembase.Constants2.NullObject))
                {
                    secondary.Ports.Items[((int)(i))].urd.TryBindElement(this, (LocalContext));
                }
                for (j = 0; j <= (secondary.Ports.Items[((int)(i))].aco.MethodParameters.ElementCount - 1); j++)
                {
                    secondary.Ports.Items[((int)(i))].aco.MethodParameters.Elements[((int)(j))].AttachElement(this, (LocalContext));
                }
            }
            return returnValue_02;
        }

        /// <summary>
        /// Empty implementation; it ignores the rectangle handler it receives.
        /// </summary>
        public virtual void SetRectangle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRectangleHandler rectangle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Local variables

            // Implementation of method 'SetRectangle':
        }

        /// <summary>
        /// The offsets affect Bounds only when the protocol version is at least ExactSizeVersion.
        /// </summary>
        public virtual void SetPosition2(short x, short y, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Local Variables

            // Implementation of method 'SetPosition2':
            OffsetX = x;
            OffsetY = y;
            UpdateBounds((GlobalContext));
        }

        /// <summary>
        /// Returns null in this class.
        /// </summary>
        public virtual PortContainer GetLeadingElements(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Local variables
            PortContainer returnValue_02 = null;

            // Implementation of method 'GetLeadingElements':

            return returnValue_02;
        }

        /// <summary>
        /// Empty hook that ElementInfo calls with the computed isOpened value.
        /// </summary>
        public virtual void OnDisplayChanged(bool isActive, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Local variables

            // Implementation of method 'OnDisplayChanged':
        }

        /// <summary>
        /// A retain call keeps the slot; otherwise a held slot is released through Pump. The method
        /// always returns false.
        /// </summary>
        public virtual bool ReleaseClientData(bool retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            // Local variables
            bool returnValue_02 = false;

            // Implementation of method 'ReleaseClientData':
            if (!retain)
            {
                // Releasing resets the index to -1, so SetClientData and Initialize no longer
                // treat the slot as set.
                if (!(ClientDataIndex == (-1)))
                {
                    LocalContext.Visuelembase.Commands.Pump.Release(ClientDataIndex, GlobalContext);
                    ClientDataIndex = -1;
                }
            }
            return returnValue_02;
        }

        public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            // Local Variables
            PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle returnValue_02 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle((LocalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots((LocalContext));

            // Implementation of method 'GetCompleteSurroundingRect':
            LocalContext.Visuelembase.ShapeToRectangle(Position, slots, (LocalContext));
            returnValue_02 = LocalContext.Visuelembase.GetPlacementRect(slots, Position.Extra3, Viewport, ParentLink, null, (LocalContext));

            return returnValue_02;
        }

        /// <summary>
        /// Returns an empty string in this class, so Initialize stores "" and never sets
        /// TextChanged.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetTextValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Local variables
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString returnValue_02 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();

            // Implementation of method 'GetTextValue':

            return returnValue_02;
        }

        /// <summary>
        /// Empty; deactivation changes no field here.
        /// </summary>
        public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Local variables

            // Implementation of method 'Deactivate'

        }

        /// <summary>
        /// Recomputes Toggle and IsEnabled from DefaultData and the child, records the enabled
        /// transitions for painting, and always returns true.
        /// </summary>
        public override bool RefreshContent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            // Local variables
            bool returnValue_02 = false;
            bool trackState = false;

            // Implementation of method 'RefreshContent'
            Toggle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(DefaultData.__getDeepCopy(GlobalContext)));
            if (!((object)ChildElement == LocalContext.Visuelembase.Constants2.NullObject))
            {
                // The child can change Target during Commit, and its result is copied back into
                // Toggle.
                ChildElement.Target = Toggle;
                ChildElement.Commit((LocalContext));
                Toggle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(ChildElement.Target.__getDeepCopy(GlobalContext)));
            }
            trackState = true;
            // IsEnabled is the inverse of Toggle.IsEnabled.
            IsEnabled = !Toggle.IsEnabled;
            if (trackState)
            {
                // Transitions: active to not enabled raises RedrawPending, inactive to enabled
                // raises ResetPending, and an unchanged state raises neither.
                if ((State.IsActive) & !(IsEnabled))
                {
                    RedrawPending = true;
                }
                if (!(State.IsActive) & (IsEnabled))
                {
                    ResetPending = true;
                }
                // Saves the state so the next call can detect a transition.
                State.IsActive = IsEnabled;
            }
            if (!Toggle.IsEnabled)
            {
                if (!((object)ParentLink == LocalContext.Visuelembase.Constants2.NullObject))
                {
                    // Extra3 is added to InteriorRotation only for the TransformPoints call and
                    // subtracted right after, so ParentLink ends up with its rotation unchanged.
                    ParentLink.Effect.InteriorRotation = ((short)((ParentLink.Effect.InteriorRotation + Position.Extra3)));
                    // Transforms the 4 corner points of Bounds with Viewport.
                    ParentLink.TransformPoints(4, Bounds.Items, Viewport, (LocalContext));
                    ParentLink.Effect.InteriorRotation = ((short)((ParentLink.Effect.InteriorRotation - Position.Extra3)));
                }
            }
            returnValue_02 = true;
            return returnValue_02;
        }

        /// <summary>
        /// Returns the result of HandleElementInfo and then handles two request kinds: anz, which
        /// writes a value to a port, and yy or bbf, which report a display change.
        /// </summary>
        public override short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext LocalContext = ((__GlobalContext)(GlobalContext));

            // Local variables
            short returnValue_02 = 0;
            bool isOpened = false;
            int index;
            int primaryCount;
            int leadingCount;
            int secondaryCount;
            int firstTwoCount;
            int offset;
            long value;
            PortContainer primary;
            PortContainer leading;
            PortContainer secondary;

            // This base result is replaced a few lines below by the result of HandleElementInfo.
            returnValue_02 = base.ElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info), (LocalContext));

            // LastIndex goes through a wrapper so that HandleElementInfo can change it, and it is
            // copied back afterwards.
            PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lastIndexWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(LastIndex);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint position = Position;
            short result = LocalContext.Visuelembase.HandleElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info),
                        Toggle.IsEnabled, Toggle.IsFocused, null, this, lastIndexWrapper, position, GlobalContext);
            LastIndex = lastIndexWrapper.value;
            returnValue_02 = result;
            primary = GetPrimaryElements((LocalContext));
            leading = GetLeadingElements((LocalContext));
            secondary = GetSecondaryElements((LocalContext));
            // For anz, Param1 is one index across all three containers; with 2 primary, 3 leading
            // and 1 secondary port, 0 to 1 are primary, 2 to 4 are leading offsets 0 to 2, 5 is
            // secondary offset 0, and 6 or higher is ignored.
            if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info)).RequestedInfo == LocalContext.Visuelembase.InfoCodeSet.anz)
            {
                primaryCount = ((__ConversionFunctions.INT_TO_DINT(primary.Ports.Count)));
                leadingCount = ((__ConversionFunctions.INT_TO_DINT(leading.Ports.Count)));
                secondaryCount = ((__ConversionFunctions.INT_TO_DINT(secondary.Ports.Count)));
                firstTwoCount = (primaryCount + leadingCount);
                index = ((__ConversionFunctions.DWORD_TO_DINT(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info)).Param1)));
                // Param2 is masked to 32 bits and handed to the chosen port's urh.AssignValue.
                value = ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info)).Param2) & 4294967295L);
                if (index < primaryCount)
                {
                    primary.Ports.Items[((int)(index))].urh.AssignValue(value, (Data), 0, (LocalContext));
                }
                else
                {
                    if (index < firstTwoCount)
                    {
                        offset = index - primaryCount;
                        if ((offset >= 0) & (offset < leadingCount))
                        {
                            leading.Ports.Items[((int)(offset))].urh.AssignValue(value, (Data), 0, (LocalContext));
                        }
                    }
                    else
                    {
                        if (index < (firstTwoCount + secondaryCount))
                        {
                            offset = index - firstTwoCount;
                            if ((offset >= 0) & (offset < secondaryCount))
                            {
                                secondary.Ports.Items[((int)(offset))].urh.AssignValue(value, (Data), 0, (LocalContext));
                            }
                        }
                    }
                }
            }
            else
            {
                if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info)).RequestedInfo == LocalContext.Visuelembase.InfoCodeSet.yy || ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info)).RequestedInfo == LocalContext.Visuelembase.InfoCodeSet.bbf)
                {
                    // A Param1 of 1 or 3 gives isOpened false, and any other value gives true.
                    isOpened = ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info)).Param1 == 1 | ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(info)).Param1 == 3) ? 0 : 1) != 0;
                    if (isOpened)
                    {
                        // When isOpened is true, a pending log entry is added for this control.
                        LocalContext.Visuelembase.Commands.Log.AddPendingEntry(ResourceId, (Data), GlobalContext);
                    }
                    else
                    {
                        // When isOpened is false, ResetPending is raised, so the next binder pass
                        // in PaintContent sends the btl pair.
                        ResetPending = true;
                    }
                    OnDisplayChanged(isOpened, (LocalContext));
                }
            }
            return returnValue_02;
        }
    }

}
