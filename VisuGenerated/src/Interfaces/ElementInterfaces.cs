// Interfaces between the visualisation host and the generated element code. The generated classes
// implement them; members are declared where a caller in the build calls them.
namespace PELTELOR.ElreVia.VisuGenerated
{
    public interface IAnyObject { }
    public interface IArrayContentForPrimitiveTypeReadAccess { }
    public interface IArrayForPrimitiveTypeReadAccess { }
    public interface IArrayForPrimitiveTypeWriteAccess { }
    /// <summary>The client iteration of the visualisation's client manager (VisuClientManager), in its form.</summary>
    public interface IClientManager
    {
        bool BeginIteration(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IVisuStructClientData GetNextClient(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short SaveIteration(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool RestoreIteration(short savedState, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        /// <summary>The client of a handle (ClientCursor asks it for the client of an event's handle; VisuClientManager's form).</summary>
        IVisuStructClientData GetClientData(short clientIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>The client manager's listener registration and memory release (XYChartElement, TextEditorElement call them).</summary>
    public interface IClientManager2 : IClientManager
    {
        bool AddClientManagerListener(IClientManagerListener listener, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        void RemoveClientManagerListener(IClientManagerListener listener, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool FreeMemoryForClient(IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool FreeMemoryForVisualElement(IVisualElementIEC visualElement, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IClientManager3 : IClientManager2 { }
    /// <summary>The client manager's report of a client's changed size (__GlobalContext.Visuelembase.EventProcessing's edit box result).</summary>
    public interface IClientManager4 : IClientManager3
    {
        bool ClientSizeChanged(IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>The client manager's per element and client memory (XYChartElement's curve buffers, TextFieldElement's offsets).</summary>
    public interface IClientManager5 : IClientManager4
    {
        object AllocateMemory2(IVisualElementIEC visualElement, IVisuStructClientData clientData, long size, long typeCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool FreeMemoryForVisualElementAndClient(IVisualElementIEC visualElement, IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>What VisuClientManager implements, each version of the interface extending the one before (__GlobalContext.Visuelembase.EventProcessing hands a 5 on as a 4).</summary>
    public interface IClientManager6 : IClientManager5 { }
    public interface IClientManagerListener { }
    /// <summary>The behaviour of a complex element (trace, table, ...) that its element calls.</summary>
    public interface IComplexElementCall
    {
        /// <summary>The element's call with the runtime's flags (init, update); whether to paint afterwards.</summary>
        bool ElementCall(IVisualElementIEC pVisElement, IVisualisationIEC parentVis, long dwFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);

        /// <summary>A query of the element with its parameter structure, which the call answers into.</summary>
        bool ElementCall(IVisualElementIEC pVisElement, IVisualisationIEC parentVis, object callParams, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);

        void PreprocessDynamicArray(ref object[] array);
    }

    /// <summary>A complex element call that the runtime hands its parameters before the first call.</summary>
    public interface IComplexElementCallInitialized
    {
        void Initialize(IComplexElementCallInitializeParameters initParams);
    }

    /// <summary>What the runtime hands a complex element call: its visualisation, factories, online access, messages.</summary>
    public interface IComplexElementCallInitializeParameters
    {
        IVisualizationData VisualizationData { get; }
        IVisuMessageManager VisuMessageManager { get; }
        /// <summary>Where the element stands, for the messages.</summary>
        long SourcePosition { get; }
        object AssemblyObjectFactory { get; }
        PELTELOR.ElreVia.ConvertedIECCode.IEnumValueLookup EnumValueLookup { get; }
        object VisuOnlineManager { get; }
        /// <summary>The application object that runs the visualisation.</summary>
        System.Guid OnlineApplication { get; }
    }

    /// <summary>The messages of the visualisation's run (the message view).</summary>
    public interface IVisuMessageManager
    {
        void AddError(string stMessage, long lSourcePosition);
    }

    /// <summary>The error texts that elements show; an id is handed to the element.</summary>
    public interface IElementErrorHandling
    {
        long RegisterErrorMessage(string stMessage);
    }
    public interface IComplexInputGenericAccess { }
    public interface IComplexInputGenericAccess2 { }
    public interface IDialogInterface { }
    public interface IDialogManagerBase { }
    /// <summary>A dialog manager that is told the element that opens a dialog (VisualDialog asks it; FbDialogManager's form).</summary>
    public interface IDialogManagerSupportsCallingElement
    {
        bool OpenDialog4(IVisualisationDialogIEC pActiveDialog, IVisuStructClientData pVisuClientData, bool pAlwaysVisibleFlag, IVisuStructSimpleRectangle pDialogRectangle, IVisuStructDialogOutputInfoList pDialogOutputInfoList, long pInitialPositionFlags, IVisualElementIEC pLinkedParent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IDynamicArrayElementGetterProvider { }
    public interface IECGenericAccess { }
    public interface IEmbeddedVisualElement { }
    /// <summary>The visualisation's event queue, into which the host posts the client's input (visuelembase.EventQueue's form):
    /// the kind (the values of cmpvisuhandler.EventKind), its two parameters, the client, the area that the event makes the
    /// client repaint (none when empty) and the data that it carries.</summary>
    public interface IEventQueue
    {
        void PostEvent(long source, long flags, long sequence, long clientId, IVisuStructSimpleRectangle area, short[] data, int dataCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>A frame element: the visualisations it shows and the one shown for a client (in FrameVisualElement's form).</summary>
    public interface IFrameElement : IFrameElementBase
    {
        short __getVisualizationCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IVisualisationIEC GetVisualization(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetVisuIndex(IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>The frame's switch of the visualisation shown for a client (the frame managers cast a frame to it to call it).</summary>
    public interface IFrameElementBase
    {
        bool SetVisuIndex(IVisuStructClientData clientData, short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IFrameManagerBase { }
    /// <summary>Creates an element by its IEC type name (an extension factory that __VisuElementFactory asks in turn).</summary>
    public interface IGeneratedElementObjectFactory
    {
        IVisualElementIEC CreateElement(string stTypeName, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IGeneratedElementObjectFactory2 { }
    /// <summary>The paint commands of a cycle that the host draws (__PaintResultClass's form): valid until the host releases them.</summary>
    public interface IGeneratedPaintResult
    {
        bool IsPaintInformationValid { get; }
        byte[] PaintInformation { get; }
        int AvailableCommandCount { get; }
        void ReleasePaintInformation();
    }
    public interface IGeneratedPaintResult2 { }
    /// <summary>A generated visualisation as the host runs it (__VisualizationInstanceClass's form): its client, its cycle,
    /// the paint commands that the cycle leaves and the queue that takes the client's input.</summary>
    public interface IGeneratedVisualizationInstance2
    {
        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext { get; }
        IEventQueue EventQueue { get; }
        IGeneratedPaintResult PaintResult { get; }
        IVisuStructClientData CreateOrGetClient();
        void CyclicCall();
    }
    public interface IGenericAccess { }
    /// <summary>The host's input handling that an input block (visuinputs.VisuFbInputBase2) hands the element's mouse events
    /// and dialog/capture notifications to, by element id, in the form of its calls.</summary>
    public interface IInputDelegate
    {
        void ExecuteMouseClick(IVisuStructClientData clientData, IVisuStructPoint position, int elementId);
        void ExecuteMouseDblClick(IVisuStructClientData clientData, IVisuStructPoint position, int elementId);
        void ExecuteMouseDown(IVisuStructClientData clientData, IVisuStructPoint position, int elementId);
        void ExecuteMouseUp(IVisuStructClientData clientData, IVisuStructPoint position, int elementId);
        void ExecuteMouseMove(IVisuStructClientData clientData, IVisuStructPoint position, int elementId);
        void ExecuteMouseEnter(IVisuStructClientData clientData, int elementId);
        void ExecuteMouseLeave(IVisuStructClientData clientData, int elementId);
        void ExecuteDialogClosed(int elementId);
        void ExecuteLooseCapture(int elementId);
        long GetElementInfo(IVisuStructClientData clientData, int elementId);
    }
    public interface IInternCommandManagerBase { }
    /// <summary>The host's functions that the generated instance class (__VisualizationInstanceClass) forwards to.</summary>
    public interface IRequiredExternalMethods
    {
        string DynamicTextGetTextW(char[] textList, char[] textId);
        string DynamicTextGetDefaultTextW(char[] textList, char[] textId);
        bool DynamicTextChangeLanguage(string language);
        char[] Visu_FctPrintfForVisuStringConverted(char[] format, IVisuOnlineVariable variable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short Visu_FctWriteValueIfValidConverted(string value, IVisuOnlineVariable variable, IVisu_InputChecks inputChecks, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        string Visu_FctAnyToStringConverted(IVisuOnlineVariable variable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        char[] Visu_FctBufferPrintfRealConverted(char[] format, float value);
        char[] Visu_FctGetErrorTextConverted(long errorCode);
        IDialogInterface Visu_FctGetDialogInterfaceConverted(IVisualisationDialogIEC dialog);
    }
    public interface IRequiredExternalMethods2 { string DynamicTextGetCurrentLanguage(); }
    public interface IRequiredExternalMethods3 { bool Printf(char[] buffer, char[] format, object argument, long argumentType); }
    public interface IRequiredExternalMethods4 { long SysTimeRtcConvertHighResToDate(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper timestamp, ISysTimeDate date); }
    public interface IRequiredExternalMethods5
    {
        long SysTimeRtcConvertHighResToDate(PELTELOR.ElreVia.ConvertedIECCode.LongWrapper timestamp, ISysTimeDate date);
        long VisuFctConvertHighResToDate(long timestamp, ISysTimeDate date);
        long VisuFctConvertDateToHighRes(ISysTimeDate3 date);
    }
    public interface IRequiredExternalMethods6
    {
        short GetNumberOfEntriesOfTextlist(string textList);
        int[] GetUsedTextids(string textList);
    }
    public interface IRequiredExternalMethods7
    {
        char[] Visu_FctBufferPrintf_LRealConverted(char[] format, double value);
        long VisuFctSysTimeRtcConvertUtcToDate(long utcTime, ISysTimeDate date);
    }
    public interface IRequiredExternalMethods8 { long VisuFctConvertHighResToUtc(long timestamp, ISysTimeDate date); }
    public interface IRequiredExternalMethods9
    {
        IVisuStructPoint VisuFctMeasureStringOfflineSynchronously(char[] text, string fontName, short fontSize, long fontFlags, bool option, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        long[] GetUsedLINTTextids(string textList);
    }
    /// <summary>
    /// The host's drawing of a visualisation's background and static elements (the element base library's paint pass calls
    /// it through the instance class; the one caller hands the three leading arguments as null).
    /// </summary>
    public interface IRequiredExternalMethods10
    {
        bool Visu_FctDrawBackgroundAndStaticElements2Converted(object visualisation, object element, object target, string name, IVisuStructPoint offset, long flags, long x, long y, bool useCache, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>
    /// The alarm text library's placeholder replacement (the host function that the alarm element's
    /// BuildAlarmText calls through the instance class): replaces the placeholders in the buffer, in place.
    /// </summary>
    public interface IRequiredExternalMethods11
    {
        bool ReplaceAlarmPlaceholdersConverted(char[] buffer, object alarm, string mode, int flags, string extra, char[] caption, char[] displayText, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>The host's text measurer (the generated TextMeasurer is one).</summary>
    public interface IStringApproxMeasurer
    {
        /// <summary>
        /// True once the widths of the representative characters have come back with the event (TraceElement2's
        /// input handling, which then arms its measuring state).
        /// </summary>
        bool FinishMeasureRepresentativeCharacters(short[] handle, IVisuStructEvent evt, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);

        /// <summary>Asks the client to measure the representative characters into handle (the alarm table, the
        /// element base library's MeasureRepresentativeCharacters).</summary>
        void MeasureRepresentativeCharacters(short[] handle, IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);

        /// <summary>The text measured with the given font, line breaks inserted up to maxWidth; width and line
        /// count come back through the wrappers (the alarm table, the date/time pickers).</summary>
        char[] MeasureStringApproximately(short[] handle, char[] text, short insertLineBreaks, string fontName, short fontSize, long fontStyle, short maxWidth, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper width, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper lineCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>The host's text measurer as the plot's paint context hands it out (TextMeasurer is one).</summary>
    public interface IStringApproxMeasurer2
    {
        /// <summary>
        /// Measures text with the font given by face name, size and style, from the measured widths of the
        /// representative characters, in the form TextMeasurer implements (PlotGraph.MeasureTextWidth hands the
        /// paint context's indexes, the label text and the label style's font, and reads the width back).
        /// </summary>
        char[] MeasureStringApproximately2(short[] handle, char[] text, bool option, short insertLineBreaks, string fontName, short fontSize, long fontStyle, short maxWidth, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper width, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper lineCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);

        /// <summary>MeasureRepresentativeCharacters with the wide-character option (the element base library's
        /// MeasureRepresentativeCharacters takes this form where the measurer has it).</summary>
        void MeasureRepresentativeCharacters2(short[] handle, IVisuStructClientData clientData, bool option, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface ISysTimeDate4 { }
    public interface IVisu_EditboxInput2 { }
    /// <summary>The visualisation that runs: its elements as the editor holds them, its error texts.</summary>
    public interface IVisualizationData
    {
        PELTELOR.ElreVia.VisualElem.IVisualElem GetVisualElem(IVisualElementIEC visualElementIEC);

        IElementErrorHandling ErrorHandling { get; }
    }
    public interface IVisuFbInputBase2 { }
    /// <summary>Creates the generated assembly's structures.</summary>
    public interface IVisuGeneratedAssemblyObjectFactory
    {
        IVisuStructColors CreateIVisuStructColors(long lColor, long lAlarmColor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IVisuStructElementLook CreateIVisuStructElementLook(short sLineWidth, long lFillFlags, long lFrameFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IVisuStructPoint CreateIVisuStructPoint(short sX, short sY, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        /// <summary>The rectangle of the two corners (the host hands an event's area so).</summary>
        IVisuStructSimpleRectangle CreateIVisuStructSimpleRectangle(IVisuStructPoint topLeft, IVisuStructPoint bottomRight, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IVisuStructTextProperties CreateIVisuStructTextProperties(short sHorizontalAlignment, short sVerticalAlignment, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        IVisuStructFont CreateIVisuStructFont(short sSize, long lFlags, long lColor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        /// <summary>Creates the complex input of that IEC type name, or null (the public object factory asks its extensions so).</summary>
        IComplexInputGenericAccess CreateComplexInput(string stTypeName, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    public interface IVisuGlobalContextAccess7 { }
    public interface IVisuManagerBase { }
    /// <summary>Registers the variables that an element reads from the controller.</summary>
    public interface IVisuOnlineManager
    {
        IVisuOnlineVariable RegisterVariable(IVisualElementIEC pVisElement, string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>An online manager that also registers a variable with a conversion (the text and edit box elements ask for it when a conversion is set).</summary>
    public interface IVisuOnlineManager2 : IVisuOnlineManager
    {
        IVisuOnlineVariable RegisterVariableAndConversion(IVisualElementIEC pVisElement, string stVariable, string stConversion, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }

    /// <summary>A registered variable: its last value read and the state of that read.</summary>
    public interface IVisuOnlineVariable
    {
        bool IsGood(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        double GetValueAsDouble(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        string GetValueAsString(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        PELTELOR.ElreVia.Core.Online.VarRefState GetState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        object GetValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        void WriteValue(object value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        void WriteValueAsDouble(double value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        void WriteValueAsString(string value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        /// <summary>The checksum of the last value read (the elements repaint when it changes).</summary>
        long GetChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        /// <summary>Starts reading the variable (called after RegisterVariable).</summary>
        void Resume(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        /// <summary>Gives up the registration (RegisterVariable registers it again).</summary>
        void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>A registered variable that also gives its IEC type code (29 when it has none) and its value as a DINT.</summary>
    public interface IVisuOnlineVariable2
    {
        short GetType(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
        long GetValueAsLong(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    /// <summary>A registered variable that checks its IEC type against the accepted type codes.</summary>
    public interface IVisuOnlineVariable3
    {
        bool AssertHasType(short[] acceptedTypes, short count, bool report, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext);
    }
    public interface IVisuStructClientData { }
    public interface IVisuStructClientData2 { }
    public interface IVisuStructClientTagData { }
    public interface IVisuStructColors { }
    public interface IVisuStructDialogOutputInfo { }
    public interface IVisuStructDialogOutputInfoList { }
    public interface IVisuStructDynamicTexts { }
    public interface IVisuStructElementLook { }
    public interface IVisuStructElementTexts { }
    public interface IVisuStructFont { }
    public interface IVisuStructGlobalClientData { }
    public interface IVisuStructTextProperties { }
    /// <summary>Translates an element's texts into the current language (136's DummyTranslator, 034's LanguageTextTranslator).</summary>
    public interface IVisuTextTranslator
    {
        IVisuStructElementTexts GetLanguageText(IVisuStructElementTexts elementTexts, IVisuStructDynamicTexts dynamicTexts, string textListPrefix, char[] defaultCaption, char[] defaultHint, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IVisu_EditboxInput { }
    public interface IVisu_InputData { }
    public interface IVisu_InternCommandParameters { }
    public interface IVisu_StructElementInfo { }
    public interface IVisualElement { }
    public interface IVisualElementAccess { }
    public interface IVisualElementFillColor { }
    /// <summary>An element as the host and its parent call it (136's DummyVisualization holds these members as its
    /// IVisualElementIEC region, VisualisationElement in the same form).</summary>
    public interface IVisualElementIEC
    {
        IVisuStructClientData GetClientData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool SetClientData(IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool ContainsPoint(IVisuStructPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool Paint(long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool GetTextProperties(IVisuStructFont font, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper alignment, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IVisuStructSimpleRectangle GetSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short ElementInfo(IVisu_StructElementInfo elementInfo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool Destruct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool Initialize(IVisualisationIEC parentVisu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool GetUpdateRects(short clientId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        char[] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool HandleInput(IVisuStructEvent inputEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    public interface IVisualElementIEC2 { }
    public interface IVisualElementIEC3 { }
    public interface IVisualElementIECGenericAccess
    {
        void SetErrorState(long dwError);
        void SetErrorText(string stError);
    }
    public interface IVisualElementInput { }
    public interface IVisualElementLineColor { }
    public interface IVisualElementOfflineScalingIEC { }
    public interface IVisualElementStaticIEC { }
    public interface IVisualElementText { }
    public interface IVisualElementTextColor { }
    /// <summary>
    /// A dialog: its interface variables are copied in and out, and it gives a result (in the form of 034's Mpq). It is a
    /// visualisation: both implementers (VisualDialog, Mpq) implement the two, and the dialog manager hands its dialogs on
    /// where a visualisation is taken.
    /// </summary>
    public interface IVisualisationDialogIEC : IVisualisationIEC
    {
        bool Initialize(IVisualisationIEC parentVisu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool SetDialogInterface(IDialogInterface dialogInterface, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool GetDialogInterface(IDialogInterface dialogInterface, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        int GetDialogInterfaceSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short GetResult(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
    /// <summary>A visualisation is an element too (DummyVisualization implements this interface alone and holds both
    /// regions; the callers initialise and paint visualisations through the element members).</summary>
    public interface IVisualisationIEC : IVisualElementIEC
    {
        IVisualElementIEC[] GetElementArray(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        short[] GetElementIdArray(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        bool SetVisuFlagsInternal(long flags, long mask, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IVisuStructPoint GetSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        IVisuTextTranslator GetTranslator(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        string GetName(bool qualified, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
        string GetNamespace(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
