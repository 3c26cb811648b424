/*
 * Routes visualization input events for one client and updates that client's state.
 * ProcessVisualEvent is the entry point. It picks a handler by the event's Source code: edit box
 * results, file dialog results and client size changes each have their own handler, and six
 * reserved codes go to handlers that do nothing. Any other event goes to element dispatch, which
 * falls back to the dialog host and then to the element itself. GetEditboxText, GetEditboxTextW
 * and GetRealValue read payloads out of visuEvent.Data through a ByteBuffer whose size comes from
 * fby. The handlers share state on the ClientData2 passed in, mainly PaintBufferOverride and
 * InputData (open edit box, file dialog, dialog state). Most methods cast GlobalContext to
 * __GlobalContext, so callers must pass that concrete type.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated
{
    using _3S.ElreVia.ConvertedIECCode;
    using _3S.ElreVia.VisuGenerated;
    using _3S.ElreVia.VisuInterfaceExtensions.Trace;
    using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;

    public partial class __GlobalContext : IGlobalContext3, IGlobalContext2, IVisuGlobalContextProxy8, IVisuGlobalContextProxy7, IVisuGlobalContextProxy6, IVisuGlobalContextProxy5, IVisuGlobalContextProxy4, IVisuGlobalContextProxy3, IVisuGlobalContextProxy2, IVisuGlobalContextProxy, IVisuGlobalContextAccess7, IVisuGlobalContextAccess6, IVisuGlobalContextAccess5, IVisuGlobalContextAccess4, IVisuGlobalContextAccess3, IVisuGlobalContextAccess2, IVisuGlobalContextAccess, IGlobalContext, IVisuGlobalContextTraceAccess
    {
        public partial class __Visuelembase
        {
            /// <summary>
            /// Supplies the settings key strings read in HandleClientSizeEvent and the bit masks
            /// StepValue and DefaultScale, which are tested against event sequence numbers and
            /// dispatch options.
            /// </summary>
            public VisuConfig VariableNames;

            /// <summary>
            /// Supplies NullObject, the sentinel compared against event data and cast results. Also
            /// supplies ShortNone, the input result meaning no error, the reserved source codes
            /// Code521 to Code532, and the StepFour bits set on dispatched events.
            /// </summary>
            public VisuConstants Constants2;

            /// <summary>
            /// Gives access to the SettingsManager, the optional ClientManager, the Log and the
            /// Port that the dialog host is obtained from.
            /// </summary>
            public VisuState Commands;

            /// <summary>
            /// IsVisible decides whether ProcessVisualEvent passes each event to aey.fkr.
            /// </summary>
            public VisuContext EventFlags;

            /// <summary>
            /// Returns the edit box text as an IEC string with capacity 255. When Data equals
            /// NullObject, the empty new string is returned without touching the buffer. Otherwise
            /// the buffer covers fby bytes of Data, initialized with mode 1, and its characters are
            /// appended into the string. Callers use this for the commit result (Flags 1).
            /// </summary>
            public __IecString GetEditboxText(VisuEvent visuEvent, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;

                // AppendChars below is given a limit of 256, one more than the 255 capacity chosen
                // here.
                __IecString text = new __IecString(255);
                ByteBuffer buffer = new ByteBuffer(GlobalContext);
                if (visuEvent.Data == context.Visuelembase.Constants2.NullObject)
                {
                    return text;
                }

                VisuEvent eventCopy = visuEvent;
                // The size is passed through unmasked here, unlike GetRealValue, which keeps only
                // its low 32 bits.
                long size = context.Visuelembase.fby(eventCopy, GlobalContext);
                buffer.Initialize(visuEvent.Data, size, 1, GlobalContext);

                BoolWrapper error = new BoolWrapper();
                error.value = false;
                buffer.AppendChars(text.value, 256, error, GlobalContext);

                return text;
            }

            /// <summary>
            /// Same steps as GetEditboxText, but the buffer is initialized with mode 0 and read
            /// with WriteChars. Callers use this for the WSTRING commit result (Flags 3). The text
            /// still comes back as a 255-character __IecString.
            /// </summary>
            public __IecString GetEditboxTextW(VisuEvent visuEvent, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;

                __IecString text = new __IecString(255);
                ByteBuffer buffer = new ByteBuffer(GlobalContext);
                short length = 0;
                if (visuEvent.Data == context.Visuelembase.Constants2.NullObject)
                {
                    return text;
                }

                VisuEvent eventCopy = visuEvent;
                long size = context.Visuelembase.fby(eventCopy, GlobalContext);
                buffer.Initialize(visuEvent.Data, size, 0, GlobalContext);

                BoolWrapper error = new BoolWrapper();
                error.value = false;
                buffer.WriteChars(text.value, 256, error, GlobalContext);

                return text;
            }

            /// <summary>
            /// Handles an edit box result event and returns false on every path. It acts only when
            /// Source is ako and afc.fki reports an open edit box; otherwise it returns at once or
            /// logs at level evy. Flags picks the action: 1 commits the narrow text through
            /// WriteInputString, 2 resets the input, 3 commits the wide text through fxk, and any
            /// other value is logged at level evz.
            /// </summary>
            public bool HandleEditboxResult(ClientData2 clientData, VisuEvent visuEvent, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;

                bool result = false;
                short inputResult = 0;
                VisuRectangle editArea = new VisuRectangle(GlobalContext);
                if (visuEvent.Source != context.Cmpvisuhandler.Fd.ako)
                {
                    return result;
                }

                if (clientData.InputData.afc.fki(GlobalContext))
                {
                    // Taken before the input is written or reset, so that tf receives the edit box
                    // area as it was before this event, even for an unknown Flags value.
                    editArea = clientData.InputData.afc.cdw(GlobalContext);
                    if (visuEvent.Flags == 1L)
                    {
                        inputResult = clientData.InputData.afc.WriteInputString(context.Visuelembase.GetEditboxText(visuEvent, GlobalContext).GetString(), clientData, GlobalContext);

                        // Each commit result is passed to the paint buffer before it is tested,
                        // whether the commit succeeded or not.
                        clientData.PaintBuffer.nr(inputResult, GlobalContext);
                        // ShortNone means the write was accepted: the client data is stored on the
                        // edit box first and the input is then reset. Any other code goes to fuc
                        // instead, and no reset is done.
                        if (inputResult == context.Visuelembase.Constants2.ShortNone)
                        {
                            clientData.InputData.afc.SetClientData(clientData, GlobalContext);
                            clientData.InputData.afc.ResetInput(GlobalContext);
                        }
                        else
                        {
                            clientData.InputData.afc.fuc(inputResult, GlobalContext);
                        }
                    }
                    else
                    {
                        if (visuEvent.Flags == 2L)
                        {
                            clientData.InputData.afc.ResetInput(GlobalContext);
                        }
                        else
                        {
                            if (visuEvent.Flags == 3L)
                            {
                                inputResult = clientData.InputData.afc.fxk(context.Visuelembase.GetEditboxTextW(visuEvent, GlobalContext).GetString(), clientData, GlobalContext);

                                clientData.PaintBuffer.nr(inputResult, GlobalContext);
                                if (inputResult == context.Visuelembase.Constants2.ShortNone)
                                {
                                    // Unlike the Flags 1 path, a successful wide commit resets the
                                    // input without calling SetClientData first.
                                    clientData.InputData.afc.ResetInput(GlobalContext);
                                }
                                else
                                {
                                    clientData.InputData.afc.fuc(inputResult, GlobalContext);
                                }
                            }
                            else
                            {
                                context.Visuelembase.Gb(new __IecString(143, "Visu_HandleEditboxResult: Event Editboxresult sent with an unknown input result, known are commit (return), commitw (return WSTRING) and escape"), context.Cmplog.Evw.evz, GlobalContext);
                            }
                        }

                    }

                    clientData.GlobalData.bx.tf(editArea, GlobalContext);
                }
                else
                {
                    context.Visuelembase.Gb(new __IecString(98, "Visu_HandleEditboxResult: Event Editboxresult sent but no open Editbox is available, so do nothing"), context.Cmplog.Evw.evy, GlobalContext);
                }

                return result;
            }

            /// <summary>
            /// Handles a file dialog result when Source is akq. The whole event is forwarded to
            /// afd.fzl when afd.fzm reports true; otherwise a message is logged at level evy.
            /// Always returns false.
            /// </summary>
            public bool HandleFileDialogResult(ClientData2 clientData, VisuEvent visuEvent, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;

                bool result = false;
                if (visuEvent.Source != context.Cmpvisuhandler.Fd.akq)
                {
                    return result;
                }

                if (clientData.InputData.afd.fzm(GlobalContext))
                {
                    clientData.InputData.afd.fzl(visuEvent, GlobalContext);
                }
                else
                {
                    context.Visuelembase.Gb(new __IecString(101, "Visu_HandleEditboxResult: Event FileDlgResult sent but no open FileDialog is available, so do nothing"), context.Cmplog.Evw.evy, GlobalContext);
                }

                return result;
            }

            /// <summary>
            /// Reads the 32-bit float stored at byte offset 8 of the event payload. Returns 1.0
            /// when Data equals NullObject or the payload is shorter than 12 bytes (offset 8 plus 4
            /// bytes for the float). The mode argument is handed on to ByteBuffer.Initialize.
            /// </summary>
            public float GetRealValue(VisuEvent visuEvent, short mode, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;

                float value = 0.0f;
                long size = 0L;
                ByteBuffer buffer = new ByteBuffer(GlobalContext);
                // Sets the 1.0 default returned when no value can be read, overriding the 0.0 set
                // just above.
                value = 1f;
                VisuEvent eventCopy = visuEvent;
                long rawSize = context.Visuelembase.fby(eventCopy, GlobalContext);
                // Keeps only the low 32 bits of the size. For example, 0x10000000C becomes 12,
                // which still passes the length check below.
                size = rawSize & 4294967295L;
                // Uses the non-short-circuit &, so the size test is evaluated even when Data
                // equals NullObject. The result is the same either way.
                if (visuEvent.Data != context.Visuelembase.Constants2.NullObject & size >= 12L)
                {
                    buffer.Initialize(visuEvent.Data, size, mode, GlobalContext);

                    // Skips the first 8 bytes; in HandleClientSizeEvent those bytes are read by
                    // gaf for the area, and the scale follows them.
                    buffer.Seek(8, GlobalContext);
                    BoolWrapper error = new BoolWrapper();
                    error.value = false;
                    float readValue = buffer.ReadSingle(error, GlobalContext);

                    value = readValue;
                }

                return value;
            }

            /// <summary>
            /// Applies a client size event when Source is akr and returns false on every path. mode
            /// is 0 when GlobalData.ahn is 4 and 1 otherwise, and it is used for every payload
            /// read. If Sequence has StepValue bits set, only the area is copied into
            /// SecondaryStore. Otherwise the method sets display flags, possibly PrimaryStore, then
            /// Scale and byte flag 2, calls tf, and finally notifies the client manager.
            /// </summary>
            public bool HandleClientSizeEvent(ClientData2 clientData, VisuEvent visuEvent, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;

                bool result = false;
                bool autoDetect = false;
                bool applyArea = false;
                short mode = 0;
                IClientManager4 clientManager = null;
                VisuPoint point = new VisuPoint(GlobalContext);
                if (visuEvent.Source != context.Cmpvisuhandler.Fd.akr)
                {
                    return result;
                }

                if (clientData.GlobalData.ahn == 4)
                {
                    mode = 0;
                }
                else
                {
                    mode = 1;
                }

                // This early return skips the settings, Scale, flag and manager updates, so only
                // SecondaryStore changes for such events.
                if ((visuEvent.Sequence & context.Visuelembase.VariableNames.StepValue) > 0L)
                {
                    context.Visuelembase.gaf(visuEvent, mode, clientData.SecondaryStore, GlobalContext);
                    return result;
                }

                // When ahn is 4, the four display flags come from the settings, each defaulting to
                // false. HasFocus is read from BestFitKey, IsPending from BestFitForDialogsKey,
                // IsReady from ScaleTypeIsotropicKey, and eyq from FillBackgroundKey.
                if (clientData.GlobalData.ahn == 4)
                {
                    clientData.HasFocus = context.Visuelembase.Commands.SettingsManager.GetBoolValue(context.Visuelembase.VariableNames.BestFitKey.GetString(), false, GlobalContext);
                    clientData.IsPending = context.Visuelembase.Commands.SettingsManager.GetBoolValue(context.Visuelembase.VariableNames.BestFitForDialogsKey.GetString(), false, GlobalContext);
                    clientData.IsReady = context.Visuelembase.Commands.SettingsManager.GetBoolValue(context.Visuelembase.VariableNames.ScaleTypeIsotropicKey.GetString(), false, GlobalContext);
                    clientData.GlobalData.eyq = context.Visuelembase.Commands.SettingsManager.GetBoolValue(context.Visuelembase.VariableNames.FillBackgroundKey.GetString(), false, GlobalContext);
                    autoDetect = context.Visuelembase.Commands.SettingsManager.GetBoolValue(context.Visuelembase.VariableNames.AutoDetectKey.GetString(), false, GlobalContext);
                    // With AutoDetectKey set, the area comes from the event payload, as in the
                    // non-4 case. Without it, the area comes from the configured client size.
                    if (autoDetect)
                    {
                        applyArea = true;
                    }
                    else
                    {
                        clientData.PrimaryStore.TopLeft.X = 0;
                        clientData.PrimaryStore.TopLeft.Y = 0;
                        // The stored corner is inclusive, so width minus one gives the last
                        // column. With the defaults of 1024 by 768, BottomRight becomes (1023,
                        // 767).
                        clientData.PrimaryStore.BottomRight.X = (short)(__Predefined.__ConversionFunctions.DINT_TO_INT(context.Visuelembase.Commands.SettingsManager.GetDintValue(context.Visuelembase.VariableNames.ClientWidthKey.GetString(), 1024, GlobalContext)) - 1);
                        clientData.PrimaryStore.BottomRight.Y = (short)(__Predefined.__ConversionFunctions.DINT_TO_INT(context.Visuelembase.Commands.SettingsManager.GetDintValue(context.Visuelembase.VariableNames.ClientHeightKey.GetString(), 768, GlobalContext)) - 1);
                    }

                }
                else
                {
                    // In this case the event's Flags carry the settings and the area always comes
                    // from the payload.
                    applyArea = true;
                    // HasFocus is true when any of the low four bits is set, so Flags of 2 makes
                    // both HasFocus and IsReady true.
                    clientData.HasFocus = __Predefined.__ConversionFunctions.DWORD_TO_BOOL(visuEvent.Flags & 15L);
                    clientData.IsReady = (visuEvent.Flags & 2L) > 0L;
                    clientData.IsPending = (visuEvent.Flags & 4L) > 0L;
                    clientData.GlobalData.eyq = (visuEvent.Flags & 16L) > 0L;
                }

                if (applyArea)
                {
                    context.Visuelembase.gaf(visuEvent, mode, clientData.PrimaryStore, GlobalContext);
                }

                // Read with the same mode as the area. A payload shorter than 12 bytes leaves
                // Scale at 1.0.
                clientData.Scale = (float)context.Visuelembase.GetRealValue(visuEvent, mode, GlobalContext);
                // The flags go through a ShortWrapper so that Visu_FctSetByteFlag can change them
                // by reference; the result is then copied back into clientData.Flags.
                ShortWrapper flags = new ShortWrapper();
                flags.value = clientData.Flags;
                context.Visuelembase.Visu_FctSetByteFlag(flags, (short)2, GlobalContext);
                clientData.Flags = flags.value;

                // Runs after PrimaryStore is final, including in the configured-size case where
                // gaf was not called.
                clientData.GlobalData.bx.tf(clientData.PrimaryStore, GlobalContext);
                IClientManager6 currentManager = context.Visuelembase.Commands.ClientManager;
                clientManager = currentManager;
                // Having no client manager is allowed. When there is one, it is told last, after
                // the area, scale and flags are already updated.
                if (clientManager != null)
                {
                    clientManager.ClientSizeChanged(clientData, GlobalContext);
                }

                return result;
            }

            /// <summary>
            /// The two reserved handlers that return a value return false and do nothing else.
            /// ProcessVisualEvent still counts their events as handled.
            /// </summary>
            public bool HandleReservedEventA(ClientData2 clientData, VisuEvent visuEvent, IGlobalContext GlobalContext)
            {
                bool result = false;
                return result;
            }

            public bool HandleReservedEventB(ClientData2 clientData, VisuEvent visuEvent, IGlobalContext GlobalContext)
            {
                bool result = false;
                return result;
            }

            /// <summary>
            /// The four reserved handlers from C to F have empty bodies. ProcessVisualEvent still
            /// marks their events as handled.
            /// </summary>
            public void HandleReservedEventC(ClientData2 clientData, VisuEvent visuEvent, IGlobalContext GlobalContext)
            {
            }

            public void HandleReservedEventD(ClientData2 clientData, VisuEvent visuEvent, IGlobalContext GlobalContext)
            {
            }

            public void HandleReservedEventE(ClientData2 clientData, VisuEvent visuEvent, IGlobalContext GlobalContext)
            {
            }

            public void HandleReservedEventF(ClientData2 clientData, VisuEvent visuEvent, IGlobalContext GlobalContext)
            {
            }

            /// <summary>
            /// Hands the event to bni.gaq and returns false. ProcessVisualEvent calls this before
            /// element dispatch, and only when exs accepts the event.
            /// </summary>
            public bool ForwardEventToBinding(VisuEvent visuEvent, ClientData2 clientData, IGlobalContext GlobalContext)
            {
                bool result = false;
                VisuEvent eventCopy = visuEvent;
                clientData.InputData.bni.gaq(eventCopy, GlobalContext);
                return result;
            }

            /// <summary>
            /// Finds the target element and its provider through bnh.bmc. Only when gbu accepts the
            /// event and a target was found does it run the element with a temporarily swapped
            /// transform. The returned value means the element path was taken, not that the element
            /// consumed the event; the element's own answer goes into handled.
            /// </summary>
            public bool DispatchElementEvent(ClientData2 clientData, VisuEvent visuEvent, BoolWrapper handled, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;

                bool result = false;
                ZoomableElement previousTransform = new ZoomableElement(GlobalContext);
                ZoomableElement otherTransform = null;
                IVisualElementIEC element = null;
                IProviderHost provider = null;
                DialogState2 initialState = new DialogState2(GlobalContext);
                DialogState2 resetState = new DialogState2(GlobalContext);
                VisuEvent eventCopy = visuEvent;
                __GenericWrapper elementWrapper = new __GenericWrapper();
                __GenericWrapper providerWrapper = new __GenericWrapper();
                bool found = clientData.InputData.bnh.bmc(eventCopy, elementWrapper, providerWrapper, GlobalContext);
                element = (IVisualElementIEC)elementWrapper.value;
                provider = (IProviderHost)providerWrapper.value;
                // Uses the non-short-circuit &, so gbu is evaluated even when bmc found nothing.
                if (context.Visuelembase.gbu(visuEvent, GlobalContext) & found)
                {
                    // ss receives the provider's value, and its return value is kept so the same
                    // transform can be put back after the element has run.
                    previousTransform = clientData.GlobalData.ahg.ss(provider.GetValue(GlobalContext), GlobalContext);
                    // ORs in the StepFour bits and keeps the result within 32 bits.
                    visuEvent.Sequence = (visuEvent.Sequence | context.Visuelembase.Constants2.StepFour) & 4294967295L;
                    handled.value = element.HandleInput(visuEvent, GlobalContext);
                    // Replaces the dialog state with a deep copy of a fresh DialogState2, so bxw
                    // does not share the local instance.
                    clientData.InputData.bxw = (DialogState2)resetState.__getDeepCopy(GlobalContext);
                    // Restores the transform saved above. This has to happen after HandleInput,
                    // because the element runs under the provider's transform.
                    clientData.GlobalData.ahg.ss(previousTransform, GlobalContext);
                    if (context.Visuelembase.gbv(visuEvent, GlobalContext))
                    {
                        VisuEvent finishedEvent = visuEvent;
                        clientData.InputData.bnh.blr(finishedEvent, GlobalContext);
                    }

                    result = true;
                }

                return result;
            }

            /// <summary>
            /// Returns the result of ApplyFullState, but only when the command implements
            /// IFullDialogManager and its cpy returns something other than NullObject. In every
            /// other case it returns false. ProcessVisualEvent tries this first for akg events.
            /// </summary>
            public bool TryHandleCommand(ElementCommand command, VisuEvent visuEvent, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;

                bool result = false;
                ElementOwner owner = null;
                IFullDialogManager dialogManager = null;
                dialogManager = command as IFullDialogManager;
                if (dialogManager != context.Visuelembase.Constants2.NullObject)
                {
                    owner = dialogManager.cpy(GlobalContext);
                    if (owner != context.Visuelembase.Constants2.NullObject)
                    {
                        result = dialogManager.ApplyFullState(visuEvent, GlobalContext);
                    }
                }

                return result;
            }

            public bool ClearInputState(DialogState2 inputState, IGlobalContext GlobalContext)
            {
                bool result = false;
                short index = 0;
                return result;
            }

            /// <summary>
            /// Asks the visualisation for its element id array and stores the array and its count
            /// in the dialog state fields eug and euh. The count is returned through a wrapper that
            /// starts at 0. Always returns false.
            /// </summary>
            public bool LoadElementIds(ClientData2 clientData, IVisualisationIEC visualisation, IGlobalContext GlobalContext)
            {
                bool result = false;
                short count = 0;
                ShortWrapper countWrapper = new ShortWrapper((short)0);
                short[] elementIds = visualisation.GetElementIdArray(countWrapper, GlobalContext);
                count = countWrapper.value;
                clientData.InputData.bxw.eug = elementIds;
                clientData.InputData.bxw.euh = count;
                return result;
            }

            /// <summary>
            /// Works like TryHandleCommand for commands that implement IDialogHost: when cpy
            /// returns an owner, it returns NotifyElementClose for that owner and the client.
            /// Otherwise it returns false.
            /// </summary>
            public bool DispatchCommand(ElementCommand command, ClientData2 clientData, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;

                bool result = false;
                ElementOwner owner = null;
                IDialogHost dialogHost = null;
                dialogHost = command as IDialogHost;
                if (dialogHost != context.Visuelembase.Constants2.NullObject)
                {
                    owner = dialogHost.cpy(GlobalContext);
                    if (owner != context.Visuelembase.Constants2.NullObject)
                    {
                        result = dialogHost.NotifyElementClose(owner, clientData, GlobalContext);
                    }
                }

                return result;
            }

            /// <summary>
            /// Entry point for one event. It sets PaintBufferOverride to the client's paint buffer
            /// for the whole call and clears it before each return. reportHandled controls two
            /// things: when set, the return value is whether the event was handled; when clear, the
            /// result is always false and the element is also offered the event directly.
            /// </summary>
            public bool ProcessVisualEvent(IVisualElementIEC element, ClientData2 clientData, VisuEvent visuEvent, long options, bool reportHandled, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;

                bool result = false;
                RenderTarget paintBuffer = null;
                bool handled = false;
                bool isDialog = false;
                ZoomableElement transform = new ZoomableElement(GlobalContext);
                ElementCommand command = null;
                ParentRef parent = null;
                IVisualisationIEC visualisation = null;
                short index = 0;
                short count = 0;
                bool isInside = false;
                bool isCaptured = false;
                bool notDispatched = false;
                long mask = 0L;
                bool isActive = false;
                StepCommand stepCommand = new StepCommand(GlobalContext);
                paintBuffer = clientData.PaintBuffer;
                clientData.PaintBufferOverride = paintBuffer;
                // An aof event without reportHandled is only logged and then returned from, after
                // the paint buffer override is cleared.
                if (visuEvent.Source == context.Cmpvisuhandler.Fd.aof & !reportHandled)
                {
                    context.Visuelembase.Commands.Log.hjh(clientData, visuEvent, GlobalContext);
                    clientData.PaintBufferOverride = null;
                    return result;
                }

                if (!handled)
                {
                    // Special sources are matched in this order, and each one is marked handled
                    // whatever its handler returns. A matched event therefore skips element
                    // dispatch and the dialog host.
                    if (visuEvent.Source == context.Cmpvisuhandler.Fd.ako)
                    {
                        context.Visuelembase.HandleEditboxResult(clientData, visuEvent, GlobalContext);
                        handled = true;
                    }
                    else if (visuEvent.Source == context.Cmpvisuhandler.Fd.akq)
                    {
                        context.Visuelembase.HandleFileDialogResult(clientData, visuEvent, GlobalContext);
                        handled = true;
                    }
                    else if (visuEvent.Source == context.Cmpvisuhandler.Fd.akr)
                    {
                        context.Visuelembase.HandleClientSizeEvent(clientData, visuEvent, GlobalContext);
                        handled = true;
                    }
                    else if (visuEvent.Source == context.Visuelembase.Constants2.Code521)
                    {
                        context.Visuelembase.HandleReservedEventA(clientData, visuEvent, GlobalContext);
                        handled = true;
                    }
                    else if (visuEvent.Source == context.Visuelembase.Constants2.Code528)
                    {
                        context.Visuelembase.HandleReservedEventB(clientData, visuEvent, GlobalContext);
                        handled = true;
                    }
                    else if (visuEvent.Source == context.Visuelembase.Constants2.Code529)
                    {
                        context.Visuelembase.HandleReservedEventC(clientData, visuEvent, GlobalContext);
                        handled = true;
                    }
                    else if (visuEvent.Source == context.Visuelembase.Constants2.Code530)
                    {
                        context.Visuelembase.HandleReservedEventD(clientData, visuEvent, GlobalContext);
                        handled = true;
                    }
                    else if (visuEvent.Source == context.Visuelembase.Constants2.Code531)
                    {
                        context.Visuelembase.HandleReservedEventE(clientData, visuEvent, GlobalContext);
                        handled = true;
                    }
                    else if (visuEvent.Source == context.Visuelembase.Constants2.Code532)
                    {
                        context.Visuelembase.HandleReservedEventF(clientData, visuEvent, GlobalContext);
                        handled = true;
                    }
                    else
                    {
                        // An akh event that arrives while cuf is set only clears cuf. That one
                        // event gets no further processing in this branch.
                        if (visuEvent.Source == context.Cmpvisuhandler.Fd.akh & clientData.InputData.cuf)
                        {
                            clientData.InputData.cuf = false;
                        }
                        else
                        {
                            if (context.Visuelembase.EventFlags.IsVisible)
                            {
                                clientData.InputData.aey.fkr(visuEvent, GlobalContext);
                            }

                            if (context.Visuelembase.exs(visuEvent, GlobalContext))
                            {
                                context.Visuelembase.ForwardEventToBinding(visuEvent, clientData, GlobalContext);
                            }

                            ClientData2 firstClientData = clientData;
                            VisuEvent firstEvent = visuEvent;
                            // The wrapper lets DispatchElementEvent report the element's own
                            // handled result, which is copied back below.
                            BoolWrapper firstHandled = new BoolWrapper(handled);

                            // Element dispatch runs once with the event, and its result decides
                            // whether the fallback path runs.
                            bool firstDispatched = context.Visuelembase.DispatchElementEvent(firstClientData, firstEvent, firstHandled, GlobalContext);

                            handled = firstHandled.value;

                            notDispatched = !firstDispatched;
                            // The fallbacks run only when no element took the event. The order is:
                            // the full dialog manager for akg events, then the dialog host's
                            // HandleInput, then the element itself.
                            if (notDispatched)
                            {
                                // The Port must implement IVisuManager; otherwise the cast throws
                                // InvalidCastException.
                                command = ((IVisuManager)context.Visuelembase.Commands.Port).GetDialogHost(GlobalContext);
                                if (!handled & visuEvent.Source == context.Cmpvisuhandler.Fd.akg)
                                {
                                    handled = context.Visuelembase.TryHandleCommand(command, visuEvent, GlobalContext);
                                }

                                if (!handled)
                                {
                                    handled = command.HandleInput(visuEvent, GlobalContext);
                                }

                                // The element is only offered the event directly when the caller
                                // did not ask for the handled result. When the element is a
                                // visualisation, its element ids are loaded into the dialog state
                                // first.
                                if (!handled & !reportHandled)
                                {
                                    context.Visuelembase.ClearInputState(clientData.InputData.bxw, GlobalContext);
                                    visualisation = element as IVisualisationIEC;
                                    if (visualisation != null)
                                    {
                                        context.Visuelembase.LoadElementIds(clientData, visualisation, GlobalContext);
                                    }

                                    handled = element.HandleInput(visuEvent, GlobalContext);
                                }

                                // An event that is still unhandled and accepted by exs is passed
                                // to bni.gas, the counterpart of the gaq call made before
                                // dispatch.
                                if (!handled & context.Visuelembase.exs(visuEvent, GlobalContext))
                                {
                                    VisuEvent unhandledEvent = visuEvent;
                                    clientData.InputData.bni.gas(unhandledEvent, GlobalContext);
                                }
                            }

                            // Runs whether or not the element path was taken, but only in this
                            // generic branch.
                            element.SetClientData(clientData, GlobalContext);
                            if (clientData.InputData.afc.fte(GlobalContext))
                            {
                                // hhn is called only when afc.fte reports true and none of the
                                // DefaultScale bits are set in options.
                                if ((options & context.Visuelembase.VariableNames.DefaultScale) == 0L)
                                {
                                    context.Visuelembase.hhn(clientData, GlobalContext);
                                }
                            }
                        }
                    }

                }

                // Runs for every event that was not returned from early, including special
                // sources. Unless ewi accepts the event's area, fid is set and the area is passed
                // to tf.
                if (!context.Visuelembase.ewi(visuEvent.Area, GlobalContext))
                {
                    clientData.GlobalData.fhx.fid = true;
                    clientData.GlobalData.bx.tf(visuEvent.Area, GlobalContext);
                }

                clientData.PaintBufferOverride = null;

                // When reportHandled is false, the result stays false even if the event was
                // consumed.
                if (reportHandled)
                {
                    result = handled;
                }

                // Runs after the result has been fixed, so DispatchCommand does not change the
                // returned value. command holds the dialog host only when the fallback path ran.
                if (!handled & (visuEvent.Source == context.Cmpvisuhandler.Fd.akg | visuEvent.Source == context.Cmpvisuhandler.Fd.bvf))
                {
                    handled = context.Visuelembase.DispatchCommand(command, clientData, GlobalContext);
                }

                return result;
            }

            /// <summary>
            /// Returns HasBlockingDialog when the command implements IDialogProvider, and false
            /// otherwise.
            /// </summary>
            public bool TryHandleSpecialEvent(ElementCommand command, IGlobalContext GlobalContext)
            {
                bool result = false;
                IDialogProvider provider = null;
                if ((provider = command as IDialogProvider) != null)
                {
                    result = provider.HasBlockingDialog(GlobalContext);
                }
                else
                {
                    result = false;
                }

                return result;
            }
        }
    }
}
