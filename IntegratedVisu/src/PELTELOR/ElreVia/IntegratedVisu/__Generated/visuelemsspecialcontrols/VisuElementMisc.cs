/*
 * Two switch-style visual elements. SwitchElement builds its on/off captions, keeps its drawn
 * rectangle and enabled state in step with its position and an optional child element, and
 * invalidates screen areas only when a checksum of child and frame state changes. It routes mouse
 * events either to its toggle input element or to the shared default handler. StyledSwitchElement
 * changes only the caption prefix, which it takes from a style identifier, and it reads its
 * default flags from the style table. The constructors call the virtual Activate, which runs
 * __init. AttachVisualisation then does a one-time setup, and RefreshContent and GetUpdateRects
 * keep state and drawing current.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
    /// <summary>
    /// Switch element whose captions, bounds, hint and enabled state are derived from Position,
    /// tooltipInfo and the optional childElement.
    /// </summary>
    public class SwitchElement : SpecialControlElement2, IVisualElementIEC
    {
        /// <summary>
        /// Hint source for GetTooltip; AttachVisualisation and RefreshContent copy tooltipInfo.Hint
        /// into it.
        /// </summary>
        public ElementTexts TooltipElementRef;
        /// <summary>
        /// Its Version is the amount GetUpdateRects inflates the update rectangle by.
        /// </summary>
        public ElementLook frame;
        /// <summary>
        /// In the shown code it is only reset by __init and copied by __MOVE.
        /// </summary>
        public bool IsLatched;
        /// <summary>
        /// Gates the one-time setup in AttachVisualisation; it is cleared only after that setup has
        /// run.
        /// </summary>
        public bool NeedsSetup;
        /// <summary>
        /// Returned by GetInputElement and used by HandleInput to dispatch mouse events.
        /// </summary>
        public ToggleInputElement inputElement;
        /// <summary>
        /// __MOVE copies the array reference, so a copy and its source share one array.
        /// </summary>
        public char[] caption;
        public visuelembase.ElementTexts tooltipInfo;
        /// <summary>
        /// Null after __init; while null, GetUpdateCounter and RefreshContent skip the child.
        /// __MOVE shares the reference rather than copying the object.
        /// </summary>
        public DualElement childElement;

        /// <summary>
        /// The cast throws InvalidCastException unless the context is a __GlobalContext. Activate
        /// then runs __init to set the fields to their defaults.
        /// </summary>
        public SwitchElement(IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            Activate(false, false, GlobalContext);
        }

        /// <summary>
        /// The base fields are initialised first, then this class's fields. Any later call to
        /// Activate resets them all again.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            this.TooltipElementRef = new ElementTexts(GlobalContext);
            this.frame = new ElementLook(GlobalContext);
            this.IsLatched = false;
            this.NeedsSetup = true;
            this.inputElement = new ToggleInputElement(GlobalContext);
            this.tooltipInfo = new visuelembase.ElementTexts(GlobalContext);
            this.childElement = null;
        }

        /// <summary>
        /// The new instance is already initialised by its constructor, and __MOVE then overwrites
        /// every field from this one.
        /// </summary>
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            SwitchElement __copy = new SwitchElement(GlobalContext);
            __copy.__MOVE(this, GlobalContext);
            return __copy;
        }

        /// <summary>
        /// Data, Visualisation, Owner, caption and childElement are shared by reference. Toggle,
        /// Position, Bounds, ViewState, TooltipElementRef, frame, inputElement and tooltipInfo are
        /// deep-copied, and the text fields are moved into the existing string objects. The cast
        /// throws if obj is not a SwitchElement.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            SwitchElement _fs0 = (SwitchElement)obj;
            this.Data = _fs0.Data;
            this.Visualisation = _fs0.Visualisation;
            this.Owner = _fs0.Owner;
            this.Toggle = (ElementFlags2)_fs0.Toggle.__getDeepCopy(GlobalContext);
            this.StaticStateSet = _fs0.StaticStateSet;
            this.IsEnabled = _fs0.IsEnabled;
            this.LineWidth = _fs0.LineWidth;
            this.LastIndex = _fs0.LastIndex;
            this.Position = (ShapePoint)_fs0.Position.__getDeepCopy(GlobalContext);
            this.Bounds = (ChildSlots)_fs0.Bounds.__getDeepCopy(GlobalContext);
            this.ActiveText.__MOVE(_fs0.ActiveText);
            this.TextWhenTrue.__MOVE(_fs0.TextWhenTrue);
            this.TextWhenFalse.__MOVE(_fs0.TextWhenFalse);
            this.AltText.__MOVE(_fs0.AltText);
            this.OffsetX = _fs0.OffsetX;
            this.OffsetY = _fs0.OffsetY;
            this.ViewState = (cmpvisuhandler.VisuPoint)_fs0.ViewState.__getDeepCopy(GlobalContext);
            this.TooltipElementRef = (ElementTexts)_fs0.TooltipElementRef.__getDeepCopy(GlobalContext);
            this.frame = (ElementLook)_fs0.frame.__getDeepCopy(GlobalContext);
            this.IsLatched = _fs0.IsLatched;
            this.NeedsSetup = _fs0.NeedsSetup;
            this.inputElement = (ToggleInputElement)_fs0.inputElement.__getDeepCopy(GlobalContext);
            this.caption = _fs0.caption;
            this.tooltipInfo = (visuelembase.ElementTexts)_fs0.tooltipInfo.__getDeepCopy(GlobalContext);
            this.childElement = _fs0.childElement;
        }

        /// <summary>
        /// Both flags are ignored: every call reruns __init and returns false.
        /// </summary>
        public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool fcall_retVal = new bool();
            return fcall_retVal;
        }

        /// <summary>
        /// Folds the child checksum and then the current frame value into a running checksum that
        /// starts at 0, masking each step to the 32-bit unsigned range. With no child and no frame
        /// the result stays 0. GetUpdateRects compares this value with the stored Flags to decide
        /// whether to redraw.
        /// </summary>
        public override Int64 GetUpdateCounter(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            Int64 fcall_retVal = 0;
            if ((this.childElement != __globalContext.Visuelembase.Constants2.NullObject))
            {
                fcall_retVal = (__globalContext.Visuelembase.VisuFctAddChecksum(fcall_retVal, this.childElement.GetChecksum(GlobalContext), GlobalContext) & 4294967295L);
            }
            if ((this.GetCurrentFrame(GlobalContext) != __globalContext.Visuelembase.Constants2.NullObject))
            {
                fcall_retVal = (__globalContext.Visuelembase.VisuFctAddChecksum(fcall_retVal, this.GetCurrentFrame(GlobalContext).ReadValue(GlobalContext), GlobalContext) & 4294967295L);
            }
            return fcall_retVal;
        }

        /// <summary>
        /// Does nothing and returns false.
        /// </summary>
        public override bool Cancel(bool inCopyCode, IGlobalContext GlobalContext)
        {
            bool fcall_retVal = new bool();
            return fcall_retVal;
        }
        /// <summary>
        /// The prefix comes from the virtual CreateEmptyText. Here that gives "-On" and "-Off"; in
        /// StyledSwitchElement it gives "__VisualizationStyle.&lt;identifier&gt;-On" and the
        /// matching "-Off". Returns false.
        /// </summary>
        public virtual bool SetCaptions(IGlobalContext GlobalContext)
        {
            bool fcall_retVal = new bool();
            this.TextWhenTrue.__MOVE(__Predefined.__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-On"));
            this.TextWhenFalse.__MOVE(__Predefined.__IecString.__CONCAT(this.CreateEmptyText(GlobalContext), "-Off"));
            return fcall_retVal;
        }
        /// <summary>
        /// HandleInput reaches the input element only through this virtual, so an override changes
        /// where mouse events go.
        /// </summary>
        public virtual VisuFbInputBase GetInputElement(IGlobalContext GlobalContext)
        {
            VisuFbInputBase fcall_retVal = null;
            VisuFbInputBase input = null;
            input = this.inputElement;
            fcall_retVal = input;
            return fcall_retVal;
        }
        /// <summary>
        /// The VisuRectangle created first is replaced by RegionToRect's result. Unlike
        /// ContainsPoint and GetUpdateRects, no ChartMath region offset is applied.
        /// </summary>
        public override IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            IVisuStructSimpleRectangle fcall_retVal = new VisuRectangle(GlobalContext);
            ChildSlots slots = new ChildSlots(GlobalContext);
            this.ComputeBounds(this.Position, slots, GlobalContext);
            fcall_retVal = __globalContext.Visuelembase.RegionToRect(slots, GlobalContext);
            return fcall_retVal;
        }

        /// <summary>
        /// Recomputes Bounds from Position and syncs hint and enabled state; returns false. Example
        /// with Position.X 10 and Extra1 20: a protocol older than ExactSizeVersion gives the
        /// inclusive corner 29, and a newer one with OffsetX 2 gives 32.
        /// </summary>
        public override bool RefreshContent(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool fcall_retVal = new bool();
            cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
            topLeft.X = this.Position.X;
            topLeft.Y = this.Position.Y;
            if ((this.Data.GlobalData.ProtocolVersion < __globalContext.Cmpvisuhandler.EventKind.ExactSizeVersion))
            {
                bottomRight.X = (Int16)((this.Position.X + this.Position.Extra1) - 1);
                bottomRight.Y = (Int16)((this.Position.Y + this.Position.Extra2) - 1);
            }
            else
            {
                bottomRight.X = (Int16)((this.Position.X + this.Position.Extra1) + this.OffsetX);
                bottomRight.Y = (Int16)((this.Position.Y + this.Position.Extra2) + this.OffsetY);
            }
            __globalContext.Visuelembase.SetRectangleCorners(
                topLeft,
                bottomRight,
                this.Bounds,
                GlobalContext);
            // Kept in step on every refresh, so changes to tooltipInfo reach GetTooltip.
            this.TooltipElementRef.Hint = this.tooltipInfo.Hint;
            // The child sync runs only while StaticStateSet is false, which AttachVisualisation
            // and SetStaticState set.
            if ((this.StaticStateSet == false))
            {
                if ((this.childElement != __globalContext.Visuelembase.Constants2.NullObject))
                {
                    // Toggle is handed to the child before Commit. The child's Target is then
                    // deep-copied back, so Toggle does not alias the child's object.
                    this.childElement.Target = this.Toggle;
                    this.childElement.Commit(GlobalContext);
                    this.Toggle = (ElementFlags2)this.childElement.Target.__getDeepCopy(GlobalContext);
                }
                // IsEnabled becomes the inverse of Toggle.IsEnabled; HandleInput acts only when
                // Toggle.IsEnabled is false.
                this.IsEnabled = (this.Toggle.IsEnabled == false);
            }
            return fcall_retVal;
        }

        /// <summary>
        /// Returns false without any handling when Toggle.IsEnabled is true.
        /// </summary>
        public override bool HandleInput(
            IVisuStructEvent visuEvent,
            IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool fcall_retVal = new bool();
            VisuFbInputBase input = this.GetInputElement(GlobalContext);
            bool useDefaultHandling = false;
            if ((this.Toggle.IsEnabled == false))
            {
                if ((input != __globalContext.Visuelembase.Constants2.NullObject))
                {
                    // With a negative LastIndex the input element is not consulted. Because input
                    // is not null, the default handler does not run either, and the result stays
                    // false.
                    if ((this.LastIndex >= 0))
                    {
                        // The element info is read before the dispatch, and the dispatch always
                        // runs. If the info was ali, the default handler's result then replaces
                        // the dispatch result.
                        useDefaultHandling = (input.GetElementInfo(this.Data, this, this.LastIndex, GlobalContext) == __globalContext.Visuinputs.Fg.ali);
                        fcall_retVal = input.DispatchMouseEvent((VisuEvent)visuEvent, this.Data, this, this.LastIndex, GlobalContext);
                    }
                }
                // The default handler DefaultHandleInput runs when there is no input element, or when the input
                // element reports ali for this element, which defers to the default handling.
                if (((input == __globalContext.Visuelembase.Constants2.NullObject)
                            | useDefaultHandling))
                {
                    fcall_retVal = __globalContext.Visuelembase.DefaultHandleInput((VisuEvent)visuEvent, this.Data, this.Owner, GlobalContext);
                }
            }
            return fcall_retVal;
        }

        /// <summary>
        /// Visualisation is set before AttachVisualisation, which performs the pending one-time
        /// setup. Returns false.
        /// </summary>
        public override bool Initialize(
            IVisualisationIEC visualisation,
            IGlobalContext GlobalContext)
        {
            bool fcall_retVal = new bool();
            this.Visualisation = visualisation;
            this.AttachVisualisation(visualisation, GlobalContext);
            return fcall_retVal;
        }

        /// <summary>
        /// Always returns level 0.
        /// </summary>
        public override Int16 GetLevel(IGlobalContext GlobalContext)
        {
            Int16 fcall_retVal = new Int16();
            Int16 level = 0;
            fcall_retVal = level;
            return fcall_retVal;
        }

        /// <summary>
        /// Runs the base attach first. Setup happens once, and only when both extents of Position
        /// are non-zero. With Extra1 0, for example, it is skipped and NeedsSetup stays true, so a
        /// later call retries.
        /// </summary>
        public override bool AttachVisualisation(IVisualisationIEC visualisation, IGlobalContext GlobalContext)
        {
            bool fcall_retVal = new bool();
            base.AttachVisualisation(visualisation, GlobalContext);
            if ((this.NeedsSetup
                        & !(this.Position.Extra2 == 0)
                        & !(this.Position.Extra1 == 0)))
            {
                this.Visualisation = visualisation;
                this.SetCaptions(GlobalContext);
                // The element starts by showing the off caption.
                this.ActiveText.__MOVE(this.TextWhenFalse);
                this.TooltipElementRef.Hint = this.tooltipInfo.Hint;
                // Forces the next RefreshContent to sync Toggle and IsEnabled with the child.
                this.StaticStateSet = false;
                this.NeedsSetup = false;
            }
            return fcall_retVal;
        }

        /// <summary>
        /// Only clears StaticStateSet, so the next RefreshContent syncs with the child again.
        /// Returns false.
        /// </summary>
        public override bool SetStaticState(IGlobalContext GlobalContext)
        {
            bool fcall_retVal = new bool();
            this.StaticStateSet = false;
            return fcall_retVal;
        }

        /// <summary>
        /// Nothing to release; the method is empty.
        /// </summary>
        public override void Deactivate(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Returns the array held by TooltipElementRef.Hint itself, so the caller sees that same
        /// array.
        /// </summary>
        public override char[] GetTooltip(IGlobalContext GlobalContext)
        {
            char[] fcall_retVal = null;
            fcall_retVal = this.TooltipElementRef.Hint;
            return fcall_retVal;
        }

        /// <summary>
        /// Returns a fresh empty IEC string, which leaves the captions as "-On" and "-Off".
        /// </summary>
        public override __IecString CreateEmptyText(IGlobalContext GlobalContext)
        {
            __IecString fcall_retVal = new __IecString();
            __IecString emptyText = new __IecString();
            fcall_retVal.__MOVE(emptyText);
            return fcall_retVal;
        }

        /// <summary>
        /// The hit test uses the offset region from ChartMath, as GetUpdateRects does. A point that
        /// is not a cmpvisuhandler.VisuPoint throws InvalidCastException at the cast.
        /// </summary>
        public override bool ContainsPoint(
            IVisuStructPoint point,
            IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            point = (cmpvisuhandler.VisuPoint)((cmpvisuhandler.VisuPoint)point).__getDeepCopy(GlobalContext);
            bool fcall_retVal = new bool();
            ChildSlots transformed = new ChildSlots(GlobalContext);
            ChildSlots slots = new ChildSlots(GlobalContext);
            this.ComputeBounds(this.Position, slots, GlobalContext);
            transformed = this.Data.GlobalData.ChartMath.GetRegionOffset(slots, GlobalContext);
            fcall_retVal = __globalContext.Visuelembase.IsPointInRegion((cmpvisuhandler.VisuPoint)point, transformed, GlobalContext);
            return fcall_retVal;
        }

        /// <summary>
        /// Always returns false. It only invalidates canvas areas, and only when IsUpdateRequired
        /// allows it and the counter differs from the Flags stored on Items[index]. Example:
        /// counter 5 with Flags 5 does nothing; with Flags 3 it invalidates and then stores 5.
        /// </summary>
        public override bool GetUpdateRects(
            Int16 index,
            IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool fcall_retVal = new bool();
            VisuElement2 element = null;
            ChildSlots slots = new ChildSlots(GlobalContext);
            VisuRectangle updateRect = new VisuRectangle(GlobalContext);
            VisuRectangle clipRect = new VisuRectangle(GlobalContext);
            bool hasClip = new bool();
            Int64 counter = 0;
            if ((__globalContext.Visuelembase.IsUpdateRequired(index, __globalContext.Visuelembase.Commands.Counter, GlobalContext) == false))
            {
                return fcall_retVal;
            }
            counter = (this.GetUpdateCounter(GlobalContext) & 4294967295L);
            element = this.Data.Info.Items[index];
            if ((counter != element.Flags))
            {
                // A true result means clipRect holds a clip area that the update rectangle is
                // intersected with.
                if ((this.Data.GlobalData.ChartMath.DrawElementHandle(clipRect, GlobalContext)))
                {
                    hasClip = true;
                }
                this.ComputeBounds(this.Position, slots, GlobalContext);
                updateRect =
                    __globalContext.Visuelembase.RegionToRect(
                        this.Data.GlobalData.ChartMath.GetRegionOffset(slots, GlobalContext),
                        GlobalContext);
                // Grows the rectangle by frame.Version so the frame's outline is included in the
                // repaint.
                __globalContext.Visuelembase.InflateRect(
                    updateRect,
                    this.frame.Version,
                    GlobalContext);
                if ((hasClip))
                {
                    updateRect = __globalContext.Visuelembase.IntersectRects(updateRect, clipRect,
                                GlobalContext);
                }
                this.Data.GlobalData.Canvas.Invalidate(updateRect, GlobalContext);
                // Storing the counter stops the same state from causing another invalidation.
                element.Flags = (counter & 4294967295L);
                // With null Bounds the previous area is not tracked, and this method never assigns
                // Bounds.
                if ((element.Bounds != __globalContext.Visuelembase.Constants2.NullObject))
                {
                    VisuRectangle previousRect = element.Bounds;
                    VisuRectangle currentRect = updateRect;
                    bool isSame =
                        __globalContext.Visuelembase.RectsEqual(
                            previousRect,
                            currentRect,
                            GlobalContext);
                    // When the element has moved or resized, its old area is invalidated too so
                    // stale pixels are repainted. A copy of the new rectangle is then stored.
                    if ((isSame == false))
                    {
                        this.Data.GlobalData.Canvas.Invalidate(element.Bounds, GlobalContext);
                    }
                    element.Bounds = (VisuRectangle)updateRect.__getDeepCopy(GlobalContext);
                }
            }
            return fcall_retVal;
        }
    }

    /// <summary>
    /// Same behaviour as SwitchElement, except for a style-based caption prefix, style-derived
    /// default flags and a read-only mode that is always on.
    /// </summary>
    public class StyledSwitchElement : SwitchElement
    {
        /// <summary>
        /// In the shown code it is only initialised empty and copied by __MOVE.
        /// </summary>
        public __IecString StyleName;
        /// <summary>
        /// Its Text is passed to GetStyleIdentifier to build the caption prefix.
        /// </summary>
        public SpecialControlText styleSource;

        /// <summary>
        /// Activate is virtual, so the base constructor's call already runs this class's __init.
        /// Construction therefore initialises the fields twice, and both passes set the same
        /// defaults.
        /// </summary>
        public StyledSwitchElement(IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            Activate(false, false, GlobalContext);
        }

        /// <summary>
        /// Runs the SwitchElement initialisation first, then sets the style fields.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            this.StyleName = new __Predefined.__IecString("");
            this.styleSource = new SpecialControlText(GlobalContext);
        }

        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            StyledSwitchElement __copy = new StyledSwitchElement(GlobalContext);
            __copy.__MOVE(this, GlobalContext);
            return __copy;
        }

        /// <summary>
        /// This method repeats every SwitchElement field assignment instead of calling the base
        /// __MOVE, so a field added to SwitchElement must also be added here.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            StyledSwitchElement _fs0 = (StyledSwitchElement)obj;
            this.Data = _fs0.Data;
            this.Visualisation = _fs0.Visualisation;
            this.Owner = _fs0.Owner;
            this.Toggle = (ElementFlags2)_fs0.Toggle.__getDeepCopy(GlobalContext);
            this.StaticStateSet = _fs0.StaticStateSet;
            this.IsEnabled = _fs0.IsEnabled;
            this.LineWidth = _fs0.LineWidth;
            this.LastIndex = _fs0.LastIndex;
            this.Position = (ShapePoint)_fs0.Position.__getDeepCopy(GlobalContext);
            this.Bounds = (ChildSlots)_fs0.Bounds.__getDeepCopy(GlobalContext);
            this.ActiveText.__MOVE(_fs0.ActiveText);
            this.TextWhenTrue.__MOVE(_fs0.TextWhenTrue);
            this.TextWhenFalse.__MOVE(_fs0.TextWhenFalse);
            this.AltText.__MOVE(_fs0.AltText);
            this.OffsetX = _fs0.OffsetX;
            this.OffsetY = _fs0.OffsetY;
            this.ViewState = (cmpvisuhandler.VisuPoint)_fs0.ViewState.__getDeepCopy(GlobalContext);
            this.TooltipElementRef = (ElementTexts)_fs0.TooltipElementRef.__getDeepCopy(GlobalContext);
            this.frame = (ElementLook)_fs0.frame.__getDeepCopy(GlobalContext);
            this.IsLatched = _fs0.IsLatched;
            this.NeedsSetup = _fs0.NeedsSetup;
            this.inputElement = (ToggleInputElement)_fs0.inputElement.__getDeepCopy(GlobalContext);
            this.caption = _fs0.caption;
            this.tooltipInfo = (visuelembase.ElementTexts)_fs0.tooltipInfo.__getDeepCopy(GlobalContext);
            this.childElement = _fs0.childElement;
            this.StyleName.__MOVE(_fs0.StyleName);
            this.styleSource = (SpecialControlText)_fs0.styleSource.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Both flags are ignored: every call reruns __init and returns false.
        /// </summary>
        public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool fcall_retVal = new bool();
            return fcall_retVal;
        }

        public override void Deactivate(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Prefixes "__VisualizationStyle." to the style identifier of styleSource.Text. The
        /// inherited SetCaptions then appends "-On" or "-Off".
        /// </summary>
        public override __IecString CreateEmptyText(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            __IecString fcall_retVal = new __IecString();
            __IecString result = new __IecString();
            __IecString styleText = new __IecString();
            styleText.__MOVE(__globalContext.Visuelembase.GetStyleIdentifier(this.styleSource.Text, GlobalContext));
            result.__MOVE(__Predefined.__IecString.__CONCAT("__VisualizationStyle.", styleText));
            fcall_retVal.__MOVE(result);
            return fcall_retVal;
        }

        /// <summary>
        /// Looks up a UDINT in the style table under the LampTransparentColorElement key, with
        /// 4286578943L given as the call's fallback. The result is masked to 32 bits.
        /// </summary>
        public override Int64 GetDefaultFlags(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            Int64 fcall_retVal = 0;
            Int64 flags = 0;
            Int64 value = 0;
            __IecString key = new __IecString();
            Int64 defaultValue = 0;
            key.__MOVE(__GlobalContext.LampTransparentColorElement);
            LongWrapper wrapper = new LongWrapper();
            wrapper.value = defaultValue;
            Int64 result =
                __globalContext.Visuelembase.Commands.Style.GetUDINT(key.GetString(),
                    4286578943L,
                    /* VAR_IN_OUT */
                    wrapper,
                    GlobalContext);
            defaultValue = wrapper.value;
            value = (result & 4294967295L);
            flags = (value & 4294967295L);
            fcall_retVal = flags;
            return fcall_retVal;
        }

        /// <summary>
        /// Always reports read-only mode.
        /// </summary>
        public override bool IsReadOnlyMode(IGlobalContext GlobalContext)
        {
            bool fcall_retVal = new bool();
            bool readOnly = false;
            readOnly = true;
            fcall_retVal = readOnly;
            return fcall_retVal;
        }

        /// <summary>
        /// Does nothing and returns false.
        /// </summary>
        public override bool Cancel(bool inCopyCode, IGlobalContext GlobalContext)
        {
            bool fcall_retVal = new bool();
            return fcall_retVal;
        }
    }
}
