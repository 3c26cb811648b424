namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
    
    
#pragma warning disable 1591
    
    /// <summary>
    /// Builds on TraceElement2, which supplies the fields read and copied here but not declared
    /// here, among them Graph, LineCount, WorkingRect, hoverPoint, defaultPoint, marker,
    /// measureState, IsDirty, Data and tooltip.
    /// </summary>
    public class TraceElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceElement2, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider {

        /// <summary>
        /// Shared exchange record with the trace call. Inputs such as CallType, VariableIndex,
        /// Timestamp and FileName are written before ExecuteTraceCall, and outputs such as
        /// TriggerState, MinTimestamp and ValueChars are read right after it. Because the next call
        /// reuses the same record, any output has to be read before that call.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.VisuTraceElement CursorState;

        /// <summary>
        /// Handed to CursorState.FbConfigHelper in Initialize, before the ValueZero call.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceFbConfigHelper Host;

        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList ElementContext;

        /// <summary>
        /// State gathered in the current Update: StartTime, EndTime, Duration, IsRepeated,
        /// IsStarted, IsCompleted, the pixel Counter of the trigger cursor and the Mode set by
        /// OnIndexChanged.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleState CurrentSnapshot;

        /// <summary>
        /// A deep copy of CurrentSnapshot, taken at the end of IsReady and of GetUpdateRects.
        /// IsRepeated, IsTraceStarting, IsRecordingStarted and the Mode test all compare against
        /// it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleState PreviousSnapshot;

        /// <summary>
        /// The trigger cursor. Update adds it to Graph at x 0 when recording starts, then moves it
        /// to the pixel of CurrentSnapshot.StartTime. The inherited marker is the cursor that
        /// follows hoverPoint.X.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotCursor Cursor;

        /// <summary>
        /// Cursor time as an unsigned 32-bit value, taken from the X axis value under hoverPoint.X.
        /// Update resets it to 0 while CurrentSnapshot.IsCompleted is false. GetLineText and
        /// BuildTraceText use it as the cursor time.
        /// </summary>
        public long CursorValue;

        /// <summary>
        /// Cleared at the start of each Update and set only when the load binding fires in that
        /// Update. While it is true, IsReady and GetUpdateRects report a change whatever the
        /// counter says.
        /// </summary>
        public bool ResetPending;

        /// <summary>
        /// Copy of CursorState.CallState taken by IsReady and GetUpdateRects. The value 3 makes
        /// both of them report a change on every call until another value replaces it.
        /// </summary>
        public short SyncMode;

        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TraceEventPath;

        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TraceNameText;

        /// <summary>
        /// Starts as null and is set from SetValuesGeneric or copied by __MOVE. Every
        /// trace-dependent method compares it with Constants2.NullObject before touching
        /// CursorState.
        /// </summary>
        public PELTELOR.ElreVia.VisuGenerated.IComplexElementCall Trace;

        public bool IsEnabled9;

        /// <summary>
        /// GetLineText copies this array into CursorState.FormatString before each ValueFive call.
        /// __MOVE assigns the array reference, so a copied element and its source share one array.
        /// </summary>
        public char[] ValueBuffer;

        /// <summary>
        /// Holds the variable bindings that Update reads and Paint writes back.
        /// CreateAnimationInstances creates its sub-objects and SetValuesGeneric then stores
        /// variable names in them.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceElementBinding Bindings;

        /// <summary>
        /// Set only through SetErrorState and folded into GetUpdateCounter, so a new error code
        /// alone changes the counter and causes a repaint. Paint also tests it to decide on the
        /// error frame.
        /// </summary>
        protected long ErrorCode = 0L;

        /// <summary>
        /// Text that Paint passes to DrawErrorFrame, replaced through SetErrorText.
        /// </summary>
        protected string ErrorText = "???";

        /// <summary>
        /// Calls Activate, which runs __init, so all sub-objects exist on return. A GlobalContext
        /// that is not a __GlobalContext makes the cast throw InvalidCastException.
        /// </summary>
        public TraceElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  : 
                base(GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.Activate(false, false, GlobalContext);
        }

        /// <summary>
        /// Runs the base init first, then replaces this element's sub-objects, cursor value and
        /// flags with fresh defaults. ValueBuffer, ErrorCode and ErrorText keep their values.
        /// Calling it again, as Activate does, throws away the current snapshots and bindings.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.CursorState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.VisuTraceElement(GlobalContext);
            this.Host = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceFbConfigHelper(GlobalContext);
            this.ElementContext = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            this.CurrentSnapshot = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleState(GlobalContext);
            this.PreviousSnapshot = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleState(GlobalContext);
            this.Cursor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotCursor(GlobalContext);
            this.CursorValue = 0;
            this.ResetPending = false;
            this.SyncMode = 0;
            this.TraceEventPath = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
            this.TraceNameText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.Trace = null;
            this.IsEnabled9 = true;
            this.Bindings = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceElementBinding(GlobalContext);
        }

        /// <summary>
        /// Builds a new element through the constructor, which fully initialises it, and then
        /// overwrites its state from this one with __MOVE.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceElement copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceElement(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>
        /// obj must be a TraceElement or the cast throws. Fields that offer __getDeepCopy are
        /// cloned. Data, Visualisation, Owner, PrimaryLink, SecondaryLink, inputHandler,
        /// errorSource, Trace, ValueBuffer and the scalar fields are assigned directly instead.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceElement source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceElement)(obj));
            this.Data = source.Data;
            this.Visualisation = source.Visualisation;
            this.Owner = source.Owner;
            this.Toggle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(source.Toggle.__getDeepCopy(GlobalContext)));
            this.IsStaticState = source.IsStaticState;
            this.IsPaintEnabled = source.IsPaintEnabled;
            this.Priority = source.Priority;
            this.InfoIndex = source.InfoIndex;
            this.Offset = source.Offset;
            this.ClientDataHandle = source.ClientDataHandle;
            this.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(source.Bounds.__getDeepCopy(GlobalContext)));
            this.ReferencePoint = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(source.ReferencePoint.__getDeepCopy(GlobalContext)));
            this.PrimaryLink = source.PrimaryLink;
            this.SecondaryLink = source.SecondaryLink;
            this.WorkingRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(source.WorkingRect.__getDeepCopy(GlobalContext)));
            this.Graph = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.FPlotBlock)(source.Graph.__getDeepCopy(GlobalContext)));
            this.LineCount = source.LineCount;
            this.tooltip = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(source.tooltip.__getDeepCopy(GlobalContext)));
            this.marker = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotCursor)(source.marker.__getDeepCopy(GlobalContext)));
            this.inputHandler = source.inputHandler;
            this.hoverPoint = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(source.hoverPoint.__getDeepCopy(GlobalContext)));
            this.defaultPoint = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(source.defaultPoint.__getDeepCopy(GlobalContext)));
            this.ShowGraph = source.ShowGraph;
            this.errorSource = source.errorSource;
            this.measureState = source.measureState;
            this.ClientDataHandle2 = source.ClientDataHandle2;
            this.ElementFlags = source.ElementFlags;
            this.ErrorHandle = source.ErrorHandle;
            this.LineWidth = source.LineWidth;
            this.FillColor = source.FillColor;
            this.BackColor = source.BackColor;
            this.IsEnabled = source.IsEnabled;
            this.IsDirty = source.IsDirty;
            this.CursorState = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.VisuTraceElement)(source.CursorState.__getDeepCopy(GlobalContext)));
            this.Host = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceFbConfigHelper)(source.Host.__getDeepCopy(GlobalContext)));
            this.ElementContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)(source.ElementContext.__getDeepCopy(GlobalContext)));
            this.CurrentSnapshot = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleState)(source.CurrentSnapshot.__getDeepCopy(GlobalContext)));
            this.PreviousSnapshot = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleState)(source.PreviousSnapshot.__getDeepCopy(GlobalContext)));
            this.Cursor = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotCursor)(source.Cursor.__getDeepCopy(GlobalContext)));
            this.CursorValue = source.CursorValue;
            this.ResetPending = source.ResetPending;
            this.SyncMode = source.SyncMode;
            // The two strings are updated through __MOVE on this element's own instances rather
            // than by assigning the source's objects.
            this.TraceEventPath.__MOVE(source.TraceEventPath);
            this.TraceNameText.__MOVE(source.TraceNameText);
            this.Trace = source.Trace;
            this.IsEnabled9 = source.IsEnabled9;
            this.ValueBuffer = source.ValueBuffer;
            this.Bindings = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceElementBinding)(source.Bindings.__getDeepCopy(GlobalContext)));
        }

        /// <summary>
        /// Matches the key without regard to case through ToLowerInvariant, so "M_FPLOT" and
        /// "m_fplot" both set Graph. Any other key is ignored without notice. A failing cast or
        /// conversion is caught and logged to the console with key, value and stack trace, and the
        /// field keeps its value. A null key throws inside the try and is logged the same way.
        /// </summary>
        public void SetValueGeneric(string key, object value) {
            try {
                string lowerKey = key.ToLowerInvariant();
                if (lowerKey.Equals("m_fplot")) {
                    this.Graph = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.FPlotBlock)(value));
                    return;
                }
                if (lowerKey.Equals("m_ntracevarinfos")) {
                    // Convert.ToInt32 accepts boxed numbers and numeric strings, so "4" sets
                    // LineCount to 4. A value outside the Int32 range throws OverflowException,
                    // which the catch below logs.
                    this.LineCount = System.Convert.ToInt32(value);
                    return;
                }
            }
            catch (System.Exception ex) {
                System.Console.WriteLine((@"Invalid assignment: key = " + (key + (@", value = " + (value + (@"" + (@"")))))));
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Mirrors SetValueGeneric for the same two keys and returns null for any other key. A null
        /// key throws here, because no try surrounds the lookup.
        /// </summary>
        public object GetValueGeneric(string key) {
            object result = null;
            string lowerKey = key.ToLowerInvariant();
            if (lowerKey.Equals("m_fplot")) {
                result = this.Graph;
                return result;
            }
            if (lowerKey.Equals("m_ntracevarinfos")) {
                result = this.LineCount;
                return result;
            }
            return result;
        }

        /// <summary>
        /// Applies settings stored under numeric ids. Keys must be boxed long values: Hashtable
        /// matches keys with Equals, and a boxed int never equals a boxed long, so an int key with
        /// the same number is not found. Each id has its own try with an empty catch, so a value of
        /// the wrong type is skipped and the later ids still apply. For the binding ids,
        /// CreateAnimationInstances has to run first, because it replaces the binding objects and
        /// would drop the names set here.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
            object key = null;
            object val = null;
            try {
                // A value that is not a string makes the cast throw. The empty catch then leaves
                // TraceEventPath as it was.
                key = 1482570235L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        this.TraceEventPath = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(val)));
                    }
                    catch {
                    }
                }
                key = 3740455951L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        this.TraceNameText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(val)));
                    }
                    catch {
                    }
                }
                key = 4036688549L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        // A value that does not implement IComplexElementCall throws at the cast
                        // and is skipped. Apart from __MOVE, this is the only assignment of the
                        // call object that ExecuteTraceCall uses.
                        this.Trace = ((PELTELOR.ElreVia.VisuGenerated.IComplexElementCall)(val));
                    }
                    catch {
                    }
                }
                key = 988118367L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        // Only a boxed bool is taken. A string such as "true" is ignored, not
                        // parsed.
                        if ((val is bool)) this.IsEnabled9 = ((bool)(val));
                    }
                    catch {
                    }
                }
                key = 1134531926L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        // The string is turned into a char array that GetLineText later hands to
                        // the trace as its format.
                        this.ValueBuffer = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(((string)(val)));
                    }
                    catch {
                    }
                }
                key = 3825648158L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        // The binding object must already exist, as created by
                        // CreateAnimationInstances. Otherwise the assignment throws, is swallowed,
                        // and the name is lost. Element ties the binding back to this
                        // element.
                        this.Bindings.PrimaryValue.VariableName = ((string)(val));
                        this.Bindings.PrimaryValue.Element = this;
                    }
                    catch {
                    }
                }
                key = 866368322L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        // CreateAnimationInstances creates SecondaryValue when this id or its
                        // other id is present. If it runs after this method, the new object
                        // replaces the one that received this name.
                        this.Bindings.SecondaryValue.VariableName = ((string)(val));
                        this.Bindings.SecondaryValue.Element = this;
                    }
                    catch {
                    }
                }
                key = 3851742229L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        this.Bindings.TertiaryValue.VariableName = ((string)(val));
                        this.Bindings.TertiaryValue.Element = this;
                    }
                    catch {
                    }
                }
                key = 3376840469L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        // Like IsEnabled9, only a boxed bool changes IsActive.
                        if ((val is bool)) this.Bindings.IsActive = ((bool)(val));
                    }
                    catch {
                    }
                }
                key = 2132035699L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        this.Bindings.ValueBinding.ValueElement.VariableName = ((string)(val));
                        this.Bindings.ValueBinding.ValueElement.Element = this;
                    }
                    catch {
                    }
                }
                key = 163910951L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        this.Bindings.ValueBinding.TextElement.VariableName = ((string)(val));
                        // TextElement is the OnlineVariableBinding created in
                        // CreateAnimationInstances, and it is linked through OwningElement rather
                        // than Element.
                        this.Bindings.ValueBinding.TextElement.OwningElement = this;
                    }
                    catch {
                    }
                }
                key = 2217859334L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        this.Bindings.CallBinding.Source.VariableName = ((string)(val));
                        this.Bindings.CallBinding.Source.Element = this;
                    }
                    catch {
                    }
                }
                key = 1301606187L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        this.Bindings.CallBinding.SecondarySource.VariableName = ((string)(val));
                        // SecondarySource is likewise an OnlineVariableBinding and is linked
                        // through OwningElement.
                        this.Bindings.CallBinding.SecondarySource.OwningElement = this;
                    }
                    catch {
                    }
                }
                key = 84403240L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        // IsDirty turns on tracking of the hover cursor in Update, GetUpdateRects
                        // and IsReady. Only a boxed bool sets it.
                        if ((val is bool)) this.IsDirty = ((bool)(val));
                    }
                    catch {
                    }
                }
                key = 1649127785L;
                // Shared out variable for every short-valued id below.
                short parsed;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        // A string goes through short.TryParse, and an unparsable one is ignored.
                        // Any other value goes through Convert.ToInt16, which gives 0 for null,
                        // rounds halves to even (2.5 gives 2, 3.5 gives 4) and throws on values
                        // outside the short range such as 40000. That throw is swallowed and
                        // Bounds.X keeps its value.
                        if (((val is string) 
                                    && short.TryParse(((string)(val)), out parsed))) this.Bounds.X = parsed; else if ((val is string) == false) this.Bounds.X = System.Convert.ToInt16(val);
                    }
                    catch {
                    }
                }
                key = 357335551L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        if (((val is string) 
                                    && short.TryParse(((string)(val)), out parsed))) this.Bounds.Y = parsed; else if ((val is string) == false) this.Bounds.Y = System.Convert.ToInt16(val);
                    }
                    catch {
                    }
                }
                key = 2422045748L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        if (((val is string) 
                                    && short.TryParse(((string)(val)), out parsed))) this.Bounds.Extra1 = parsed; else if ((val is string) == false) this.Bounds.Extra1 = System.Convert.ToInt16(val);
                    }
                    catch {
                    }
                }
                key = 2134141914L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        if (((val is string) 
                                    && short.TryParse(((string)(val)), out parsed))) this.Bounds.Extra2 = parsed; else if ((val is string) == false) this.Bounds.Extra2 = System.Convert.ToInt16(val);
                    }
                    catch {
                    }
                }
                key = 3719097617L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        if (((val is string) 
                                    && short.TryParse(((string)(val)), out parsed))) this.Bounds.Extra3 = parsed; else if ((val is string) == false) this.Bounds.Extra3 = System.Convert.ToInt16(val);
                    }
                    catch {
                    }
                }
                key = 550940142L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        // ReferencePoint uses the same parsing rule as the Bounds fields above.
                        if (((val is string) 
                                    && short.TryParse(((string)(val)), out parsed))) this.ReferencePoint.X = parsed; else if ((val is string) == false) this.ReferencePoint.X = System.Convert.ToInt16(val);
                    }
                    catch {
                    }
                }
                key = 1473355128L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        if (((val is string) 
                                    && short.TryParse(((string)(val)), out parsed))) this.ReferencePoint.Y = parsed; else if ((val is string) == false) this.ReferencePoint.Y = System.Convert.ToInt16(val);
                    }
                    catch {
                    }
                }
                key = 3560616238L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        // The five PrimaryLink ids write into the ElementTransform that
                        // CreateAnimationInstances creates for the same ids. A later
                        // CreateAnimationInstances call would reset these values by replacing the
                        // object.
                        if (((val is string) 
                                    && short.TryParse(((string)(val)), out parsed))) this.PrimaryLink.Effect.Movement.X = parsed; else if ((val is string) == false) this.PrimaryLink.Effect.Movement.X = System.Convert.ToInt16(val);
                    }
                    catch {
                    }
                }
                key = 2738717112L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        if (((val is string) 
                                    && short.TryParse(((string)(val)), out parsed))) this.PrimaryLink.Effect.Movement.Y = parsed; else if ((val is string) == false) this.PrimaryLink.Effect.Movement.Y = System.Convert.ToInt16(val);
                    }
                    catch {
                    }
                }
                key = 2277200375L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        if (((val is string) 
                                    && short.TryParse(((string)(val)), out parsed))) this.PrimaryLink.Effect.Rotation = parsed; else if ((val is string) == false) this.PrimaryLink.Effect.Rotation = System.Convert.ToInt16(val);
                    }
                    catch {
                    }
                }
                key = 1097714728L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        if (((val is string) 
                                    && short.TryParse(((string)(val)), out parsed))) this.PrimaryLink.Effect.Scale = parsed; else if ((val is string) == false) this.PrimaryLink.Effect.Scale = System.Convert.ToInt16(val);
                    }
                    catch {
                    }
                }
                key = 2858320360L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        if (((val is string) 
                                    && short.TryParse(((string)(val)), out parsed))) this.PrimaryLink.Effect.InteriorRotation = parsed; else if ((val is string) == false) this.PrimaryLink.Effect.InteriorRotation = System.Convert.ToInt16(val);
                    }
                    catch {
                    }
                }
                key = 3528305787L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        // The four SecondaryLink ids write into the RotationHandles object that
                        // CreateAnimationInstances creates for the same ids, under the same
                        // ordering rule as PrimaryLink.
                        if (((val is string) 
                                    && short.TryParse(((string)(val)), out parsed))) this.SecondaryLink.StartHandle.X = parsed; else if ((val is string) == false) this.SecondaryLink.StartHandle.X = System.Convert.ToInt16(val);
                    }
                    catch {
                    }
                }
                key = 2773130477L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        if (((val is string) 
                                    && short.TryParse(((string)(val)), out parsed))) this.SecondaryLink.StartHandle.Y = parsed; else if ((val is string) == false) this.SecondaryLink.StartHandle.Y = System.Convert.ToInt16(val);
                    }
                    catch {
                    }
                }
                key = 874137650L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        if (((val is string) 
                                    && short.TryParse(((string)(val)), out parsed))) this.SecondaryLink.EndHandle.X = parsed; else if ((val is string) == false) this.SecondaryLink.EndHandle.X = System.Convert.ToInt16(val);
                    }
                    catch {
                    }
                }
                key = 1126004900L;
                if (values.ContainsKey(key)) {
                    try {
                        val = values[key];
                        if (((val is string) 
                                    && short.TryParse(((string)(val)), out parsed))) this.SecondaryLink.EndHandle.Y = parsed; else if ((val is string) == false) this.SecondaryLink.EndHandle.Y = System.Convert.ToInt16(val);
                    }
                    catch {
                    }
                }
            }
            catch (System.Exception ex) {
                // Reached only for an exception outside the inner tries. A null hashtable, for
                // example, throws at the first ContainsKey and is logged with the first id and an
                // empty value, because val is still null.
                System.Console.WriteLine((@"Invalid assignment: id = " + (key + (@", value = " + (val + (@"" + (@"")))))));
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Creates a fresh binding object for each id present. Several ids lead to the same target,
        /// so when two of them are present the target is simply created twice. No inner try
        /// surrounds the steps, so one exception stops the remaining ids and only its stack trace
        /// is printed.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            object key = null;
            try {
                key = 3825648158L;
                if (values.ContainsKey(key)) {
                    this.Bindings.PrimaryValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                key = 4004636558L;
                if (values.ContainsKey(key)) {
                    this.Bindings.PrimaryValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                key = 866368322L;
                if (values.ContainsKey(key)) {
                    this.Bindings.SecondaryValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                key = 957652690L;
                if (values.ContainsKey(key)) {
                    this.Bindings.SecondaryValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                key = 3851742229L;
                if (values.ContainsKey(key)) {
                    this.Bindings.TertiaryValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                key = 4012099973L;
                if (values.ContainsKey(key)) {
                    this.Bindings.TertiaryValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                key = 2132035699L;
                if (values.ContainsKey(key)) {
                    this.Bindings.ValueBinding.ValueElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                key = 1973644771L;
                if (values.ContainsKey(key)) {
                    this.Bindings.ValueBinding.ValueElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                key = 163910951L;
                if (values.ContainsKey(key)) {
                    this.Bindings.ValueBinding.TextElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
                }
                key = 3352000381L;
                if (values.ContainsKey(key)) {
                    this.Bindings.ValueBinding.TextElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
                }
                key = 3168076862L;
                if (values.ContainsKey(key)) {
                    this.Bindings.ValueBinding.TextElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
                }
                key = 2217859334L;
                if (values.ContainsKey(key)) {
                    this.Bindings.CallBinding.Source = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                key = 2391211158L;
                if (values.ContainsKey(key)) {
                    this.Bindings.CallBinding.Source = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                }
                key = 1301606187L;
                if (values.ContainsKey(key)) {
                    this.Bindings.CallBinding.SecondarySource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
                }
                key = 37839048L;
                if (values.ContainsKey(key)) {
                    this.Bindings.CallBinding.SecondarySource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
                }
                key = 2036274059L;
                if (values.ContainsKey(key)) {
                    this.Bindings.CallBinding.SecondarySource = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
                }
                // Any of the five Movement, Rotation, Scale and InteriorRotation ids replaces
                // PrimaryLink. With three of them present, three objects are created in turn and
                // the last one stays, before SetValuesGeneric fills in the values.
                key = 3560616238L;
                if (values.ContainsKey(key)) {
                    this.PrimaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 2738717112L;
                if (values.ContainsKey(key)) {
                    this.PrimaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 2277200375L;
                if (values.ContainsKey(key)) {
                    this.PrimaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 1097714728L;
                if (values.ContainsKey(key)) {
                    this.PrimaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                key = 2858320360L;
                if (values.ContainsKey(key)) {
                    this.PrimaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                }
                // The four StartHandle and EndHandle ids each replace SecondaryLink with a new
                // RotationHandles in the same way.
                key = 3528305787L;
                if (values.ContainsKey(key)) {
                    this.SecondaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                key = 2773130477L;
                if (values.ContainsKey(key)) {
                    this.SecondaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                key = 874137650L;
                if (values.ContainsKey(key)) {
                    this.SecondaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
                key = 1126004900L;
                if (values.ContainsKey(key)) {
                    this.SecondaryLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles(GlobalContext);
                }
            }
            catch (System.Exception ex) {
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            object key = null;
            try {
            }
            catch (System.Exception ex) {
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// The stored code feeds GetUpdateCounter and the error-frame test in Paint.
        /// </summary>
        public void SetErrorState(long dwError) {
            this.ErrorCode = dwError;
        }

        /// <summary>
        /// Replaces the text that Paint draws inside the error frame.
        /// </summary>
        public void SetErrorText(string stError) {
            this.ErrorText = stError;
        }

        /// <summary>
        /// Re-runs __init, discarding all current state, and returns false whatever firstInit and
        /// retain are.
        /// </summary>
        public override bool Activate(bool firstInit, bool retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// ElementCall receives this element, Visualisation and the shared CursorState, and its
        /// result is passed straight through. Callers fill CursorState inputs before calling and
        /// read outputs after, so the order of those writes around each call matters.
        /// </summary>
        public virtual bool ExecuteTraceCall(short callType, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool result = false;
            // Every trace call is skipped when Trace equals context.Visuelembase.Constants2.NullObject.
            // CursorState.CallType is then left unchanged and the result stays false, so callers
            // that test the result treat it as a failed call.
            if ((this.Trace != context.Visuelembase.Constants2.NullObject)) {
                this.CursorState.CallType = callType;
                result = this.Trace.ElementCall(this, this.Visualisation, this.CursorState, GlobalContext);
            }
            return result;
        }

        /// <summary>
        /// Adds up, with VisuFctAddChecksum, the base counter, one visibility value per trace line
        /// and ErrorCode. Hiding one line or changing the error code therefore changes the result,
        /// which IsReady and GetUpdateRects compare with their stored counters. Each line costs a
        /// ValueFifteen trace call through IsTraceEnabledAt.
        /// </summary>
        public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            long checksum = 0;
            long value = 0;
            short index = 0;
            short lastIndex = 0;
            // The (uint) cast plus the mask keeps the checksum in 0..4294967295. A base counter of
            // -1, for example, becomes 4294967295, so it compares equally with the masked values
            // stored in measureState.Timestamp and element.agu.
            checksum = (((uint)(base.GetUpdateCounter(GlobalContext))) & 4294967295);
            lastIndex = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT((this.LineCount - 1));
            index = 0;
            for (; (index <= lastIndex); index = (short)((index + 1))) {
                // A visible line adds 1 and a hidden line adds 0, so showing or hiding one line
                // changes the running checksum.
                value = (((uint)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_UDINT(this.IsTraceEnabledAt(index, GlobalContext)))) & 4294967295);
                checksum = (((uint)(context.Visuelembase.VisuFctAddChecksum(checksum, value, GlobalContext))) & 4294967295);
            }
            // ErrorCode is added last without the mask, so the returned value reflects it even
            // when every line is unchanged.
            checksum = context.Visuelembase.VisuFctAddChecksum(checksum, this.ErrorCode, GlobalContext);
            return checksum;
        }

        /// <summary>
        /// Hands out the measurer held in CursorState, the same one Update passes to the plot
        /// layout through rhx.
        /// </summary>
        public override PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer GetTextMeasurer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer measurer = null;
            measurer = this.CursorState.StringApproxMeasurer;
            return measurer;
        }

        /// <summary>
        /// Its result becomes CurrentSnapshot.IsStarted. Update calls it after the trace calls and
        /// again after the trigger cursor's Counter is recomputed. The first test always runs,
        /// because changed starts false.
        /// </summary>
        public virtual bool IsTraceChanged(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool changed = false;
            if ((changed == false)) {
                // The trace state alone can mark the trace as changed. Otherwise, with a trigger
                // in state Aic.ipz, the trace is changed when the pixel Counter is equal in both
                // snapshots.
                changed = (this.CursorState.TraceState == context.Cmptracemgr.Aib.ipv);
            }
            if ((changed == false)) {
                if ((this.CursorState.TriggerState == context.Cmptracemgr.Aic.ipz)) {
                    changed = (this.CurrentSnapshot.Counter == this.PreviousSnapshot.Counter);
                }
            }
            // The fallback is true when neither snapshot has IsRepeated set. For example, EndTime
            // 500 and an unchanged Duration over two Updates leave both flags false, so this
            // returns true.
            if ((changed == false)) {
                changed = ((this.CurrentSnapshot.IsRepeated == false) 
                            & (this.PreviousSnapshot.IsRepeated == false));
            }
            return changed;
        }

        /// <summary>
        /// Runs the same change test as GetUpdateRects, then rolls CurrentSnapshot into
        /// PreviousSnapshot, copies hoverPoint to defaultPoint and stores the counter in
        /// measureState.Timestamp. A second call in the same cycle therefore sees equal snapshots
        /// and no hover movement.
        /// </summary>
        public override bool IsReady(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool changed = false;
            long counter = 0;
            counter = (((uint)(this.GetUpdateCounter(GlobalContext))) & 4294967295);
            // A Mode change, which OnIndexChanged makes, always counts as a change.
            if ((this.CurrentSnapshot.Mode != this.PreviousSnapshot.Mode)) {
                changed = true;
            }
            else {
                // While started, with no load pending and SyncMode not 3, a change needs a new
                // counter or a moved hover cursor with IsDirty set. For example, counter 17
                // against a stored 17 with IsDirty true and hoverPoint.X 40 against defaultPoint.X
                // 38 gives true. In every other state the result is true.
                if (((this.CurrentSnapshot.IsStarted != false) 
                            & ((this.ResetPending == false) 
                            & (this.SyncMode != 3)))) {
                    changed = ((counter != this.measureState.Timestamp) 
                                | ((this.IsDirty != false) 
                                & (this.hoverPoint.X != this.defaultPoint.X)));
                }
                else {
                    changed = true;
                }
            }
            this.PreviousSnapshot = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleState)(this.CurrentSnapshot.__getDeepCopy(GlobalContext)));
            this.defaultPoint = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(this.hoverPoint.__getDeepCopy(GlobalContext)));
            this.measureState.Timestamp = (((uint)(counter)) & 4294967295);
            // Update sets CallState to 2 before its queries and to 9, 5, 6 or 7 when a request
            // binding fires. A value other than 2 is kept as SyncMode, while a 2 leaves the last
            // SyncMode in place.
            if ((this.CursorState.CallState != 2)) {
                this.SyncMode = this.CursorState.CallState;
            }
            return changed;
        }

        /// <summary>
        /// Adds ".trace" to CursorState.FileName unless it already ends with ".trace" or
        /// ".trace.csv". For example, "run1" becomes "run1.trace" and "run1.trace.csv" stays as it
        /// is.
        /// </summary>
        public virtual void AppendTraceExtension(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString traceExtension = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(".trace");
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString csvExtension = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(".trace.csv");
            if (((context.Stringutils.EndsWith(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(this.CursorState.FileName), traceExtension.value, true, GlobalContext) == false) 
                        && (context.Stringutils.EndsWith(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(this.CursorState.FileName), csvExtension.value, true, GlobalContext) == false))) {
                this.CursorState.FileName = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.CursorState.FileName, traceExtension).GetString();
            }
        }

        /// <summary>
        /// Decides, in the same way as IsReady, whether the element must be redrawn and invalidates
        /// the affected rectangles on Data.GlobalData.Canvas. It then rolls the snapshots and
        /// stores the counter in element.Flags. The result is always false, so callers learn of the
        /// redraw only through the invalidated areas.
        /// </summary>
        public override bool GetUpdateRects(short acb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle clipRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            bool hasClip = false;
            bool pending = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            long counter = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 element = null;
            bool changed = false;
            counter = (((uint)(this.GetUpdateCounter(GlobalContext))) & 4294967295);
            // Data.Info.Items[acb] supplies the stored counter (agu) and the last invalidated rectangle
            // (ce) for this element slot. acb must therefore be a valid index into that array.
            element = this.Data.Info.Items[acb];
            // This change test mirrors IsReady, but it compares against element.agu instead of
            // measureState.Timestamp. The two methods keep separate stored counters.
            if ((this.CurrentSnapshot.Mode != this.PreviousSnapshot.Mode)) {
                changed = true;
            }
            else {
                if (((this.CurrentSnapshot.IsStarted != false) 
                            & ((this.ResetPending == false) 
                            & (this.SyncMode != 3)))) {
                    changed = (counter != element.Flags);
                }
                else {
                    changed = true;
                }
            }
            if (changed) {
                // When DrawElementHandle returns true, clipRect narrows the rectangle that is
                // invalidated below.
                if (this.Data.GlobalData.ChartMath.DrawElementHandle(clipRect, GlobalContext)) {
                    hasClip = true;
                }
                rect = context.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(this.WorkingRect, GlobalContext), GlobalContext);
                if (hasClip) {
                    rect = context.Visuelembase.IntersectRects(rect, clipRect, GlobalContext);
                }
                this.Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle oldRect = element.Bounds;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle newRect = rect;
                bool same = context.Visuelembase.RectsEqual(oldRect, newRect, GlobalContext);
                // When the new rectangle differs from the one stored for this slot, the old area
                // is also invalidated, so a moved or shrunk element leaves nothing stale behind.
                if ((same == false)) {
                    this.Data.GlobalData.Canvas.Invalidate(element.Bounds, GlobalContext);
                }
                element.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(rect.__getDeepCopy(GlobalContext)));
            }
            else {
                if ((this.IsDirty != false)) {
                    if ((this.hoverPoint.X != this.defaultPoint.X)) {
                        // Only the hover cursor moved, so the region from CloneBounds, a copy of
                        // WorkingRect, is invalidated without touching the stored bounds.
                        slots = this.CloneBounds(this.hoverPoint.X, GlobalContext);
                        rect = context.Visuelembase.RegionToRect(this.Data.GlobalData.ChartMath.GetRegionOffset(slots, GlobalContext), GlobalContext);
                        this.Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
                    }
                }
            }
            // The same rollover as in IsReady. If both methods run in one cycle, the later one
            // sees equal snapshots and a defaultPoint equal to hoverPoint.
            this.PreviousSnapshot = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleState)(this.CurrentSnapshot.__getDeepCopy(GlobalContext)));
            this.defaultPoint = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(this.hoverPoint.__getDeepCopy(GlobalContext)));
            // Stores this cycle's masked counter in the slot's Flags, so the next call compares
            // against it.
            element.Flags = (((uint)(counter)) & 4294967295);
            if ((this.CursorState.CallState != 2)) {
                this.SyncMode = this.CursorState.CallState;
            }
            return result;
        }

        public override bool HasTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            result = true;
            return result;
        }

        public virtual bool WriteTraceText(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString prefix, long timestamp, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, bool isTrigger, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            prefix = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(prefix.__getDeepCopy()));
            bool result = false;
            this.AppendMessage(prefix, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.TIME_TO_STRING(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_TIME(timestamp)), text, isTrigger, this.CursorState.BufferSize, position, GlobalContext);
            return result;
        }

        /// <summary>
        /// True when CurrentSnapshot.IsStarted is false, that is, when IsTraceChanged last returned
        /// false. Update uses it to hide the tooltip and to block cursor tracking.
        /// </summary>
        public virtual bool IsNotTriggered(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            result = (this.CurrentSnapshot.IsStarted == false);
            return result;
        }

        /// <summary>
        /// The result comes from WorkingRect.__getDeepCopy. GetUpdateRects invalidates it when only
        /// the hover cursor has moved.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots CloneBounds(short x, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            result = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(this.WorkingRect.__getDeepCopy(GlobalContext)));
            return result;
        }

        /// <summary>
        /// The foreground name comes from TraceBackgroundSecondColorElement, and GetBackColorName
        /// takes the first colour element.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetForeColorName(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString colorName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            colorName.__MOVE(__GlobalContext.TraceBackgroundSecondColorElement);
            return colorName;
        }

        /// <summary>
        /// Puts the line index into VariableIndex, runs ValueFifteen and returns IsVariableVisible.
        /// Without a trace, or when the call returns false, the result is false. GetUpdateCounter
        /// and ShouldDrawLine both rely on it.
        /// </summary>
        public virtual bool IsTraceEnabledAt(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool enabled = false;
            if ((this.Trace != context.Visuelembase.Constants2.NullObject)) {
                this.CursorState.VariableIndex = (((uint)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(index))) & 4294967295);
                if (this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueFifteen, GlobalContext)) {
                    enabled = this.CursorState.IsVariableVisible;
                }
            }
            return enabled;
        }

        /// <summary>
        /// Called once per cycle. It runs the base update, clears ResetPending and refreshes the
        /// bindings. When a trace is set, it then handles a load request, queries the start and end
        /// times, lays out the graph and serves the request bindings. Afterwards it recomputes the
        /// snapshot flags, moves the user and trigger cursors and rebuilds the tooltip hint. The
        /// result is always false.
        /// </summary>
        public override bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool result = false;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector vector = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            float axisValue = 0;
            bool triggered = false;
            base.Update(GlobalContext);
            // Cleared before the load check, so ResetPending is true only during the cycle in
            // which a load ran.
            this.ResetPending = false;
            this.Bindings.UpdateTraces(GlobalContext);
            // ShowGraph is forced on at every Update.
            this.ShowGraph = true;
            if ((this.Trace != context.Visuelembase.Constants2.NullObject)) {
                // When the load binding fires, the file name is taken from the binding, and the
                // extension is appended before the load call so the trace call sees the final
                // name. WriteBool runs after the call.
                if (this.Bindings.CallBinding.ReadBool(GlobalContext)) {
                    this.CursorState.FileName = this.Bindings.CallBinding.ReadString(GlobalContext).GetString();
                    this.AppendTraceExtension(GlobalContext);
                    this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueNine, GlobalContext);
                    this.Bindings.CallBinding.WriteBool(GlobalContext);
                    this.ResetPending = true;
                    this.CursorState.CallState = 8;
                }
                // CallState 2 marks the routine queries that follow. A request binding further
                // down replaces it with its own value.
                this.CursorState.CallState = 2;
                // IsCompleted still holds the previous cycle's value here. While it is false, the
                // ValueOne query below asks for time 0.
                if ((this.CurrentSnapshot.IsCompleted == false)) {
                    this.CursorValue = 0;
                }
                // The cursor time goes in through CursorState.Timestamp. After the ValueOne call, the
                // same field is read back as the start time.
                this.CursorState.Timestamp = (((uint)(this.CursorValue)) & 4294967295);
                this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueOne, GlobalContext);
                this.CurrentSnapshot.StartTime = (((uint)(this.CursorState.Timestamp)) & 4294967295);
                // The trigger state must be sampled right after the ValueOne call, before the ValueThirteen call
                // below overwrites CursorState.
                triggered = (this.CursorState.TriggerState == context.Cmptracemgr.Aic.ipz);
                this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueThirteen, GlobalContext);
                // After ValueThirteen, MinTimestamp and MaxTimestamp are stored as EndTime and
                // Duration, both masked to 32 bits.
                this.CurrentSnapshot.EndTime = (((uint)(this.CursorState.MinTimestamp)) & 4294967295);
                this.CurrentSnapshot.Duration = (((uint)(this.CursorState.MaxTimestamp)) & 4294967295);
                // IsRepeated is true when either value moved since the last rollover. For example,
                // EndTime going from 1000 to 1200 with Duration unchanged gives true.
                this.CurrentSnapshot.IsRepeated = (this.CurrentSnapshot.EndTime != this.PreviousSnapshot.EndTime | this.CurrentSnapshot.Duration != this.PreviousSnapshot.Duration);
                // The graph area is set from WorkingRect before rhx lays the plot out with the
                // trace's measurer and the measure characters.
                this.Graph.ElementBase = context.Visuelembase.GetRectangleFromPoints(this.WorkingRect, GlobalContext);
                context.Visufplot.rhx(this.Graph, this.CursorState.StringApproxMeasurer, this.GetMeasureChars(GlobalContext), this.Data, GlobalContext);
                // Each request binding that reads true issues its own call and tags CallState with
                // 9, 5, 6 or 7. When several fire in one cycle, the last tag wins and reaches
                // SyncMode. Paint later writes these requests back.
                if (this.Bindings.ReadPrimary(GlobalContext)) {
                    this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueTwo, GlobalContext);
                    this.CursorState.CallState = 9;
                }
                if (this.Bindings.ReadSecondary(GlobalContext)) {
                    this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueSix, GlobalContext);
                    this.CursorState.CallState = 5;
                }
                if (this.Bindings.ReadTertiary(GlobalContext)) {
                    this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueSeven, GlobalContext);
                    this.CursorState.CallState = 6;
                }
                // The value binding also supplies a file name, which gets the trace extension
                // before the ValueEight call.
                if (this.Bindings.ValueBinding.ReadValue(GlobalContext)) {
                    this.CursorState.FileName = this.Bindings.ValueBinding.ReadText(GlobalContext).GetString();
                    this.AppendTraceExtension(GlobalContext);
                    this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueEight, GlobalContext);
                    this.CursorState.CallState = 7;
                }
            }
            // Both flags are recomputed after all trace calls, from CursorState's trace and
            // trigger states and from the snapshots.
            this.CurrentSnapshot.IsStarted = this.IsTraceChanged(GlobalContext);
            this.CurrentSnapshot.IsCompleted = this.HasTraceChanged(GlobalContext);
            // With IsDirty set, a trace started and the hover cursor moved, hoverPoint.X is turned
            // into a time on the X axis. That time is stored as CursorValue through REAL_TO_DWORD
            // and the 32-bit mask, and the marker follows the pointer.
            if ((this.IsDirty != false)) {
                if (((this.IsNotTriggered(GlobalContext) == false) 
                            && (this.hoverPoint.X != this.defaultPoint.X))) {
                    axis = this.Graph.GetAxisX(GlobalContext);
                    vector.X = this.hoverPoint.X;
                    axisValue = ((float)(axis.GlobalToAxis(vector, GlobalContext)));
                    this.CursorValue = (((uint)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DWORD(((float)(axisValue))))) & 4294967295);
                    this.marker.MoveCursor(this.hoverPoint.X, GlobalContext);
                }
            }
            // When IsCompleted falls from true to false, both cursors are taken off the graph.
            // When it rises, they are added back.
            if (this.IsTraceStarting(GlobalContext)) {
                this.Graph.RemoveCursor(this.Cursor, GlobalContext);
                if ((this.IsDirty != false)) {
                    this.Graph.RemoveCursor(this.marker, GlobalContext);
                }
            }
            else {
                if (this.IsRecordingStarted(GlobalContext)) {
                    if ((this.IsDirty != false)) {
                        this.Graph.AddCursor(this.marker, this.hoverPoint.X, GlobalContext);
                        this.defaultPoint.X = ((short)((this.defaultPoint.X + 1)));
                    }
                    // triggered was sampled right after the ValueOne call. The trigger cursor goes
                    // in at x 0 and is moved to its real pixel below.
                    if (triggered) {
                        this.Graph.AddCursor(this.Cursor, 0, GlobalContext);
                        this.Graph.SelectCursor(this.Cursor, GlobalContext);
                    }
                }
            }
            // Without a started trace the hint is cleared. Otherwise it is rebuilt when the hover
            // cursor moved or the start time changed, and both cases may build it in the same
            // cycle.
            if (this.IsNotTriggered(GlobalContext)) {
                this.tooltip.Hint = null;
            }
            else {
                // A StartTime of 0 means no trigger time is set. Otherwise StartTime is mapped
                // through the X axis to a pixel, stored as Counter and used to move the trigger
                // cursor. IsStarted is then recomputed, because IsTraceChanged compares Counter
                // between the snapshots.
                if ((0 != this.CurrentSnapshot.StartTime)) {
                    axis = this.Graph.GetAxisX(GlobalContext);
                    vector = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(axis.AxisToGlobal(((float)(this.CurrentSnapshot.StartTime)), GlobalContext)));
                    this.CurrentSnapshot.Counter = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(vector.X);
                    this.Cursor.MoveCursor(this.CurrentSnapshot.Counter, GlobalContext);
                    this.CurrentSnapshot.IsStarted = this.IsTraceChanged(GlobalContext);
                }
                // The extra 1 added to defaultPoint.X when the marker was added makes this test
                // true in the same cycle. For example, a hover of 50 against a default of 50
                // becomes 50 against 51.
                if ((this.hoverPoint.X != this.defaultPoint.X)) {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuInputData inputData = this.Data.InputData;
                    this.Data.InputData.Bindings.Reset(inputData, GlobalContext);
                    this.tooltip.Hint = this.BuildTraceText(this.CurrentSnapshot.StartTime, this.CursorValue, this.IsDirty, GlobalContext);
                }
                // Catches a new trigger time even when the pointer has not moved.
                if ((this.PreviousSnapshot.StartTime != this.CurrentSnapshot.StartTime)) {
                    this.tooltip.Hint = this.BuildTraceText(this.CurrentSnapshot.StartTime, this.CursorValue, this.IsDirty, GlobalContext);
                }
            }
            return result;
        }

        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetBackColorName(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString colorName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            colorName.__MOVE(__GlobalContext.TraceBackgroundFirstColorElement);
            return colorName;
        }

        /// <summary>
        /// Asks the trace for the text of line index using ValueBuffer as the format. The timestamp
        /// is the trigger time when hasTriggerTimestamp is set and the cursor time otherwise, so
        /// with StartTime 1500 and the flag set the trace sees 1500. Without a trace, or when the
        /// call fails, an empty string comes back.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetLineText(long index, bool hasTriggerTimestamp, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper handled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString lineText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString value = null;
            if ((this.Trace != context.Visuelembase.Constants2.NullObject)) {
                this.CursorState.FormatString = this.ValueBuffer;
                this.CursorState.VariableIndex = (((uint)(index)) & 4294967295);
                this.CursorState.HasTriggerTimestamp = hasTriggerTimestamp;
                if ((hasTriggerTimestamp != false)) {
                    this.CursorState.Timestamp = (((uint)(this.CurrentSnapshot.StartTime)) & 4294967295);
                }
                else {
                    this.CursorState.Timestamp = (((uint)(this.CursorValue)) & 4294967295);
                }
                if (this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueFive, GlobalContext)) {
                    value = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.CursorState.ValueChars);
                    lineText.__MOVE(value);
                }
            }
            return lineText;
        }

        /// <summary>
        /// Paints the base element first, then hands Data to the bindings and writes back each
        /// request that is still set.
        /// </summary>
        public override bool Paint(long paintFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool result = false;
            result = base.Paint(paintFlags, GlobalContext);
            this.Bindings.SetClientData(this.Data, GlobalContext);
            // A primary request is written back only when the error code in CursorState differs
            // from ErrorCode10. The other requests are written back unconditionally.
            if (this.Bindings.ReadPrimary(GlobalContext)) {
                if ((context.Cmperrors2interfaces.CompileErrorCodes.ErrorCode10 != this.CursorState.Error.ErrorCode)) {
                    this.Bindings.WritePrimary(GlobalContext);
                }
            }
            if (this.Bindings.ReadSecondary(GlobalContext)) {
                this.Bindings.WriteSecondary(GlobalContext);
            }
            if (this.Bindings.ReadTertiary(GlobalContext)) {
                this.Bindings.WriteTertiary(GlobalContext);
            }
            if (this.Bindings.ValueBinding.ReadValue(GlobalContext)) {
                this.Bindings.ValueBinding.WriteValue(GlobalContext);
            }
            // The frame is drawn only when ErrorCode is nonzero, bit 31 is clear and paintFlags
            // has the value 2 bit set. ErrorCode 5 with paintFlags 3 draws the frame, while
            // ErrorCode 2147483653 never does because bit 31 is set.
            if ((((this.ErrorCode != 0) 
                        && ((this.ErrorCode & 2147483648) == 0)) 
                        && ((paintFlags & 2) == 2))) {
                context.Visuelembase.DrawErrorFrame(this.Data, this.WorkingRect, this.ErrorText, GlobalContext);
            }
            return result;
        }

        /// <summary>
        /// Writes the tooltip text into CursorState.Text, starting at position 0 every time. It
        /// writes a "Trigger : " line when CurrentSnapshot.StartTime is nonzero (Update passes that
        /// same value as triggerTime), then a "Cursor : " line when showCursor is set. The two
        /// lines are separated by a line break only when both are present. WriteTraceText advances
        /// the position through a LongWrapper.
        /// </summary>
        public virtual char[] BuildTraceText(long triggerTime, long cursorTime, bool showCursor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            char[] text = null;
            long position = 0;
            bool hasTrigger = (0 != this.CurrentSnapshot.StartTime);
            bool append = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString unusedText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.VisuTraceComplexElement complexElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.VisuTraceComplexElement(GlobalContext);
            // A 4096-character buffer is created on first use and reused afterwards, and
            // ApplyTooltip prepares CursorState before any line is written.
            if ((this.CursorState.Text == null)) {
                this.CursorState.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(4096);
            }
            this.ApplyTooltip(this.CursorState, GlobalContext);
            if (hasTrigger) {
                append = true;
                if (append) {
                    PELTELOR.ElreVia.ConvertedIECCode.LongWrapper triggerPosition = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(position);
                    this.WriteTraceText(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(10, "Trigger : "), triggerTime, this.CursorState.Text, true, triggerPosition, GlobalContext);
                    position = triggerPosition.value;
                }
            }
            if (showCursor) {
                // Setting CallState to 2 and calling ValueOne with the cursor time refreshes
                // CursorState for the cursor line. It also overwrites the Timestamp left there by
                // Update.
                this.CursorState.CallState = 2;
                this.CursorState.Timestamp = (((uint)(this.CursorValue)) & 4294967295);
                this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueOne, GlobalContext);
                append = true;
                if (append) {
                    if (hasTrigger) {
                        // CopyIntoBuffer appends "\r\n" at position (up to the buffer's end) and returns the
                        // new position. For example, a trigger line ending at 25 moves the
                        // position to 27.
                        position = (((uint)(context.Visuelembase.CopyIntoBuffer(this.CursorState.Text, new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(2, "\r\n"), position, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(this.CursorState.BufferSize), GlobalContext))) & 4294967295);
                    }
                    PELTELOR.ElreVia.ConvertedIECCode.LongWrapper cursorPosition = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(position);
                    this.WriteTraceText(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(9, "Cursor : "), cursorTime, this.CursorState.Text, false, cursorPosition, GlobalContext);
                    position = cursorPosition.value;
                }
            }
            // Returns the buffer's own array, so the tooltip hint shares storage with
            // CursorState.Text and the next BuildTraceText overwrites it in place.
            text = this.CursorState.Text.value;
            return text;
        }

        public override PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC GetVisualElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element = null;
            element = this;
            return element;
        }

        /// <summary>
        /// Runs the base initialisation, then, when a trace is set, the three setup calls.
        /// EnsureErrorHandle runs whether or not a trace exists, and the result is always false.
        /// </summary>
        public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool result = false;
            base.Initialize(visualisation, GlobalContext);
            if ((this.Trace != context.Visuelembase.Constants2.NullObject)) {
                // The calls run in a fixed order: ValueZero, ValueTen and ValueEighteen. errorSource is taken right
                // after ValueZero, and the colours are copied into CursorState before ValueEighteen.
                this.CursorState.FbConfigHelper = this.Host;
                // IsOnline tells the trace whether Commands.IsRunning was set at initialisation
                // time.
                this.CursorState.IsOnline = context.Visuelembase.Commands.IsRunning;
                this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueZero, GlobalContext);
                this.errorSource = this.CursorState.ErrorContainer;
                this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueTen, GlobalContext);
                // FillColor and BackColor are masked to the unsigned 32-bit range before being handed to
                // the trace call.
                this.CursorState.FirstColor = (((uint)(this.FillColor)) & 4294967295);
                this.CursorState.SecondColor = (((uint)(this.BackColor)) & 4294967295);
                this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueEighteen, GlobalContext);
            }
            base.EnsureErrorHandle(GlobalContext);
            return result;
        }

        public override bool UnregisterClientData(bool retain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Returns the call object as stored, which may be null before SetValuesGeneric supplies
        /// one.
        /// </summary>
        public override PELTELOR.ElreVia.VisuGenerated.IComplexElementCall GetComplexCall(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuGenerated.IComplexElementCall call = null;
            call = this.Trace;
            return call;
        }

        /// <summary>
        /// Its result becomes CurrentSnapshot.IsCompleted. Unlike IsTraceChanged, a trigger in
        /// state Aic.ipz counts here without comparing Counter, so IsCompleted can be true while
        /// IsStarted is false.
        /// </summary>
        public virtual bool HasTraceChanged(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool changed = false;
            // This reports a change when the trace state equals Aib.ipv, when the trigger state equals
            // Aic.ipz, or when neither snapshot's IsRepeated is set.
            changed = ((this.CursorState.TraceState == context.Cmptracemgr.Aib.ipv) 
                        | (this.CursorState.TriggerState == context.Cmptracemgr.Aic.ipz));
            if ((changed == false)) {
                changed = ((this.CurrentSnapshot.IsRepeated == false) 
                            & (this.PreviousSnapshot.IsRepeated == false));
            }
            return changed;
        }

        /// <summary>
        /// Falling edge of IsCompleted, from true in PreviousSnapshot to false now.
        /// PreviousSnapshot is rolled only by IsReady and GetUpdateRects, so without one of them
        /// between Updates the same edge is reported again.
        /// </summary>
        public virtual bool IsTraceStarting(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool starting = false;
            starting = ((this.CurrentSnapshot.IsCompleted == false) 
                        & (this.PreviousSnapshot.IsCompleted == true));
            return starting;
        }

        /// <summary>
        /// Each call costs one ValueFifteen trace call through IsTraceEnabledAt.
        /// </summary>
        public override bool ShouldDrawLine(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool draw = false;
            draw = this.IsTraceEnabledAt(index, GlobalContext);
            return draw;
        }

        /// <summary>
        /// Runs ValueFour for the given index and copies ValueChars into a 255-character string.
        /// Without a trace, or when the call fails, the string stays empty.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetErrorLine(long index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString errorLine = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString value = null;
            if ((this.Trace != context.Visuelembase.Constants2.NullObject)) {
                this.CursorState.VariableIndex = (((uint)(index)) & 4294967295);
                if (this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueFour, GlobalContext)) {
                    value = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.CursorState.ValueChars);
                    errorLine.__MOVE(value);
                }
            }
            return errorLine;
        }

        /// <summary>
        /// The position goes to the trace through CursorState.Position and becomes
        /// CurrentSnapshot.Mode. The next IsReady or GetUpdateRects then sees a Mode change and
        /// reports a redraw.
        /// </summary>
        public override void OnIndexChanged(short position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            if ((this.Trace != context.Visuelembase.Constants2.NullObject)) {
                this.CursorState.Position = position;
                this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueSeventeen, GlobalContext);
                // Mode is set even when ValueSeventeen returns false.
                this.CurrentSnapshot.Mode = position;
            }
        }

        public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// Runs ValueNineteen for the given index and copies ValueChars into a 255-character
        /// string, which stays empty without a trace or after a failed call.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetVariableText(long index, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable variable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString variableText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString value = null;
            if ((this.Trace != context.Visuelembase.Constants2.NullObject)) {
                this.CursorState.VariableIndex = (((uint)(index)) & 4294967295);
                if (this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueNineteen, GlobalContext)) {
                    value = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.CursorState.ValueChars);
                    variableText.__MOVE(value);
                }
            }
            return variableText;
        }

        public override short GetRegisterCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short count = 0;
            count = 0;
            return count;
        }

        /// <summary>
        /// nd must be an ElementInfo, or the casts throw. The base answer is computed first and
        /// returned unchanged. A request of kind yy only adds a visibility update to the trace.
        /// </summary>
        public override short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo nd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            short ElementInfo = 0;
            ElementInfo = base.ElementInfo(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(nd)), GlobalContext);
            if ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(nd)).RequestedInfo == context.Visuelembase.InfoCodeSet.yy)) {
                // IsHidden is true unless Param1 is 1 or 3. Param1 2 hides the trace, while Param1
                // 1 or 3 shows it.
                this.CursorState.IsHidden = ((((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(nd)).Param1 != 1) 
                            & (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(nd)).Param1 != 3));
                this.ExecuteTraceCall(context.Visuelemtrace.ValueCodeTable.ValueSixteen, GlobalContext);
            }
            return ElementInfo;
        }

        /// <summary>
        /// Rising edge of IsCompleted, from false in PreviousSnapshot to true now. Update then adds
        /// the marker and, when triggered, the trigger cursor.
        /// </summary>
        public virtual bool IsRecordingStarted(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool started = false;
            started = ((this.CurrentSnapshot.IsCompleted != false) 
                        & (this.PreviousSnapshot.IsCompleted == false));
            return started;
        }
    }
    
#pragma warning restore 1591
}
