using System;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Threading;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    public class ElementState2 {
        public IVisualElementIEC CurrentElement;
        public ZoomableElement Delay;
        public long StartTime;
        public bool IsPending;

        public ElementState2(IGlobalContext GlobalContext) {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // The constructor routes through ResetState to __init, so a new instance starts with a
            // fresh Delay and no pending element.
            ResetState(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            this.CurrentElement = null;
            this.Delay = new ZoomableElement(GlobalContext);
            this.StartTime = 0;
            this.IsPending = false;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            ElementState2 __st = new ElementState2(GlobalContext);
            // A copy shares CurrentElement by reference, while Delay is deep-copied so the two
            // instances keep independent delays.
            __st.__MOVE(this, GlobalContext);
            return __st;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            ElementState2 __st = ((ElementState2)(obj));
            this.CurrentElement = ((IVisualElementIEC)(__st.CurrentElement));
            this.Delay = ((ZoomableElement)(__st.Delay.__getDeepCopy(GlobalContext)));
            this.StartTime = ((long)(__st.StartTime));
            this.IsPending = ((bool)(__st.IsPending));
        }
        public virtual bool ResetState(bool initial, bool retain, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            return false;
        }
    }
    public class TooltipHandler {
        public ClientData2 Client;
        public bool NeedsRefresh;
        public bool Active;
        public VisuRectangle Area;
        public cmpvisuhandler.VisuPoint Source;
        public long ShownAt;
        public IVisualElementIEC CurrentElement;

        public TooltipHandler(IGlobalContext GlobalContext) {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            ResetState(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            this.Client = null;
            this.NeedsRefresh = false;
            this.Active = false;
            this.Area = new VisuRectangle(GlobalContext);
            this.Source = new cmpvisuhandler.VisuPoint(GlobalContext);
            this.ShownAt = 0;
            this.CurrentElement = null;
        }
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            TooltipHandler __st = new TooltipHandler(GlobalContext);
            __st.__MOVE(this, GlobalContext);
            return __st;
        }
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            TooltipHandler __st = ((TooltipHandler)(obj));
            this.Client = ((ClientData2)(__st.Client));
            this.NeedsRefresh = ((bool)(__st.NeedsRefresh));
            this.Active = ((bool)(__st.Active));
            // Area and Source are deep-copied, so copies do not share geometry. Client and
            // CurrentElement stay shared references.
            this.Area = ((VisuRectangle)(__st.Area.__getDeepCopy(GlobalContext)));
            this.Source = ((cmpvisuhandler.VisuPoint)(__st.Source.__getDeepCopy(GlobalContext)));
            this.ShownAt = ((long)(__st.ShownAt));
            this.CurrentElement = ((IVisualElementIEC)(__st.CurrentElement));
        }
        public virtual bool ResetState(bool initial, bool retain, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            return false;
        }
        /// <summary>
        /// Resets the Tooltip, no matter what is happening.
        /// </summary>
        public virtual bool Reset(VisuInputData inputData, IGlobalContext GlobalContext) {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            bool __ret = false;
            
            // Reset only marks a refresh as pending and calls the timer's fkt. Active and
            // CurrentElement are left as they are.
            this.NeedsRefresh = true;
            inputData.Timers.Reset(GlobalContext);
            return __ret;
        }
        /// <summary>
        /// Sends the current tooltip text of the element again.
        /// </summary>
        public virtual bool UpdateTooltip(VisuInputData inputData, RenderTarget target, __GenericWrapper element, IGlobalContext GlobalContext) {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            bool __ret = false;
            char[] text;
            long flags;
            bool forceSend;
            
            flags = 0;
            text = inputData.Timers.GetTooltip(GlobalContext);
            forceSend = true;
            // The element is adopted only while nothing is tracked. Once an element is tracked,
            // the wrapper's element does not replace it.
            if (this.CurrentElement == ((IVisualElementIEC)(__global.Visuelembase.Constants2.NullObject)))
            {
            //  assume, that wrapper is always valid
            this.CurrentElement = ((IVisualElementIEC)(element.value));
            }
            // forceSend is always true here, so the text is always sent. Because | does not
            // short-circuit, tk still runs on every call.
            if (forceSend | this.Client.GlobalData.Canvas.tk(this.Area, GlobalContext))
            {
            target.nn(this.Source, text, flags, GlobalContext);
            }
            return __ret;
        }
        /// <summary>
        /// Displays the Tooltip.
        /// </summary>
        public virtual bool ShowTooltip(VisuEvent visuEvent, IGlobalContext GlobalContext) {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            bool __ret = false;
            VisuRectangle area = new VisuRectangle(GlobalContext);
            short displayMode = 0;
            
            displayMode = this.GetDisplayMode(GlobalContext);
            __global.Visuelembase.ReadEventRect(visuEvent, displayMode, area, GlobalContext);
            // Refresh(true) runs before Area is overwritten, so tf receives the previous area. The
            // new rectangle is stored only afterwards.
            this.Refresh(true, GlobalContext);
            // The area is stored as a deep copy, so later changes to the local rectangle filled by
            // ReadEventRect do not reach this.Area.
            this.Area = ((VisuRectangle)(area.__getDeepCopy(GlobalContext)));
            return __ret;
        }
        public virtual void Idle(IGlobalContext GlobalContext) {
        }
        /// <summary>
        /// Evaluates, whether an event can be handled by the tooltip mechanism.
        /// </summary>
        public virtual bool IsActive(IGlobalContext GlobalContext) {
            return this.Active;
        }
        /// <summary>
        /// Timeout function, retriggerable.
        /// </summary>
        public virtual bool HasTimedOut(long startTime, IGlobalContext GlobalContext) {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            bool __ret = false;
            
            // Environment.TickCount is a signed int that wraps about every 24.9 days, and it is
            // widened to long before startTime is subtracted. If startTime came from an earlier
            // TickCount, a wrap makes the difference negative, so the check reads as not timed
            // out. Example: startTime 1000, TickCount 1600 and limit 500 give 600 > 500, which is
            // true.
            __ret =  Environment.TickCount  - startTime > __global.Visuelembase.EventFlags.RefreshInterval;
            return __ret;
        }
        /// <summary>
        /// Always returns 0.
        /// </summary>
        public virtual long ReadTimeValue(ShortWrapper value, IGlobalContext GlobalContext) {
            long __ret = 0;
            return __ret;
        }
        /// <summary>
        /// Evaluates, whether the visualisation element is the same as the one that is currently tracked.
        /// </summary>
        public virtual bool IsElementTracked(IVisualElementIEC element, IGlobalContext GlobalContext) {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            bool __ret = false;
            
            // When nothing is tracked, any element counts as tracked, which lets a new hover start
            // the timer and then take over.
            if (this.CurrentElement == __global.Visuelembase.Constants2.NullObject)
            {
                __ret = true;
            }
            else
            {
            if (this.CurrentElement == element)
            {
            //  tooltip visu element is same as the one that has a tooltip showing.
            __ret = true;
            }
            }
            return __ret;
        }
        /// <summary>
        /// Evaluates the display target of the visu-client
        /// </summary>
        public virtual short GetDisplayMode(IGlobalContext GlobalContext) {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            short __ret = 0;
            
            // Client data value 4 selects display mode 0, and every other value selects 1. Client
            // must be set through Initialize before this is called, otherwise dereferencing it
            // throws.
            if (this.Client.GlobalData.ahn == 4)
            {
            __ret = 0;
            }
            else
            {
            __ret = 1;
            }
            return __ret;
        }
        /// <summary>
        /// Initializes the tooltip mechanism. This function should be called from within the visualisation client.
        /// </summary>
        public virtual void Initialize(ClientData2 ClientData, IGlobalContext GlobalContext) {
            // This must run before Execute, Refresh or GetDisplayMode, because all of them
            // dereference Client.
            this.Client = ClientData;
        }
        /// <summary>
        /// Hides Tooltip, if one is displayed. This has to be called when mouse-events
        /// are outside the own state but inside the visu-element.
        /// </summary>
        public virtual bool ClearTooltip(RenderTarget target, IGlobalContext GlobalContext) {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            bool __ret = false;
            
            // Clearing only sets flags. The actual hide happens on the next Refresh, which sees
            // NeedsRefresh. The target parameter is not used.
            this.NeedsRefresh = true;
            this.Active = false;
            this.CurrentElement = null;
            return __ret;
        }
        /// <summary>
        /// Manages tooltip. Hides or sends the tooltip.
        /// </summary>
        public virtual bool Refresh(bool force, IGlobalContext GlobalContext) {
            bool __ret = false;
            
            // force triggers tf without clearing NeedsRefresh. A pending refresh is consumed only
            // when NeedsRefresh itself caused the call.
            if (force || this.NeedsRefresh)
            {
            this.Client.GlobalData.Canvas.Invalidate(this.Area, GlobalContext);
            }
            if (this.NeedsRefresh)
            {
            this.NeedsRefresh = false;
            }
            return __ret;
        }
        /// <summary>
        /// Starts the waiting for the mouse-hover after a mouse-move event (operation target only)
        /// </summary>
        public virtual bool ActivateTooltip(VisuInputData inputData, RenderTarget target, __GenericWrapper element, IGlobalContext GlobalContext) {
            bool __ret = false;
            char[] text;
            long flags;
            
            
            // Flag 1 marks a first display. UpdateTooltip sends the same call with flag 0.
            flags = (long)(((long)(1)));
            //  enable Tooltips
            this.Active = true;
            // The source point is deep-copied so that later changes to the timer's point do not
            // move the stored tooltip position.
            this.Source = ((cmpvisuhandler.VisuPoint)(inputData.Timers.Handler.__getDeepCopy(GlobalContext)));
            text = inputData.Timers.GetTooltip(GlobalContext);
            this.CurrentElement = ((IVisualElementIEC)(element.value));
            target.nn(this.Source, text, flags, GlobalContext);
            return __ret;
        }
        /// <summary>
        /// Frames the displayed tooltip properly to provide a safe mouse-leave. This has to be done before each release dialogue
        ///call.
        /// </summary>
        public virtual bool HandleEvent(VisuEvent visuEvent, IGlobalContext GlobalContext) {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            bool __ret = false;
            
            // An akp event that carries data shows the tooltip and returns without evaluating IsMouseEvent.
            // Every other event refreshes only when IsMouseEvent accepts it.
            if (((visuEvent.Source == __global.Cmpvisuhandler.EventKind.akp) && (visuEvent.Data != __global.Visuelembase.Constants2.NullObject)))
            {
            this.ShowTooltip(visuEvent, GlobalContext);
            }
            else
            {
            if (__global.Visuelembase.IsMouseEvent(visuEvent, GlobalContext))
            {
            this.Refresh(false, GlobalContext);
            }
            }
            return __ret;
        }
        public virtual bool Execute(IGlobalContext GlobalContext) {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            bool result = false;
            IVisualElementIEC element = null;
            
            element = this.Client.InputData.Timers.GetTopElement(GlobalContext);
            // The element must be non-empty, must be the one already tracked (or nothing is
            // tracked yet), and must have hovered past the timeout. Only when all three hold is
            // the tooltip activated or updated; in every other case the else branch clears an
            // active tooltip.
            if (element != __global.Visuelembase.Constants2.NullObject && this.IsElementTracked(element, GlobalContext) && this.HasTimedOut(this.Client.InputData.Timers.LastTickCount, GlobalContext))
            {
            // An empty tooltip text (length 0) shows nothing and keeps the current state, and it
            // does not clear the tooltip either.
            if (__global.Visuelembase.GetStringLength(this.Client.InputData.Timers.GetTooltip(GlobalContext), GlobalContext) > 0)
            {
            // The first qualifying pass calls ActivateTooltip, which sets Active. Later passes
            // only resend the text through UpdateTooltip.
            if (this.Active)
            {
            // Tooltip only if context was already set
            __GenericWrapper updateWrapper = new __GenericWrapper(element);
            this.UpdateTooltip(this.Client.InputData, this.Client.PaintBuffer, updateWrapper, GlobalContext);
            // The wrapper value is read back because UpdateTooltip may replace the element it
            // holds.
            element = ((IVisualElementIEC)(updateWrapper.value));
            }
            else
            {
            // no context set, setup time, do not show yet
            __GenericWrapper activateWrapper = new __GenericWrapper(element);
            this.ActivateTooltip(this.Client.InputData, this.Client.PaintBuffer, activateWrapper, GlobalContext);
            element = ((IVisualElementIEC)(activateWrapper.value));
            }
            }
            }
            else
            {
            // Mouse is outside Visu Element => Hide message box (Tooltip)
            if (this.Active)
            {
            // Hide message only if context enabled
            this.ClearTooltip(this.Client.PaintBuffer, GlobalContext);
            }
            }
            return result;
        }
    }
}
