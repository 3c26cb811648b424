namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs
{
    using __GlobalContext = PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext;
    using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using __ConversionFunctions = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
    public class VisuFbInputBase : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IMouseHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementInfoProvider2, PELTELOR.ElreVia.VisuGenerated.IVisuFbInputBase2
    {
        private PELTELOR.ElreVia.VisuGenerated.IInputDelegate m_pInputDelegate;
        public bool hasPendingInput;
        public VisuFbInputBase(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            Activate(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            hasPendingInput = false;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            VisuFbInputBase copy = new VisuFbInputBase(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            VisuFbInputBase source = (VisuFbInputBase)obj;
            hasPendingInput = source.hasPendingInput;
        }
        public virtual bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        public virtual bool ExecuteMouseClick(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)position.__getDeepCopy(GlobalContext);
            bool result = false;
            if (!((object)m_pInputDelegate == (object)null))
            {
                m_pInputDelegate.ExecuteMouseClick((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)clientData, (PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint)position, elementId);
            }
            return result;
        }
        public virtual bool DispatchMouseEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            bool handled = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectangle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            bool wasCaptured = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState dialogState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState)null;
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC capturedElement = (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)null;
            bool isTarget = false;
            if (visuEvent.Source == globals.Visuelembase.Constants2.InputSource)
            {
                this.HandleNoOp(clientData, element, elementId, GlobalContext);
                return handled;
            }
            else if (visuEvent.Source == globals.Cmpvisuhandler.EventKind.DialogClosed)
            {
                dialogState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogVisualState)visuEvent.__Flags;
                if (!((object)dialogState == (object)globals.Visuelembase.Constants2.NullObject))
                {
                    if ((object)dialogState.Element == (object)globals.Visuelembase.Constants2.NullObject)
                    {
                        isTarget = true;
                    }
                    else
                    {
                        isTarget = (object)dialogState.Element == (object)element;
                    }
                    if (isTarget)
                    {
                        this.ExecuteDialogClosed(clientData, dialogState.Dialog, element, elementId, GlobalContext);
                    }
                    return handled;
                }
            }
            if (this.CheckMouseOwnership(visuEvent, clientData, element, elementId, GlobalContext))
            {
                handled = true;
                return handled;
            }
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent lookupEvent = visuEvent;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper elementWrapper = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__GenericWrapper();
            bool found = clientData.InputData.Palette.TryLookupElement(lookupEvent, elementWrapper, GlobalContext);
            capturedElement = (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)elementWrapper.value;
            if (found)
            {
                wasCaptured = (object)element == (object)capturedElement;
            }
            point = globals.Visuelembase.GetEventPoint(visuEvent, GlobalContext);
            this.ResetMouseState(clientData, elementId, GlobalContext);
            if (element.ContainsPoint((PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint)point, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext))
            {
                if (globals.Visuelembase.jhq(visuEvent, GlobalContext))
                {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent captureEvent = visuEvent;
                    clientData.InputData.Palette.RegisterInputEvent(element, captureEvent, GlobalContext);
                }
                if (globals.Visuelembase.IsMouseEvent(visuEvent, GlobalContext))
                {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent trackEvent = visuEvent;
                    clientData.InputData.Timers.AttachElement(element, trackEvent, GlobalContext);
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent checkEvent = visuEvent;
                    bool isEntered = clientData.InputData.Timers.ConfirmPending(element, checkEvent, GlobalContext);
                    if (isEntered)
                    {
                        if (!this.IsElementEnabled(element, visuEvent, GlobalContext))
                        {
                            this.ExecuteMouseEnter(clientData, element, elementId, GlobalContext);
                        }
                    }
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent updateEvent = visuEvent;
                    clientData.InputData.Timers.DetachElement(element, updateEvent, GlobalContext);
                    this.UpdateOwnerInfo(visuEvent, clientData, element, elementId, GlobalContext);
                }
                handled = this.ProcessMouseAction(visuEvent, clientData, wasCaptured, element, elementId, GlobalContext);
            }
            else
            {
                if (wasCaptured)
                {
                    if (globals.Visuelembase.IsMouseEvent(visuEvent, GlobalContext))
                    {
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent leaveEvent = visuEvent;
                        clientData.InputData.Timers.ReleaseElement(element, leaveEvent, GlobalContext);
                    }
                    if (globals.Visuelembase.gbu(visuEvent, GlobalContext))
                    {
                        handled = this.ProcessMouseAction(visuEvent, clientData, false, element, elementId, GlobalContext);
                    }
                }
            }
            return handled;
        }
        public virtual bool ExecuteMouseDown(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)position.__getDeepCopy(GlobalContext);
            bool result = false;
            if (!((object)m_pInputDelegate == (object)null))
            {
                m_pInputDelegate.ExecuteMouseDown((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)clientData, (PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint)position, elementId);
            }
            return result;
        }
        public virtual bool ProcessMouseAction(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, bool isClick, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            bool handled = false;
            bool canReceive = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent eventCopy = visuEvent;
            bool isSpecialEvent = globals.Visuelembase.hpu(eventCopy, GlobalContext);
            if (this.IsElementEnabled(element, visuEvent, GlobalContext) & (globals.Visuelembase.IsMouseEvent(visuEvent, GlobalContext) | globals.Visuelembase.IsGestureEvent(visuEvent, GlobalContext) | globals.Visuelembase.IsDoubleClick(visuEvent, GlobalContext) | isSpecialEvent))
            {
                handled = true;
                return handled;
            }
            canReceive = this.CanReceiveInput(clientData, element, elementId, GlobalContext);
            this.ResetMouseState(clientData, elementId, GlobalContext);
            if (visuEvent.Source == globals.Cmpvisuhandler.EventKind.MouseDown)
            {
                if (this.ExecuteMouseDown(clientData, globals.Visuelembase.GetEventPoint(visuEvent, GlobalContext), element, elementId, GlobalContext))
                {
                    globals.Visuelembase.EventFlags.RenderSettings.GetPropertyValue(clientData, element, 0, GlobalContext);
                }
                handled = !canReceive;
            }
            else if (visuEvent.Source == globals.Cmpvisuhandler.EventKind.MouseUp)
            {
                if (this.ExecuteMouseUp(clientData, globals.Visuelembase.GetEventPoint(visuEvent, GlobalContext), element, elementId, GlobalContext))
                {
                    globals.Visuelembase.EventFlags.RenderSettings.GetPropertyValue(clientData, element, 1, GlobalContext);
                }
                if (isClick)
                {
                    if (this.ExecuteMouseClick(clientData, globals.Visuelembase.GetEventPoint(visuEvent, GlobalContext), element, elementId, GlobalContext))
                    {
                        globals.Visuelembase.EventFlags.RenderSettings.GetPropertyValue(clientData, element, 2, GlobalContext);
                    }
                }
                handled = !canReceive;
            }
            else if (visuEvent.Source == globals.Cmpvisuhandler.EventKind.aki)
            {
                this.ExecuteMouseDblClick(clientData, globals.Visuelembase.GetEventPoint(visuEvent, GlobalContext), element, elementId, GlobalContext);
                handled = !canReceive;
            }
            else if (visuEvent.Source == globals.Cmpvisuhandler.EventKind.MouseMove)
            {
                if (this.ExecuteMouseMove(clientData, globals.Visuelembase.GetEventPoint(visuEvent, GlobalContext), element, elementId, GlobalContext))
                {
                    globals.Visuelembase.EventFlags.RenderSettings.GetPropertyValue(clientData, element, 3, GlobalContext);
                }
                if (canReceive)
                {
                    if (!((object)element == (object)globals.Visuelembase.Constants2.NullObject))
                    {
                        if (globals.Visuelembase.GetStringLength(element.GetTooltip((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext), GlobalContext) > 0)
                        {
                            handled = true;
                        }
                    }
                }
                else
                {
                    handled = true;
                }
            }
            return handled;
        }
        public virtual bool ExecuteDialogClosed(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC dialog, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            if (!((object)m_pInputDelegate == (object)null))
            {
                m_pInputDelegate.ExecuteDialogClosed(elementId);
            }
            return result;
        }
        public virtual bool ExecuteMouseMove(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)position.__getDeepCopy(GlobalContext);
            bool result = false;
            if (!((object)m_pInputDelegate == (object)null))
            {
                m_pInputDelegate.ExecuteMouseMove((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)clientData, (PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint)position, elementId);
            }
            return result;
        }
        public virtual bool ExecuteMouseLeave(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            if (!((object)m_pInputDelegate == (object)null))
            {
                m_pInputDelegate.ExecuteMouseLeave((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)clientData, elementId);
            }
            return result;
        }
        public virtual bool HitTestElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectangle, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
            rectangle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rectangle.__getDeepCopy(GlobalContext);
            bool hit = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots transformedSlots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            slots = globals.Visuelembase.RectToRegion(rectangle, GlobalContext);
            transformedSlots = clientData.GlobalData.ChartMath.GetRegionOffset(slots, GlobalContext);
            hit = globals.Visuelembase.IsPointInRegion(point, transformedSlots, GlobalContext);
            return hit;
        }
        public virtual bool ExecuteMouseUp(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)position.__getDeepCopy(GlobalContext);
            bool result = false;
            if (!((object)m_pInputDelegate == (object)null))
            {
                m_pInputDelegate.ExecuteMouseUp((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)clientData, (PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint)position, elementId);
            }
            return result;
        }
        public virtual bool UpdateOwnerInfo(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo(GlobalContext);
            short key = 0;
            bool notFound = false;
            bool flagSet = false;
            if (visuEvent.Source == globals.Cmpvisuhandler.EventKind.MouseMove)
            {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent firstEvent = visuEvent;
                PELTELOR.ElreVia.ConvertedIECCode.IntWrapper firstValue = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0);
                PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper firstFlag = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                bool firstFound = globals.Visuelembase.GetTouchId(firstEvent, firstValue, firstFlag, GlobalContext);
                flagSet = firstFlag.value;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent secondEvent = visuEvent;
                PELTELOR.ElreVia.ConvertedIECCode.IntWrapper secondValue = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0);
                PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper secondFlag = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper(false);
                bool secondFound = globals.Visuelembase.GetTouchId(secondEvent, secondValue, secondFlag, GlobalContext);
                flagSet = secondFlag.value;
                notFound = !secondFound;
                flagSet |= notFound;
                if (flagSet & !clientData.InputData.IsDirty)
                {
                    if (!this.CanReceiveInput(clientData, element, elementId, GlobalContext))
                    {
                        point = globals.Visuelembase.GetEventPoint(visuEvent, GlobalContext);
                        info.RequestedInfo = globals.Visuelembase.InfoCodeSet.za;
                        info.Param1Object = point;
                        key = this.GetElementKey(element, elementId, GlobalContext);
                        info.Param2 = key;
                        clientData.InputData.Scale = element.ElementInfo((PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo)info, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                        clientData.InputData.HoverElement = element;
                        if (clientData.InputData.Scale == 0)
                        {
                            clientData.InputData.Scale = key;
                        }
                        clientData.InputData.IsDirty = true;
                    }
                }
            }
            return result;
        }
        public virtual long GetElementInfo(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long info = 0L;
            if (!((object)m_pInputDelegate == (object)null))
            {
                info = m_pInputDelegate.GetElementInfo((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)clientData, elementId);
            }
            return info;
        }
        public virtual void SetInputDelegate(PELTELOR.ElreVia.VisuGenerated.IInputDelegate inputDelegate, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            m_pInputDelegate = inputDelegate;
        }
        public virtual bool HandleEventStart(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, long param1, long param2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        public virtual bool HandleEventEnd(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, long param1, long param2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        public virtual bool Initialize(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper resultCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        public virtual bool TryHandleEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            bool handled = false;
            if (visuEvent.Source == globals.Cmpvisuhandler.EventKind.akm)
            {
                this.HandleEventStart(clientData, visuEvent.Flags, visuEvent.Sequence, GlobalContext);
                handled = true;
            }
            else if (visuEvent.Source == globals.Cmpvisuhandler.EventKind.akn)
            {
                this.HandleEventEnd(clientData, visuEvent.Flags, visuEvent.Sequence, GlobalContext);
                handled = true;
            }
            return handled;
        }
        public virtual bool ResetMouseState(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            short state = 0;
            return result;
        }
        public virtual bool ExecuteMouseDblClick(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)position.__getDeepCopy(GlobalContext);
            bool result = false;
            if (!((object)m_pInputDelegate == (object)null))
            {
                m_pInputDelegate.ExecuteMouseDblClick((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)clientData, (PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint)position, elementId);
            }
            return result;
        }
        public virtual short GetElementKey(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short key = 0;
            key = 0;
            return key;
        }
        public virtual bool ExecuteMouseEnter(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            if (!((object)m_pInputDelegate == (object)null))
            {
                m_pInputDelegate.ExecuteMouseEnter((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)clientData, elementId);
            }
            return result;
        }
        public virtual bool CheckMouseOwnership(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            bool handled = false;
            if (visuEvent.Source == globals.Cmpvisuhandler.EventKind.akl)
            {
                if (visuEvent.Flags == PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_DWORD(globals.Visuelembase.VariableNames.StepOne))
                {
                    this.ExecuteMouseEnter(clientData, element, elementId, GlobalContext);
                }
                else if (visuEvent.Flags == PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_DWORD(globals.Visuelembase.VariableNames.StepTwo))
                {
                    this.ExecuteMouseLeave(clientData, element, elementId, GlobalContext);
                }
                else
                {
                    globals.Visuelembase.ReportError(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(63, "VisuFbInputBase.prvCheckMouseOwnerShipEvents: Unknown wParam1: "), PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_STRING(visuEvent.Flags), globals.Cmplog.EventFlags.FlagA, GlobalContext);
                }
                handled = true;
            }
            return handled;
        }
        public virtual bool HandleNoOp(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }
        public virtual void OnReset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        public virtual bool ExecuteLooseCapture(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = false;
            if (!((object)m_pInputDelegate == (object)null))
            {
                m_pInputDelegate.ExecuteLooseCapture(elementId);
            }
            return result;
        }
        public virtual bool CanReceiveInput(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, int elementId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            bool canReceive = false;
            canReceive = (this.GetElementInfo(clientData, element, elementId, GlobalContext) == globals.Visuinputs.Fg.ali);
            return canReceive;
        }
        public virtual bool IsElementEnabled(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            bool enabled = false;
            enabled = globals.Visuelembase.IsInputLocked(element, GlobalContext);
            return enabled;
        }
    }
}
