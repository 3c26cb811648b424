/*
 * Tracks up to six concurrent input captures, each slot tying a visual element, its draw context
 * and a copy of the client's styles to an input event, so later events can be routed back to the
 * element that captured them. InputSlotTable holds the slots and matches events through
 * FindSlotIndex. That method uses GetTouchId to pair an event carrying an id with the locked slot
 * of the same order, and an event without one with the first in-use unlocked slot.
 * ClientInputSlotTable adds RegisterInputEvent, which reuses a matching slot or allocates a free
 * one unless NestingDepth is above zero, and it hands out a single shared ElementBinder pointed at
 * the found slot. Initialize must run before any slot is occupied, because __init leaves
 * ClientData and RenderContext null. The two tracker classes at the end fold GetElementCount
 * results over arrays of visualisations or dialogs into one number masked to 32 bits.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class InputSlotTable
    {
        /// <summary>
        /// Six entries created in __init. A slot counts as taken only while InUse is set, and the
        /// event and element searches skip entries whose InUse is false, so freed slots keep old
        /// bindings that those searches ignore.
        /// </summary>
        public ElementSlot[] Slots;

        /// <summary>
        /// Set by Initialize from ClientData2.InputData; OccupySlot stores a deep copy of its
        /// Styles in each slot it fills.
        /// </summary>
        public VisuInputData ClientData;

        /// <summary>
        /// Taken from ClientData2.GlobalData.ChartMath in Initialize; OccupySlot asks it for the
        /// draw context stored in Binding.ccf.
        /// </summary>
        public VisualElement RenderContext;

        /// <summary>
        /// While above zero, RegisterInputEvent ignores events entirely. IncrementNesting and
        /// DecrementNesting move it by one with no bounds check, so their calls must be paired.
        /// </summary>
        public short NestingDepth;

        /// <summary>
        /// Reset2 is virtual, so when a ClientInputSlotTable is built this call already runs the
        /// derived __init, and the derived constructor then runs it a second time.
        /// </summary>
        public InputSlotTable(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Reset2(false, false, GlobalContext);
        }

        /// <summary>
        /// Rebuilds the six slots as new ElementSlot objects and clears the client links, so after
        /// any reset Initialize must run again before a slot is occupied.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            InputSlotTable table = this;
            int[] bounds = new int[1];
            bounds[0] = 6;
            table.Slots = __Predefined.__ArrayCopy.__CREATE_3(bounds, GlobalContext);
            Slots[0] = new ElementSlot(GlobalContext);
            Slots[1] = new ElementSlot(GlobalContext);
            Slots[2] = new ElementSlot(GlobalContext);
            Slots[3] = new ElementSlot(GlobalContext);
            Slots[4] = new ElementSlot(GlobalContext);
            Slots[5] = new ElementSlot(GlobalContext);
            ClientData = null;
            RenderContext = null;
            NestingDepth = 0;
        }

        /// <summary>
        /// Builds a fresh table and then overwrites it through __MOVE, so the copy shares the
        /// source's ClientData and RenderContext objects.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            InputSlotTable copy = new InputSlotTable(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            InputSlotTable source = (InputSlotTable)obj;
            __Predefined.__ArrayCopy.__MOVE(source.Slots, Slots, GlobalContext);
            ClientData = source.ClientData;
            RenderContext = source.RenderContext;
            NestingDepth = source.NestingDepth;
        }

        /// <summary>
        /// Both flags are ignored; the call re-runs __init and returns false.
        /// </summary>
        public virtual bool Reset2(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// Frees every slot by clearing InUse only, leaving Order, stamps and bindings in place;
        /// indexes run from 0 through Constants2.ShortFive inclusive.
        /// </summary>
        public virtual void ClearSlotFlags(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short i = 0;
            i = 0;
            for (; !(i > context.Visuelembase.Constants2.ShortFive); i++)
            {
                Slots[i].InUse = false;
            }
        }

        /// <summary>
        /// Returns false in every case, so the result carries no success information.
        /// </summary>
        public virtual bool DecrementNesting(IGlobalContext GlobalContext)
        {
            bool result = false;
            NestingDepth--;
            return result;
        }

        /// <summary>
        /// Frees whichever slot FindSlotIndex matches to this event and returns true, or returns
        /// false and changes nothing when no in-use slot matches. The bound element is not checked
        /// here, unlike in ReleaseSlotForElement.
        /// </summary>
        public virtual bool ReleaseSlot(cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
        {
            bool result = false;
            short slotIndex = 0;
            cmpvisuhandler.VisuEvent evt = visuEvent;
            short found = FindSlotIndex(evt, GlobalContext);
            slotIndex = found;
            if ((slotIndex < 0))
            {
                return result;
            }
            Slots[slotIndex].InUse = false;
            result = true;
            return result;
        }

        /// <summary>
        /// Both fields read here are dereferenced later by OccupySlot, so this must run before any
        /// AllocateSlot or RegisterInputEvent call.
        /// </summary>
        public virtual void Initialize(ClientData2 ClientData, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            this.ClientData = ClientData.InputData;
            RenderContext = ClientData.GlobalData.ChartMath;
        }

        /// <summary>
        /// Claims the given index without checking whether it is already in use, so the caller
        /// chooses the slot: AllocateSlot passes a free one, while RegisterInputEvent passes the
        /// slot already matched to the event and overwrites its binding.
        /// </summary>
        public virtual void OccupySlot(IVisualElementIEC element, short slotIndex, cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            int order = 0;
            Slots[slotIndex].InUse = true;
            cmpvisuhandler.VisuEvent evt = visuEvent;
            ConvertedIECCode.IntWrapper orderWrapper = new ConvertedIECCode.IntWrapper(0);
            ConvertedIECCode.BoolWrapper flagWrapper = new ConvertedIECCode.BoolWrapper(false);
            // GetTouchId reports whether the event carries an id and writes it into orderWrapper.
            // A locked slot can later be matched only by an event with the same id, and an
            // unlocked one only by an event with no id.
            bool hasOrder = context.Visuelembase.GetTouchId(evt, orderWrapper, flagWrapper, GlobalContext);
            order = orderWrapper.value;
            Slots[slotIndex].IsLocked = hasOrder;
            if (Slots[slotIndex].IsLocked)
            {
                // The order is stored unmasked, as FindSlotIndex compares the full value.
                Slots[slotIndex].Order = order;
            }
            // Both stamps keep only the low 32 bits of the event's Flags and Sequence values.
            Slots[slotIndex].StampFirst = visuEvent.Flags & 0xffffffff;
            Slots[slotIndex].StampLast = visuEvent.Sequence & 0xffffffff;
            Slots[slotIndex].Binding.blu = element;
            Slots[slotIndex].Binding.ccf = RenderContext.GetDrawContext(GlobalContext);
            // The slot keeps the result of __getDeepCopy on the client's Styles, not the client's
            // own instance.
            Slots[slotIndex].Binding.Styles = (DialogState2)ClientData.Styles.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Scans from index 0 and returns the first in-use slot that fits the event, or -1.
        /// Example: with slot 0 in use and unlocked and slot 2 locked with Order 7, an event
        /// without an id yields 0, one with id 7 yields 2, and one with id 8 yields -1.
        /// </summary>
        public virtual short FindSlotIndex(cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short result = 0;
            short j = 0;
            bool hasOrder = false;
            int order = 0;
            cmpvisuhandler.VisuEvent evt = visuEvent;
            ConvertedIECCode.IntWrapper orderWrapper = new ConvertedIECCode.IntWrapper(0);
            ConvertedIECCode.BoolWrapper flagWrapper = new ConvertedIECCode.BoolWrapper(false);
            bool found = context.Visuelembase.GetTouchId(evt, orderWrapper, flagWrapper, GlobalContext);
            order = orderWrapper.value;
            hasOrder = found;
            j = 0;
            for (; !(j > context.Visuelembase.Constants2.ShortFive); j++)
            {
                if (Slots[j].InUse)
                {
                    if (!hasOrder)
                    {
                        if (!Slots[j].IsLocked)
                        {
                            result = j;
                            return result;
                        }
                    }
                    else
                    {
                        if (Slots[j].IsLocked)
                        {
                            if ((order == Slots[j].Order))
                            {
                                result = j;
                                return result;
                            }
                        }
                    }
                }
            }
            result = -1;
            return result;
        }

        public virtual void OnShutdown(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Works like ReleaseSlot, but frees the matched slot only when Binding.blu is the same
        /// element; on a mismatch the slot stays occupied and the result is false.
        /// </summary>
        public virtual bool ReleaseSlotForElement(IVisualElementIEC element, cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
        {
            bool result = false;
            short slotIndex = 0;
            cmpvisuhandler.VisuEvent evt = visuEvent;
            short found = FindSlotIndex(evt, GlobalContext);
            slotIndex = found;
            if (!(slotIndex < 0))
            {
                if (Slots[slotIndex].Binding.blu == element)
                {
                    Slots[slotIndex].InUse = false;
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Fills the lowest-indexed slot whose InUse is false and returns its index, or returns -1
        /// with no side effects when all are taken. It does not check whether the event already has
        /// a matching slot.
        /// </summary>
        public virtual short AllocateSlot(IVisualElementIEC element, cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short result = 0;
            short j = 0;
            j = 0;
            for (; !(j > context.Visuelembase.Constants2.ShortFive); j++)
            {
                if (!Slots[j].InUse)
                {
                    cmpvisuhandler.VisuEvent evt = visuEvent;
                    OccupySlot(element, j, evt, GlobalContext);
                    result = j;
                    return result;
                }
            }
            result = -1;
            return result;
        }

        /// <summary>
        /// Like DecrementNesting, this returns false in every case.
        /// </summary>
        public virtual bool IncrementNesting(IGlobalContext GlobalContext)
        {
            bool result = false;
            NestingDepth++;
            return result;
        }

    }

    /// <summary>
    /// Adds lookups that return the bound element and point the shared ElementBinder at the
    /// matching slot.
    /// </summary>
    public class ClientInputSlotTable : InputSlotTable
    {
        /// <summary>
        /// A single instance reused by TryBindElement and TryFindElement. Each successful call
        /// re-targets it, so every reference handed out earlier now points at the latest slot.
        /// </summary>
        public ElementReference ElementBinder;

        /// <summary>
        /// Pointed at the ClientData2 passed to Initialize.
        /// </summary>
        public AbsReference BinderRegistry;

        public ClientInputSlotTable(IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Reset2(false, false, GlobalContext);
        }

        /// <summary>
        /// Runs the base reset first, then replaces both reference objects with new ones, dropping
        /// whatever they pointed at.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext context = (__GlobalContext)GlobalContext;
            ElementBinder = new ElementReference(GlobalContext);
            BinderRegistry = new AbsReference(GlobalContext);
        }

        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            ClientInputSlotTable copy = new ClientInputSlotTable(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>
        /// Repeats the base field copies instead of calling base.__MOVE, then deep-copies the two
        /// reference objects, so the copy gets its own ElementBinder and BinderRegistry.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ClientInputSlotTable source = (ClientInputSlotTable)obj;
            __Predefined.__ArrayCopy.__MOVE(source.Slots, Slots, GlobalContext);
            ClientData = source.ClientData;
            RenderContext = source.RenderContext;
            NestingDepth = source.NestingDepth;
            ElementBinder = (ElementReference)source.ElementBinder.__getDeepCopy(GlobalContext);
            BinderRegistry = (AbsReference)source.BinderRegistry.__getDeepCopy(GlobalContext);
        }

        public override bool Reset2(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// True only when TryFindElement succeeds and returns this very element; == on
        /// interface-typed values compares references. Whenever a slot is found, reference still
        /// receives ElementBinder, even if the elements differ.
        /// </summary>
        public virtual bool IsElementBoundTo(IVisualElementIEC element, cmpvisuhandler.VisuEvent visuEvent, __Predefined.__GenericWrapper reference, IGlobalContext GlobalContext)
        {
            bool result = false;
            IVisualElementIEC found = null;
            cmpvisuhandler.VisuEvent evt = visuEvent;
            __Predefined.__GenericWrapper elementWrapper = new __Predefined.__GenericWrapper();
            bool success = TryFindElement(evt, elementWrapper, reference, GlobalContext);
            found = (IVisualElementIEC)elementWrapper.value;
            result = success;
            result &= (element == found);
            return result;
        }

        /// <summary>
        /// Reads Binding.ccf with no InUse or range check. An index outside the array throws
        /// IndexOutOfRangeException, and a freed slot still returns its old value.
        /// </summary>
        public virtual ZoomableElement GetElementVisual(short slotIndex, IGlobalContext GlobalContext)
        {
            ZoomableElement result = null;
            result = Slots[slotIndex].Binding.ccf;
            return result;
        }

        /// <summary>
        /// Searches in-use slots by element rather than by event and binds the first hit. It
        /// returns false and leaves reference untouched when the element holds no slot.
        /// </summary>
        public virtual bool TryBindElement(IVisualElementIEC element, __Predefined.__GenericWrapper reference, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool result = false;
            short j = 0;
            j = 0;
            for (; !(j > context.Visuelembase.Constants2.ShortFive); j++)
            {
                if (Slots[j].InUse)
                {
                    if (Slots[j].Binding.blu == element)
                    {
                        ElementBinder.SetReference(this, j, GlobalContext);
                        reference.value = ElementBinder;
                        result = true;
                        return result;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Succeeds only when gbu accepts the event and FindSlotIndex finds a slot; if either
        /// fails, both out wrappers are left as they were.
        /// </summary>
        public virtual bool TryFindElement(cmpvisuhandler.VisuEvent visuEvent, __Predefined.__GenericWrapper elementOut, __Predefined.__GenericWrapper reference, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            bool result = false;
            short slotIndex = 0;
            if (!context.Visuelembase.gbu(visuEvent, GlobalContext))
            {
                return result;
            }
            cmpvisuhandler.VisuEvent evt = visuEvent;
            short found = FindSlotIndex(evt, GlobalContext);
            slotIndex = found;
            if ((slotIndex < 0))
            {
                return result;
            }
            elementOut.value = Slots[slotIndex].Binding.blu;
            ElementBinder.SetReference(this, slotIndex, GlobalContext);
            reference.value = ElementBinder;
            result = true;
            return result;
        }

        public override void Initialize(ClientData2 ClientData, IGlobalContext GlobalContext)
        {
            ClientData2 data = ClientData;
            base.Initialize(data, GlobalContext);
            BinderRegistry.SetReference(ClientData, GlobalContext);
        }

        /// <summary>
        /// When a slot already matches the event, it is re-occupied by element. Otherwise a free
        /// slot is allocated, and if every slot is in use for other ids, a log message is the only
        /// trace of the dropped event.
        /// </summary>
        public virtual void RegisterInputEvent(IVisualElementIEC element, cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short slotIndex = 0;
            // Events arriving while NestingDepth is above zero are discarded without logging.
            if ((NestingDepth > 0))
            {
            }
            else
            {
                cmpvisuhandler.VisuEvent evt = visuEvent;
                short found = FindSlotIndex(evt, GlobalContext);
                slotIndex = found;
                if (!(slotIndex < 0))
                {
                    cmpvisuhandler.VisuEvent occupyEvent = visuEvent;
                    OccupySlot(element, slotIndex, occupyEvent, GlobalContext);
                }
                else
                {
                    cmpvisuhandler.VisuEvent allocateEvent = visuEvent;
                    short allocated = AllocateSlot(element, allocateEvent, GlobalContext);
                    if ((allocated < 0))
                    {
                        context.Visuelembase.LogMessage(new __Predefined.__IecString(61, "No free space for capturing events too many parallel inputs?"), context.Cmplog.EventFlags.FlagB, GlobalContext);
                    }
                }
            }
        }

        /// <summary>
        /// Same as TryFindElement with the reference discarded; ElementBinder is still re-targeted
        /// on success.
        /// </summary>
        public virtual bool TryLookupElement(cmpvisuhandler.VisuEvent visuEvent, __Predefined.__GenericWrapper elementOut, IGlobalContext GlobalContext)
        {
            bool result = false;
            cmpvisuhandler.VisuEvent evt = visuEvent;
            __Predefined.__GenericWrapper reference = new __Predefined.__GenericWrapper();
            bool success = TryFindElement(evt, elementOut, reference, GlobalContext);
            result = success;
            return result;
        }

        /// <summary>
        /// Same as IsElementBoundTo with the reference discarded; ElementBinder is still
        /// re-targeted when a slot is found.
        /// </summary>
        public virtual bool IsElementBound(IVisualElementIEC element, cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext)
        {
            bool result = false;
            cmpvisuhandler.VisuEvent evt = visuEvent;
            __Predefined.__GenericWrapper reference = new __Predefined.__GenericWrapper();
            bool success = IsElementBoundTo(element, evt, reference, GlobalContext);
            result = success;
            return result;
        }

        public virtual bool HasRegisteredSlot(cmpvisuhandler.VisuEvent visuEvent, DialogState2 state, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }

        public virtual bool InitializeVisual(ClientData2 clientData, IVisualisationIEC visualisation, IGlobalContext GlobalContext)
        {
            bool result = false;
            ZoomableElement element = new ZoomableElement(GlobalContext);
            element.OffsetX = 0;
            return result;
        }

        public override void OnShutdown(IGlobalContext GlobalContext)
        {
        }

        public virtual void ResetSlotFlags(IGlobalContext GlobalContext)
        {
            ClearSlotFlags(GlobalContext);
        }

        /// <summary>
        /// Same as TryBindElement with the reference discarded; ElementBinder is still re-targeted
        /// on a hit.
        /// </summary>
        public virtual bool TryBindElementOnly(IVisualElementIEC element, IGlobalContext GlobalContext)
        {
            bool result = false;
            __Predefined.__GenericWrapper reference = new __Predefined.__GenericWrapper();
            bool success = TryBindElement(element, reference, GlobalContext);
            result = success;
            return result;
        }

    }

    /// <summary>
    /// Keeps the largest GetElementCount result seen across notifications. The value only grows
    /// until __init resets it to zero.
    /// </summary>
    public class MaxElementIdTracker : IVisualisationArrayNotifier
    {
        public long MaxElementId;

        public MaxElementIdTracker(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            ResetState(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            MaxElementId = 0;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            MaxElementIdTracker copy = new MaxElementIdTracker(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            MaxElementIdTracker source = (MaxElementIdTracker)obj;
            MaxElementId = source.MaxElementId;
        }

        public virtual bool ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void OnShutdown(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Visits indexes 0 through Count - 1, so Count must not exceed the array length, and a
        /// Count of 0 or less changes nothing. Example: from 0, counts 5, 9 and 7 give 9, and a
        /// later call with counts 3 and 4 keeps 9.
        /// </summary>
        public virtual void NotifyVisualisationsChanged(IVisualisationIEC[] visualisations, short Count, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short i = 0;
            long id = 0;
            i = 0;
            for (; !(i > (Count - 1)); i++)
            {
                // The count is masked to its low 32 bits before the comparison.
                id = context.Visuelembase.GetElementCount(visualisations[i], GlobalContext) & 0xffffffff;
                if ((id > MaxElementId))
                {
                    MaxElementId = id & 0xffffffff;
                }
            }
        }
    }

    /// <summary>
    /// Holds a running total built from the dialog counts it is notified about; __init resets it to
    /// zero.
    /// </summary>
    public class MaxDialogIdTracker : IDialogArrayNotifier
    {
        public long MaxDialogId;

        public MaxDialogIdTracker(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            ResetState(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            MaxDialogId = 0;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            MaxDialogIdTracker copy = new MaxDialogIdTracker(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            MaxDialogIdTracker source = (MaxDialogIdTracker)obj;
            MaxDialogId = source.MaxDialogId;
        }

        public virtual bool ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void OnShutdown(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Each dialog's count is added to the total rather than compared, and since + binds
        /// tighter than &amp;, the sum is then masked to 32 bits. Example: from 0, counts 3 and 4
        /// give 7, and repeating the same call gives 14.
        /// </summary>
        public virtual void NotifyDialogsChanged(IVisualisationDialogIEC[] dialogs, short Count, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            short i = 0;
            i = 0;
            for (; !(i > (Count - 1)); i++)
            {
                MaxDialogId = context.Visuelembase.GetElementCount(dialogs[i], GlobalContext) + MaxDialogId & 0xffffffff;
            }
        }

    }

}
