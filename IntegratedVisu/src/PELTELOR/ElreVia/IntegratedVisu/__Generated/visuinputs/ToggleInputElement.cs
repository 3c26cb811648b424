/*
 * Wraps a ToggleInput behaviour in an input element: the constructor runs Activate, which calls
 * __init to create the behaviour, and each mouse hook then hands its event to one behaviour
 * handler and returns that handler's result. Mouse-down goes to HandleEnter and mouse-up to
 * HandleHover, each with a private copy of the point, while mouse-enter goes to HandleTouch and
 * mouse-leave to HandleLeave. IsElementEnabled refuses some event kinds before it asks the base,
 * and Initialize runs the behaviour's initialisation ahead of the base's.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs
{
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    /// <summary>
    /// Visual element that forwards mouse events to a plain ToggleInput behaviour, which it owns.
    /// </summary>
    public class ToggleInputElement : VisuFbInputBase
    {
        public ToggleInput Behavior;
        public ToggleInputElement(IGlobalContext GlobalContext) : base(GlobalContext)
        {
            // The cast throws InvalidCastException for a non-null context of another type, so
            // construction requires a __GlobalContext.
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            this.Activate(false, false, GlobalContext);
        }
        public override void __init(IGlobalContext GlobalContext)
        {
            // The base is initialised first, then a fresh ToggleInput replaces any earlier one, so
            // a repeated call discards the behaviour's toggle state.
            base.__init(GlobalContext);
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            this.Behavior = new ToggleInput(GlobalContext);
            return;
        }
        public override System.Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            // The new element has already built its own behaviour in its constructor; __MOVE then
            // replaces that behaviour with a deep copy of this one.
            ToggleInputElement retValue = new ToggleInputElement(GlobalContext);
            retValue.__MOVE((ToggleInputElement) this, GlobalContext);
            return retValue;
        }
        public override void __MOVE(System.Object obj, IGlobalContext GlobalContext)
        {
            ToggleInputElement objSource = (ToggleInputElement) obj;
            this.hasPendingInput = objSource.hasPendingInput;
            // Behavior is deep-copied so the copy and the source do not share toggle state. Any
            // other base fields are not copied here.
            this.Behavior = (ToggleInput)objSource.Behavior.__getDeepCopy(GlobalContext);
            return;
        }

        /// <summary>
        /// Both flags are ignored; the call re-runs __init, which replaces Behavior with a new
        /// instance, and returns false.
        /// </summary>
        public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool ogReturn = false;
            return ogReturn;
        }
        public override bool ExecuteMouseLeave(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IVisualElementIEC owningElement, int elementId, IGlobalContext GlobalContext)
        {
            bool ogReturn = false;
            // The behaviour's result is returned unchanged, so the behaviour alone decides whether
            // the leave event counts as handled.
            ogReturn = this.Behavior.HandleLeave(owningElement, GlobalContext);
            return ogReturn;
        }
        public override bool Initialize(ShortWrapper status, IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            bool ogReturn = false;
            // The behaviour is initialised with a null status, so its result never reaches the
            // caller's status.
            this.Behavior.Initialize(null, GlobalContext);
            ShortWrapper localStatus = new ShortWrapper();
            // A status object is always passed to the base, even when the caller gave none. The
            // result is copied back only if the caller gave one.
            if (!(null == status))
            {
                localStatus.value = status.value;
            }

            base.Initialize(localStatus, GlobalContext);
            if (!(null == status))
            {
                status.value = localStatus.value;
            }

            return ogReturn;
        }
        /// <summary>
        /// Changes nothing and returns false, whatever inCopyCode says.
        /// </summary>
        public virtual bool ApplyChanges(bool inCopyCode, IGlobalContext GlobalContext)
        {
            bool ogReturn = false;
            return ogReturn;
        }
        public override bool ExecuteMouseDown(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, VisuPoint mousePoint, IVisualElementIEC owningElement, int elementId, IGlobalContext GlobalContext)
        {
            // The point is copied so the behaviour cannot change the caller's VisuPoint. A null
            // point throws here.
            mousePoint=(VisuPoint) mousePoint.__getDeepCopy(GlobalContext);
            bool ogReturn = false;
            ogReturn = this.Behavior.HandleEnter(mousePoint, owningElement, GlobalContext); 
            return ogReturn;
        }
        public override void OnReset(IGlobalContext GlobalContext)
        {
            // A reset leaves both the behaviour and the base state as they are.
            return;
        }
        public override bool ExecuteMouseEnter(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IVisualElementIEC owningElement, int elementId, IGlobalContext GlobalContext)
        {
            bool ogReturn = false;
            ogReturn = this.Behavior.HandleTouch(owningElement, GlobalContext);
            return ogReturn;
        }
        public override bool ExecuteMouseUp(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, VisuPoint mousePoint, IVisualElementIEC owningElement, int elementId, IGlobalContext GlobalContext)
        {
            // As on mouse-down, the point is copied before HandleHover sees it, so the caller's
            // VisuPoint is never changed; a null point throws here.
            mousePoint = (VisuPoint) mousePoint.__getDeepCopy(GlobalContext);
            bool ogReturn = false;
            ogReturn = this.Behavior.HandleHover(mousePoint, owningElement, GlobalContext);
            return ogReturn;
        }
        public override bool IsElementEnabled(IVisualElementIEC owningElement, VisuEvent visuEvent, IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            bool ogReturn = false;
            // Events from this source are always refused, whatever their flags.
            if (visuEvent.Source == ocGlobalContext.Cmpvisuhandler.EventKind.MouseUp)
            {
                ogReturn = false;
            }
            else if(visuEvent.Source == ocGlobalContext.Cmpvisuhandler.EventKind.akl & visuEvent.Flags == ocGlobalContext.Visuelembase.VariableNames.StepTwo)
            {
                ogReturn = false;
            }
            else
            {
                ogReturn = base.IsElementEnabled(owningElement, visuEvent, GlobalContext);
            }

            return ogReturn;
        }
    }
}
