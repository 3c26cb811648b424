/*
 * Holds the colour and style state of one alarm table element, plus a helper that asks a called
 * element for alarm text. AlarmElement2 starts empty through its constructor, Reset and __init.
 * Initialize then fills its colours from style lookups chosen by AlarmClass. After that,
 * MakeBlinkElement builds per-row fill schemes from TemplateElement and the even and odd row
 * colours, and the Get methods hand out deep copies or 32-bit views of the stored values.
 * AlarmCallHandler keeps the references passed to its Initialize, and RequestAlarmText reuses its
 * one parameter object for every request. Both classes copy themselves by building a fresh
 * instance and overwriting it with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
    
    
    /// <summary>
    /// Every long colour field is stored with &amp; 4294967295 applied, so only its low 32 bits are
    /// kept. Each object-valued field is created per instance by __init and replaced with a deep
    /// copy by __MOVE.
    /// </summary>
    public class AlarmElement2 {
        
        public FilledColorScheme PrimaryElement;
        
        /// <summary>
        /// Initialize fills StartTicks, CurrentTicks and DurationTicks with colour values from
        /// style lookups, not with times.
        /// </summary>
        public TimeValues TextStyle;
        
        /// <summary>
        /// Set at the end of Initialize to the looked-up control colour.
        /// </summary>
        public long AlarmState;
        
        /// <summary>
        /// The starting point for MakeBlinkElement. Initialize sets only its PrimaryColor, to the
        /// grid colour.
        /// </summary>
        public FilledColorScheme TemplateElement;
        
        /// <summary>
        /// EvenColor and OddColor are row colours. Initialize sets them only for AlarmClass 8, 9 or
        /// 10, and MakeBlinkElement alternates between them by row index.
        /// </summary>
        public long EvenColor;
        
        public long OddColor;
        
        public TextStyle StateElement;
        
        public ElementLook LimitElement;
        
        public ElementLook BlinkElement;
        
        public FilledColorScheme AckElement;
        
        public ElementLook ShadowElement;
        
        public FilledColorScheme DescriptionElement;
        
        public long AuxColor;
        
        /// <summary>
        /// LastStatus and CounterValue hold the ResultLow and ResultHigh that CounterSample derives
        /// from AuxColor.
        /// </summary>
        public long LastStatus;
        
        public long CounterValue;
        
        public long FinalValue;
        
        /// <summary>
        /// The values 8, 9 and 10 select their own colour branches in Initialize and
        /// MakeBlinkElement. Every other value takes the default branch.
        /// </summary>
        public short AlarmClass;
        
        public AlarmElement2(IGlobalContext GlobalContext) {
            // The explicit cast throws InvalidCastException if the context is not a
            // __GlobalContext.
            __GlobalContext __f = ((__GlobalContext)(GlobalContext));
            // Reset runs __init, so every object field is non-null once construction finishes.
            Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __f = ((__GlobalContext)(GlobalContext));
            // Each instance gets its own sub-objects, so two elements share nothing right after
            // construction.
            PrimaryElement = new FilledColorScheme(GlobalContext);
            TextStyle = new TimeValues(GlobalContext);
            AlarmState = 0;
            TemplateElement = new FilledColorScheme(GlobalContext);
            EvenColor = 0;
            OddColor = 0;
            StateElement = new TextStyle(GlobalContext);
            LimitElement = new ElementLook(GlobalContext);
            BlinkElement = new ElementLook(GlobalContext);
            AckElement = new FilledColorScheme(GlobalContext);
            ShadowElement = new ElementLook(GlobalContext);
            DescriptionElement = new FilledColorScheme(GlobalContext);
            AuxColor = 0;
            LastStatus = 0;
            CounterValue = 0;
            FinalValue = 0;
            AlarmClass = 0;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __f = ((__GlobalContext)(GlobalContext));
            AlarmElement2 __fb;
            // The constructor fills the new instance with fresh sub-objects, and __MOVE then
            // replaces each one with a copy of this instance's data.
            __fb = new AlarmElement2(GlobalContext);
            __fb.__MOVE(this, GlobalContext);
            return __fb;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            // The cast throws if obj is not an AlarmElement2, so only same-typed sources can be
            // moved in.
            AlarmElement2 __f = ((AlarmElement2)(obj));
            // Object fields are deep-copied, so later changes to the source's sub-objects do not
            // reach this instance. Long and short fields are copied by value.
            PrimaryElement = ((FilledColorScheme)(__f.PrimaryElement.__getDeepCopy(GlobalContext)));
            TextStyle = ((TimeValues)(__f.TextStyle.__getDeepCopy(GlobalContext)));
            AlarmState = __f.AlarmState;
            TemplateElement = ((FilledColorScheme)(__f.TemplateElement.__getDeepCopy(GlobalContext)));
            EvenColor = __f.EvenColor;
            OddColor = __f.OddColor;
            StateElement = ((TextStyle)(__f.StateElement.__getDeepCopy(GlobalContext)));
            LimitElement = ((ElementLook)(__f.LimitElement.__getDeepCopy(GlobalContext)));
            BlinkElement = ((ElementLook)(__f.BlinkElement.__getDeepCopy(GlobalContext)));
            AckElement = ((FilledColorScheme)(__f.AckElement.__getDeepCopy(GlobalContext)));
            ShadowElement = ((ElementLook)(__f.ShadowElement.__getDeepCopy(GlobalContext)));
            DescriptionElement = ((FilledColorScheme)(__f.DescriptionElement.__getDeepCopy(GlobalContext)));
            AuxColor = __f.AuxColor;
            LastStatus = __f.LastStatus;
            CounterValue = __f.CounterValue;
            FinalValue = __f.FinalValue;
            AlarmClass = __f.AlarmClass;
        }
        
        public virtual bool Reset(bool flagA, bool flagB, IGlobalContext GlobalContext) {
            // __init rebuilds every field from scratch, dropping any colours Initialize had set.
            // Initialize has to run again afterwards.
            __init(GlobalContext);
            bool ret = default(bool);
            // default(bool) is false, so Reset always returns false.
            return ret;
        }
        
        public virtual FilledColorScheme GetPrimaryElementCopy(IGlobalContext GlobalContext) {
            FilledColorScheme __ret = new FilledColorScheme(GlobalContext);
            FilledColorScheme copy = new FilledColorScheme(GlobalContext);
            // The caller receives a copy of a copy, so editing the returned scheme never changes
            // PrimaryElement. The other Get...Copy methods below follow the same pattern.
            copy = ((FilledColorScheme)(PrimaryElement.__getDeepCopy(GlobalContext)));
            __ret = ((FilledColorScheme)(copy.__getDeepCopy(GlobalContext)));
            return __ret;
        }
        
        public virtual ElementLook GetLimitElementCopy(IGlobalContext GlobalContext) {
            ElementLook __ret = new ElementLook(GlobalContext);
            ElementLook copy = new ElementLook(GlobalContext);
            copy = ((ElementLook)(LimitElement.__getDeepCopy(GlobalContext)));
            __ret = ((ElementLook)(copy.__getDeepCopy(GlobalContext)));
            return __ret;
        }
        
        public virtual FilledColorScheme GetAckElementCopy(IGlobalContext GlobalContext) {
            FilledColorScheme __ret = new FilledColorScheme(GlobalContext);
            FilledColorScheme copy = new FilledColorScheme(GlobalContext);
            copy = ((FilledColorScheme)(AckElement.__getDeepCopy(GlobalContext)));
            __ret = ((FilledColorScheme)(copy.__getDeepCopy(GlobalContext)));
            return __ret;
        }
        
        public virtual long GetAlarmState(IGlobalContext GlobalContext) {
            System.UInt32 __ret = default(System.UInt32);
            System.UInt32 value = default(System.UInt32);
            // Returns only the low 32 bits as an unsigned value in 0 to 4294967295. For example, a
            // stored -1 gives 4294967295, and a stored 4294967301 gives 5.
            value = ((System.UInt32)((this.AlarmState & 4294967295)));
            __ret = ((System.UInt32)((value & 4294967295)));
            return __ret;
        }
        
        public virtual ElementLook GetShadowElementCopy(IGlobalContext GlobalContext) {
            ElementLook __ret = new ElementLook(GlobalContext);
            ElementLook copy = new ElementLook(GlobalContext);
            copy = ((ElementLook)(ShadowElement.__getDeepCopy(GlobalContext)));
            __ret = ((ElementLook)(copy.__getDeepCopy(GlobalContext)));
            return __ret;
        }
        
        public virtual FilledColorScheme GetDescriptionElementCopy(IGlobalContext GlobalContext) {
            FilledColorScheme __ret = new FilledColorScheme(GlobalContext);
            FilledColorScheme copy = new FilledColorScheme(GlobalContext);
            copy = ((FilledColorScheme)(DescriptionElement.__getDeepCopy(GlobalContext)));
            __ret = ((FilledColorScheme)(copy.__getDeepCopy(GlobalContext)));
            return __ret;
        }
        
        public virtual long GetAuxColor(IGlobalContext GlobalContext) {
            System.UInt32 __ret = default(System.UInt32);
            System.UInt32 value = default(System.UInt32);
            value = ((System.UInt32)((this.AuxColor & 4294967295)));
            __ret = ((System.UInt32)((value & 4294967295)));
            return __ret;
        }
        
        public virtual TextStyle GetStateElementCopy(IGlobalContext GlobalContext) {
            TextStyle __ret = new TextStyle(GlobalContext);
            TextStyle copy = new TextStyle(GlobalContext);
            copy = ((TextStyle)(StateElement.__getDeepCopy(GlobalContext)));
            __ret = ((TextStyle)(copy.__getDeepCopy(GlobalContext)));
            return __ret;
        }
        
        public virtual TimeValues GetTextStyleCopy(IGlobalContext GlobalContext) {
            TimeValues __ret = new TimeValues(GlobalContext);
            TimeValues copy = new TimeValues(GlobalContext);
            copy = ((TimeValues)(TextStyle.__getDeepCopy(GlobalContext)));
            __ret = ((TimeValues)(copy.__getDeepCopy(GlobalContext)));
            return __ret;
        }
        
        public virtual ElementLook GetBlinkElementCopy(IGlobalContext GlobalContext) {
            ElementLook __ret = new ElementLook(GlobalContext);
            ElementLook copy = new ElementLook(GlobalContext);
            copy = ((ElementLook)(BlinkElement.__getDeepCopy(GlobalContext)));
            __ret = ((ElementLook)(copy.__getDeepCopy(GlobalContext)));
            return __ret;
        }
        
        public virtual long GetLastStatus(IGlobalContext GlobalContext) {
            System.UInt32 __ret = default(System.UInt32);
            System.UInt32 value = default(System.UInt32);
            value = ((System.UInt32)((this.LastStatus & 4294967295)));
            __ret = ((System.UInt32)((value & 4294967295)));
            return __ret;
        }
        
        public virtual long GetCounterValue(IGlobalContext GlobalContext) {
            System.UInt32 __ret = default(System.UInt32);
            System.UInt32 value = default(System.UInt32);
            value = ((System.UInt32)((this.CounterValue & 4294967295)));
            __ret = ((System.UInt32)((value & 4294967295)));
            return __ret;
        }
        
        public virtual void Refresh(IGlobalContext GlobalContext) {
        }
        
        public virtual FilledColorScheme MakeBlinkElement(long color, int rowIndex, bool useGivenColor, IGlobalContext GlobalContext) {
            FilledColorScheme result = new FilledColorScheme(GlobalContext);
            FilledColorScheme __ret = new FilledColorScheme(GlobalContext);
            // Starting from a deep copy of TemplateElement keeps its PrimaryColor (the grid colour
            // after Initialize) and leaves the template itself untouched.
            result = ((FilledColorScheme)(TemplateElement.__getDeepCopy(GlobalContext)));
            // Row-alternating colours apply only for AlarmClass 8, 9 or 10, and only when
            // useGivenColor is false. Before Initialize, AlarmClass is 0, so the given colour is
            // always used.
            if ((((this.AlarmClass == 8) 
                        | ((this.AlarmClass == 9) 
                        | (this.AlarmClass == 10))) 
                        & !useGivenColor)) {
                // The row's parity picks the colour: rowIndex 4 gets EvenColor, 3 gets OddColor.
                // In C#, -3 % 2 is -1, so negative odd rows also get OddColor.
                if (((rowIndex % 2) == 0)) {
                    result.SecondaryColor = ((long)((this.EvenColor & 4294967295)));
                }
                else {
                    result.SecondaryColor = ((long)((this.OddColor & 4294967295)));
                }
            }
            else {
                // Any other case stores the caller's colour, cut to its low 32 bits.
                result.SecondaryColor = ((long)((color & 4294967295)));
            }
            // A further deep copy is returned, so the caller owns an object shared with nothing
            // else.
            __ret = ((FilledColorScheme)(result.__getDeepCopy(GlobalContext)));
            return __ret;
        }
        
        public virtual void Initialize(TextStyle textStyle, short alarmClass, IGlobalContext GlobalContext) {
            __GlobalContext __f = ((__GlobalContext)(GlobalContext));
            long color = default(long);
            CounterSample sample = new CounterSample(GlobalContext);
            long high = default(long);
            long low = default(long);
            long lookupState = default(long);
            // Takes a deep copy, so later edits to the caller's textStyle do not affect this
            // element.
            StateElement = ((TextStyle)(textStyle.__getDeepCopy(GlobalContext)));
            // AlarmClass must be set before the branch below, because the branch reads it.
            this.AlarmClass = alarmClass;
            if ((this.AlarmClass == 8)) {
                // Each lookup wraps lookupState in a LongWrapper and reads it back after the call,
                // so whatever GetColor leaves there is passed into the next lookup. The second
                // argument is the colour used as the fallback default.
                LongWrapper __x3 = new LongWrapper();
                __x3.value = lookupState;
                long __x4 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.ElementTableColumnHeaderColor.GetString(), 4283453520, __x3, GlobalContext);
                lookupState = __x3.value;
                color = ((long)((__x4 & 4294967295)));
                // For class 8, TextStyle holds the header colour in StartTicks and the grid colour
                // in CurrentTicks.
                this.TextStyle.StartTicks = ((long)((color & 4294967295)));
                LongWrapper __x5 = new LongWrapper();
                __x5.value = lookupState;
                long __x6 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.ElementTableGridColor.GetString(), __f.Visuelembase.Constants2.ColorArgbGray, __x5, GlobalContext);
                lookupState = __x5.value;
                this.TextStyle.CurrentTicks = ((long)((__x6 & 4294967295)));
                LongWrapper __x7 = new LongWrapper();
                __x7.value = lookupState;
                long __x8 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.ElementTableRowsFirstColor.GetString(), 4293322470, __x7, GlobalContext);
                lookupState = __x7.value;
                this.EvenColor = ((long)((__x8 & 4294967295)));
                LongWrapper __x9 = new LongWrapper();
                __x9.value = lookupState;
                long __x10 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.ElementTableRowsSecondColor.GetString(), 4290690750, __x9, GlobalContext);
                lookupState = __x9.value;
                this.OddColor = ((long)((__x10 & 4294967295)));
                // For class 8, both colours of PrimaryElement take the first row colour.
                this.PrimaryElement.SecondaryColor = ((long)((this.EvenColor & 4294967295)));
                this.PrimaryElement.PrimaryColor = ((long)((this.EvenColor & 4294967295)));
                LongWrapper __x11 = new LongWrapper();
                __x11.value = lookupState;
                long __x12 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.FontDefaultBrightColor.GetString(), 4294967295, __x11, GlobalContext);
                lookupState = __x11.value;
                this.StateElement.Font.Color = ((long)((__x12 & 4294967295)));
                // The acknowledge scheme is filled entirely with the bright font colour just
                // written to StateElement.
                this.AckElement.SecondaryColor = ((long)((this.StateElement.Font.Color & 4294967295)));
                this.AckElement.PrimaryColor = ((long)((this.AckElement.SecondaryColor & 4294967295)));
            }
            else if (((this.AlarmClass == 9) 
                        | (this.AlarmClass == 10))) {
                // Classes 9 and 10 share this branch. Only class 10 also sets DurationTicks, so
                // for class 9 it keeps the value __init gave it.
                LongWrapper __x13 = new LongWrapper();
                __x13.value = lookupState;
                long __x14 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4288256409, __x13, GlobalContext);
                lookupState = __x13.value;
                this.TextStyle.StartTicks = ((long)((__x14 & 4294967295)));
                LongWrapper __x15 = new LongWrapper();
                __x15.value = lookupState;
                long __x16 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.ElementButtonColorBright.GetString(), 4293322470, __x15, GlobalContext);
                lookupState = __x15.value;
                this.TextStyle.CurrentTicks = ((long)((__x16 & 4294967295)));
                if ((this.AlarmClass == 10)) {
                    LongWrapper __x17 = new LongWrapper();
                    __x17.value = lookupState;
                    long __x18 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.ElementButtonFrameColor.GetString(), 4288256409, __x17, GlobalContext);
                    lookupState = __x17.value;
                    this.TextStyle.DurationTicks = ((long)((__x18 & 4294967295)));
                }
                LongWrapper __x19 = new LongWrapper();
                __x19.value = lookupState;
                long __x20 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.ElementTableRowsFirstColor.GetString(), 4293322470, __x19, GlobalContext);
                lookupState = __x19.value;
                this.EvenColor = ((long)((__x20 & 4294967295)));
                LongWrapper __x21 = new LongWrapper();
                __x21.value = lookupState;
                long __x22 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.ElementTableRowsSecondColor.GetString(), 4290690750, __x21, GlobalContext);
                lookupState = __x21.value;
                this.OddColor = ((long)((__x22 & 4294967295)));
                LongWrapper __x23 = new LongWrapper();
                __x23.value = lookupState;
                long __x24 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.ElementFillColor.GetString(), 4294967295, __x23, GlobalContext);
                lookupState = __x23.value;
                // Here PrimaryElement uses the fill and frame colours rather than the row colour.
                this.PrimaryElement.SecondaryColor = ((long)((__x24 & 4294967295)));
                LongWrapper __x25 = new LongWrapper();
                __x25.value = lookupState;
                long __x26 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.ElementFrameColor.GetString(), 4291611852, __x25, GlobalContext);
                lookupState = __x25.value;
                this.PrimaryElement.PrimaryColor = ((long)((__x26 & 4294967295)));
                // In this branch the acknowledge colour comes from the font colour of the
                // textStyle passed in, because StateElement.Font.Color is not overwritten here.
                this.AckElement.SecondaryColor = ((long)((this.StateElement.Font.Color & 4294967295)));
                this.AckElement.PrimaryColor = ((long)((this.AckElement.SecondaryColor & 4294967295)));
            }
            else {
                // For any other class, EvenColor, OddColor and PrimaryElement.PrimaryColor are
                // left as they were.
                LongWrapper __x27 = new LongWrapper();
                __x27.value = lookupState;
                long __x28 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.ElementBackgroundColor.GetString(), 4292137160, __x27, GlobalContext);
                lookupState = __x27.value;
                color = ((long)((__x28 & 4294967295)));
                this.PrimaryElement.SecondaryColor = ((long)((color & 4294967295)));
                LongWrapper __x29 = new LongWrapper();
                __x29.value = lookupState;
                long __x30 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4292137160, __x29, GlobalContext);
                lookupState = __x29.value;
                color = ((long)((__x30 & 4294967295)));
                // CounterSample turns the control colour into a high and a low result. These go
                // into CurrentTicks and DurationTicks, and the low one also fills AckElement.
                sample.BaseValue = color;
                sample.Update(GlobalContext);
                high = sample.ResultHigh;
                low = sample.ResultLow;
                this.TextStyle.StartTicks = ((long)((color & 4294967295)));
                this.TextStyle.CurrentTicks = ((long)((high & 4294967295)));
                this.TextStyle.DurationTicks = ((long)((low & 4294967295)));
                this.AckElement.SecondaryColor = ((long)((low & 4294967295)));
                this.AckElement.PrimaryColor = ((long)((low & 4294967295)));
            }
            {
                LongWrapper __x31 = new LongWrapper();
                __x31.value = lookupState;
                long __x32 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.ElementTableGridColor.GetString(), __f.Visuelembase.Constants2.ColorArgbGray, __x31, GlobalContext);
                lookupState = __x31.value;
                // The grid colour set here becomes the PrimaryColor of every scheme
                // MakeBlinkElement later returns.
                this.TemplateElement.PrimaryColor = ((long)((__x32 & 4294967295)));
            }
            // Steps from here on run for every AlarmClass.
            this.BlinkElement.ValueA = 0;
            this.BlinkElement.ValueB = 0;
            this.BlinkElement.Version = 1;
            {
                LongWrapper __x33 = new LongWrapper();
                __x33.value = lookupState;
                // color now holds the control colour. It is used for AlarmState and, at the end,
                // for DescriptionElement.SecondaryColor, so no lookup may reassign color in
                // between.
                long __x34 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.ElementControlColor.GetString(), __f.Visuelembase.Constants2.ColorArgbSilver, __x33, GlobalContext);
                lookupState = __x33.value;
                color = ((long)((__x34 & 4294967295)));
            }
            this.AlarmState = ((long)((color & 4294967295)));
            {
                LongWrapper __x35 = new LongWrapper();
                __x35.value = lookupState;
                long __x36 = __f.Visuelembase.Commands.Style.GetColor(__f.Visuelembase.StyleKeys.ElementFrameColor.GetString(), __f.Visuelembase.Constants2.ColorArgbGray, __x35, GlobalContext);
                lookupState = __x35.value;
                this.AuxColor = ((long)((__x36 & 4294967295)));
            }
            // The same sample object is reused. Setting BaseValue before Update keeps the earlier
            // control-colour results from carrying over.
            sample.BaseValue = this.AuxColor;
            sample.Update(GlobalContext);
            high = sample.ResultHigh;
            low = sample.ResultLow;
            this.LastStatus = ((long)((low & 4294967295)));
            this.CounterValue = ((long)((high & 4294967295)));
            // FinalValue and the description's primary colour both take ColorWhite.
            this.FinalValue = ((long)((__f.Visuelembase.Constants2.ColorWhite & 4294967295)));
            this.DescriptionElement.PrimaryColor = ((long)((__f.Visuelembase.Constants2.ColorWhite & 4294967295)));
            this.DescriptionElement.SecondaryColor = ((long)((color & 4294967295)));
        }
        
        public virtual long GetFinalValue(IGlobalContext GlobalContext) {
            System.UInt32 __ret = default(System.UInt32);
            System.UInt32 value = default(System.UInt32);
            value = ((System.UInt32)((this.FinalValue & 4294967295)));
            __ret = ((System.UInt32)((value & 4294967295)));
            return __ret;
        }
    }
    
    /// <summary>
    /// Bundles the element, visualisation, caller and shared parameter object that RequestAlarmText
    /// needs to call another element.
    /// </summary>
    public class AlarmCallHandler {
        
        public IVisualElementIEC VisualElement;
        
        public IVisualisationIEC Visualisation;
        
        public IComplexElementCall ElementCaller;
        
        public AlarmTableElementCallParam AlarmData;
        
        public AlarmCallHandler(IGlobalContext GlobalContext) {
            __GlobalContext __f = ((__GlobalContext)(GlobalContext));
            // Reset runs __init, which leaves all four references null until Initialize is called.
            Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __f = ((__GlobalContext)(GlobalContext));
            VisualElement = null;
            Visualisation = null;
            ElementCaller = null;
            AlarmData = null;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __f = ((__GlobalContext)(GlobalContext));
            AlarmCallHandler __fb;
            __fb = new AlarmCallHandler(GlobalContext);
            __fb.__MOVE(this, GlobalContext);
            return __fb;
        }
        
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            AlarmCallHandler __f = ((AlarmCallHandler)(obj));
            // Only references are copied, so a copy shares the same element, visualisation, caller
            // and parameter object with its source.
            VisualElement = __f.VisualElement;
            Visualisation = __f.Visualisation;
            ElementCaller = __f.ElementCaller;
            AlarmData = __f.AlarmData;
        }
        
        public virtual bool Reset(bool flagA, bool flagB, IGlobalContext GlobalContext) {
            // Clears all references and always returns false.
            __init(GlobalContext);
            bool ret = default(bool);
            return ret;
        }
        
        public virtual void Initialize(IVisualElementIEC element, IVisualisationIEC visualisation, IComplexElementCall elementCaller, AlarmTableElementCallParam callParam, IGlobalContext GlobalContext) {
            // Must run before RequestAlarmText, which dereferences AlarmData and ElementCaller.
            VisualElement = element;
            Visualisation = visualisation;
            ElementCaller = elementCaller;
            AlarmData = callParam;
        }
        
        public virtual void Refresh(IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Returns null in two cases: when dataType equals AlarmTableCallCodes.uzy, or when the called element
        /// leaves PstData empty. Callers must handle null.
        /// </summary>
        public virtual char[] RequestAlarmText(short dataType, IAlarmMetaObjectStub3 metaObjectStub, IGlobalContext GlobalContext) {
            __GlobalContext __f = ((__GlobalContext)(GlobalContext));
            char[] buffer = default(char[]);
            buffer = null;
            // DataType is written before the check, so even the uzy case changes the shared
            // parameter object.
            AlarmData.DataType = dataType;
            if ((dataType != __f.Visuelemsalarm.AlarmTableCallCodes.uzy)) {
                AlarmData.AlarmMetaObjectStub = metaObjectStub;
                AlarmData.CallType = __f.Visuelemsalarm.AlarmTableCallCodes.uzj;
                // PstData is cleared before the call, so a buffer left from an earlier request
                // cannot be returned when the callee writes nothing.
                AlarmData.PstData = null;
                ElementCaller.ElementCall(VisualElement, Visualisation, ((object)(AlarmData)), GlobalContext);
                // The text is read back from the same parameter object that the callee received.
                buffer = AlarmData.PstData;
            }
            return buffer;
        }
    }
}
