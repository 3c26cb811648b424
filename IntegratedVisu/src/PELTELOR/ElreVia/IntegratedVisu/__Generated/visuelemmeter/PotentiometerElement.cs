/*
 * A meter element subclass that takes its settings as a Hashtable keyed by numeric ids, copies
 * itself field by field, and answers the base class's sizing, colour and label queries.
 * Construction runs Activate, which runs __init to build three owned settings objects: Parameters,
 * Scale and LocalOptions. CreateAnimationInstances then creates the ValueBinding and Child objects
 * for the keys present, and SetValuesGeneric writes each recognised entry into inherited or owned
 * fields. The overridden getters read those fields back. Most pick LocalOptions.Settings when
 * LocalOptions.Mode is exactly 1 and a named style entry otherwise, and several use only the style
 * entry when Parameters.Brush.Caption equals the meter default name.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.standard;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

    /// <summary>
    /// Adds three owned settings objects to the inherited meter state and implements the generic
    /// id/value setter interface. Every getter override here either returns a constant or derives
    /// its result from those objects and the global context.
    /// </summary>
    public class PotentiometerElement: MeterElement9, IVisualElementIECGenericAccess {
        /// <summary>
        /// Holds the captions, brush colour and visibility. Brush.Caption is compared against the
        /// meter default name in IsAutoScale, GetDefaultInt, GetDefaultWidth, GetEmptyLabel and
        /// GetDefaultChecksum to choose between style-driven and locally stored values.
        /// </summary>
        public TextElement Parameters;
        /// <summary>
        /// Among the getters in this class, only GetMidPercent reads this object (its UnitOffset),
        /// and it does so without the LocalOptions.Mode test the other offset getters apply.
        /// </summary>
        public ScaleSettings Scale;
        /// <summary>
        /// Mode decides where the offset and size getters read from. A Mode of exactly 1 makes them
        /// return Settings fields directly, and any other value, including 0, sends them to a style
        /// lookup.
        /// </summary>
        public MeterSource LocalOptions;
        /// <summary>
        /// Written only through SetErrorState; protected so that derived classes can read it.
        /// Starts at zero.
        /// </summary>
        protected long ErrorState = 0;
        /// <summary>
        /// Written only through SetErrorText. Holds the placeholder "???" until a text is supplied.
        /// </summary>
        protected string ErrorText = "???";
        /// <summary>
        /// The cast requires the context to be a __GlobalContext; any other IGlobalContext
        /// implementation throws InvalidCastException here before Activate runs.
        /// </summary>
        public PotentiometerElement(IGlobalContext GlobalContext):base(GlobalContext) {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            // Activate calls __init, so the three owned settings objects exist as soon as the
            // constructor returns. The flags passed here are not read by this class's Activate.
            Activate(false, false, GlobalContext);
        }
        /// <summary>
        /// Runs the base initialisation first so inherited fields are set up before this class
        /// allocates its own. Each call replaces Parameters, Scale and LocalOptions with new
        /// instances, so running it again discards any values SetValuesGeneric wrote into them.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext) { 
            base.__init(GlobalContext);
            __GlobalContext context = (__GlobalContext) GlobalContext;
            // Fresh instances are created here rather than reused, so a re-initialised element
            // starts from each settings type's constructor defaults.
            Parameters = new TextElement(GlobalContext);
            Scale = new ScaleSettings(GlobalContext);
            LocalOptions = new MeterSource(GlobalContext);
        }
        /// <summary>
        /// Produces an independent element in two steps: construction builds a fully initialised
        /// object, then __MOVE overwrites its state with this element's values. The copy therefore
        /// keeps no settings from the constructor defaults.
        /// </summary>
        public override object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext) GlobalContext;
            // The constructor goes through Activate and __init, so the copy already has its own
            // Parameters, Scale and LocalOptions before __MOVE replaces them.
            PotentiometerElement copy = new PotentiometerElement(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        /// <summary>
        /// Copies every inherited and owned field from another PotentiometerElement into this one.
        /// Structured fields go through __getDeepCopy so the two elements get separate objects. The
        /// string-like fields and the copy buffer are filled in place through __MOVE, and the
        /// remaining fields are assigned directly. A source of any other type fails the cast with
        /// InvalidCastException before anything is changed.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext) {
            PotentiometerElement source = (PotentiometerElement) obj; 
            // Data, Visualisation and Owner are assigned as they are, not passed through
            // __getDeepCopy like the structured fields below.
            Data = source.Data;
            Visualisation = source.Visualisation;
            Owner = source.Owner;
            // Each structured field is cloned with __getDeepCopy and cast back to its declared
            // type. A null field in the source would throw NullReferenceException here and leave
            // this element partly copied.
            Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) source.Toggle.__getDeepCopy(GlobalContext);
            ElementKind = source.ElementKind;
            BaseRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) source.BaseRect.__getDeepCopy(GlobalContext);
            ValueLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) source.ValueLine.__getDeepCopy(GlobalContext);
            ScaleTick = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) source.ScaleTick.__getDeepCopy(GlobalContext);
            MajorTickDimension = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) source.MajorTickDimension.__getDeepCopy(GlobalContext);
            MinorTickDimension = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) source.MinorTickDimension.__getDeepCopy(GlobalContext);
            MainArcLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) source.MainArcLine.__getDeepCopy(GlobalContext);
            SecondaryArcLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) source.SecondaryArcLine.__getDeepCopy(GlobalContext);
            // The label strings are moved into this element's existing string objects instead of
            // being reassigned, so these objects stay as they were before the call.
            MinLabelText.__MOVE(source.MinLabelText);
            MaxLabelText.__MOVE(source.MaxLabelText);
            ScaleLabelOne = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) source.ScaleLabelOne.__getDeepCopy(GlobalContext);
            ScaleLabelTwo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) source.ScaleLabelTwo.__getDeepCopy(GlobalContext);
            // The explicit float casts keep each assignment typed as single precision, whatever
            // type these inherited members have.
            CenterValue = (float) source.CenterValue;
            CenterRange = (float) source.CenterRange;
            ScaleFactor = (float) source.ScaleFactor;
            MajorTickCount = source.MajorTickCount;
            MinorTickCount = source.MinorTickCount;
            MajorTickStep = (float) source.MajorTickStep;
            MinorTickStep = (float) source.MinorTickStep;
            ValuePerTick = (float) source.ValuePerTick;
            NeedleCenter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CartesianPoint) source.NeedleCenter.__getDeepCopy(GlobalContext);
            InnerRadius = source.InnerRadius;
            OuterRadius = source.OuterRadius;
            NeedleArm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolarVector) source.NeedleArm.__getDeepCopy(GlobalContext);
            MajorTickPoints = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.ArcScaleMeter) source.MajorTickPoints.__getDeepCopy(GlobalContext);
            MinorTickPoints = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.ArcScaleMeter) source.MinorTickPoints.__getDeepCopy(GlobalContext);
            CurrentAngle = source.CurrentAngle;
            CurrentOffset = source.CurrentOffset;
            PaintPath = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList) source.PaintPath.__getDeepCopy(GlobalContext);
            PaintData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape) source.PaintData.__getDeepCopy(GlobalContext);
            IsHighPrecision = source.IsHighPrecision;
            ClipRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) source.ClipRect.__getDeepCopy(GlobalContext);
            // Like the label texts, ValueText is filled in place through its own __MOVE.
            ValueText.__MOVE(source.ValueText);
            Source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterElement7) source.Source.__getDeepCopy(GlobalContext);
            TextBuilderInstance = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable) source.TextBuilderInstance.__getDeepCopy(GlobalContext);
            IsStaticState = source.IsStaticState;
            ClientIndex = source.ClientIndex;
            OffsetY = source.OffsetY;
            OffsetX = source.OffsetX;
            RangeRectA = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) source.RangeRectA.__getDeepCopy(GlobalContext);
            RangeRectB = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) source.RangeRectB.__getDeepCopy(GlobalContext);
            RangeRectC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) source.RangeRectC.__getDeepCopy(GlobalContext);
            RangeRectD = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) source.RangeRectD.__getDeepCopy(GlobalContext);
            NeedsRepaint = source.NeedsRepaint;
            IsDirty = source.IsDirty;
            WasClipped = source.WasClipped;
            ScaleArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) source.ScaleArea.__getDeepCopy(GlobalContext);
            CenterArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) source.CenterArea.__getDeepCopy(GlobalContext);
            HasChanged = source.HasChanged;
            IsShadowed = source.IsShadowed;
            StyleIndex = source.StyleIndex;
            ScaleUnitText.__MOVE(source.ScaleUnitText);
            ChecksumState = source.ChecksumState;
            AlarmState = source.AlarmState;
            ClientDataIndex = source.ClientDataIndex;
            LastAngleLow = (float) source.LastAngleLow;
            CurrentValue = (float) source.CurrentValue;
            LastAngleHigh = (float) source.LastAngleHigh;
            MarkerValue = (float) source.MarkerValue;
            NeedsUpdate = source.NeedsUpdate;
            RangeCount = source.RangeCount;
            ArrowSegmentA = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) source.ArrowSegmentA.__getDeepCopy(GlobalContext);
            // The arrow path fields are assigned directly, while the matching segment fields are
            // cloned through __getDeepCopy.
            ArrowPathA = source.ArrowPathA;
            ArrowSegmentB = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) source.ArrowSegmentB.__getDeepCopy(GlobalContext);
            ArrowPathB = source.ArrowPathB;
            ArrowSegmentC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) source.ArrowSegmentC.__getDeepCopy(GlobalContext);
            ArrowPathC = source.ArrowPathC;
            // Target, like ValueBinding, Child and ActionHandler below, is assigned directly
            // rather than cloned.
            Target = source.Target;
            // Passes the source buffer and this element's own buffer to __ArrayCopy.__MOVE instead
            // of reassigning the CopyBuffer field, so this element keeps its buffer object.
            __ArrayCopy.__MOVE(source.CopyBuffer, CopyBuffer, GlobalContext); 
            UpdateState = source.UpdateState;
            OriginalRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) source.OriginalRect.__getDeepCopy(GlobalContext);
            Range = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterStyle2) source.Range.__getDeepCopy(GlobalContext);
            Layout = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterElement3) source.Layout.__getDeepCopy(GlobalContext);
            Data2 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterHolder) source.Data2.__getDeepCopy(GlobalContext);
            PointerInput = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueWatch) source.PointerInput.__getDeepCopy(GlobalContext);
            // ValueBinding is assigned as it is, so after the move this element refers to whatever
            // ValueBinding object the source held.
            ValueBinding = source.ValueBinding;
            State = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterSettings3) source.State.__getDeepCopy(GlobalContext);
            Child = source.Child;
            ActionHandler = source.ActionHandler;
            // The three settings objects owned by this class are cloned last, replacing the ones
            // created during construction.
            Parameters = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.TextElement) source.Parameters.__getDeepCopy(GlobalContext);
            Scale = (ScaleSettings) source.Scale.__getDeepCopy(GlobalContext);
            LocalOptions = (MeterSource) source.LocalOptions.__getDeepCopy(GlobalContext);
        }
        /// <summary>
        /// Applies each recognised id/value pair in a fixed order and ignores unknown keys. Each
        /// entry has its own try/catch, so a failed cast, parse or conversion leaves that one field
        /// unchanged and processing continues. Ids are boxed Int64 values, and a Hashtable matches
        /// a boxed long only against another boxed long. A caller that stores the key 229573994 as
        /// an int will therefore never find it, even though the number is the same.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
            object id = null;
            object value = null;
            long longValue;
            short shortValue;
            int intValue;
            // The outer try only catches failures outside the per-key blocks. The main case is a
            // null Hashtable: the first ContainsKey then throws, and the handler prints the first
            // id with a null value.
            try {
                id = 4062784938L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // Text entries are cast straight to string. A non-string value throws
                        // InvalidCastException, the inner catch swallows it, and Caption keeps its
                        // old text.
                        Parameters.Caption = new __IecString((string) value);
                    }
                    catch {
                    }
                }
                id = 3451962224L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        Parameters.Brush.Caption = new __IecString((string) value);
                    }
                    catch {
                    }
                }
                id = 2662675643L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // Non-string numbers go through Convert.ToInt64, which rounds fractional
                        // values to the nearest integer (ties to even) and turns a null entry into
                        // 0. Strings are accepted only if long.TryParse succeeds. For example,
                        // "12ab" is silently ignored, while 3.5 becomes 4.
                        if (!(value is string)) Parameters.Brush.Color = System.Convert.ToInt64(value); else if (long.TryParse((string) value, out longValue)) Parameters.Brush.Color = longValue;
                    }
                    catch {
                    }
                }
                id = 381541060L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // Only a boxed bool is accepted. A string such as "true" or an integer 1
                        // is ignored without an exception, so IsVisible stays unchanged.
                        if (value is bool) Parameters.IsVisible = (bool) value;
                    }
                    catch {
                    }
                }
                id = 229573994L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // Short fields follow the same pattern as the long ones, but
                        // Convert.ToInt16 throws OverflowException for values outside
                        // −32768..32767. For example, 40000 is dropped by the inner catch, while
                        // the string "40000" fails TryParse and is also dropped.
                        if (!(value is string)) Scale.NeedleMovement = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) Scale.NeedleMovement = shortValue;
                    }
                    catch {
                    }
                }
                id = 2057794560L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Scale.ScaleMovement = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) Scale.ScaleMovement = shortValue;
                    }
                    catch {
                    }
                }
                id = 1849277259L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Scale.ScaleLength = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) Scale.ScaleLength = shortValue;
                    }
                    catch {
                    }
                }
                id = 279462651L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Scale.LabelOffset = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) Scale.LabelOffset = shortValue;
                    }
                    catch {
                    }
                }
                id = 2469282224L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Scale.UnitOffset = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) Scale.UnitOffset = shortValue;
                    }
                    catch {
                    }
                }
                id = 956296584L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Scale.OriginalOffset = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) Scale.OriginalOffset = shortValue;
                    }
                    catch {
                    }
                }
                id = 3277965554L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // Writing 1 here switches the offset and size getters from style lookups
                        // to the LocalOptions.Settings values set by the next six entries. Any
                        // other value sends them back to the style entries.
                        if (!(value is string)) LocalOptions.Mode = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) LocalOptions.Mode = shortValue;
                    }
                    catch {
                    }
                }
                id = 1472280613L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) LocalOptions.Settings.NeedleMovement = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) LocalOptions.Settings.NeedleMovement = shortValue;
                    }
                    catch {
                    }
                }
                id = 289743102L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) LocalOptions.Settings.ScaleMovement = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) LocalOptions.Settings.ScaleMovement = shortValue;
                    }
                    catch {
                    }
                }
                id = 3088583634L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) LocalOptions.Settings.ScaleLength = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) LocalOptions.Settings.ScaleLength = shortValue;
                    }
                    catch {
                    }
                }
                id = 3330929250L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) LocalOptions.Settings.LabelOffset = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) LocalOptions.Settings.LabelOffset = shortValue;
                    }
                    catch {
                    }
                }
                id = 1681731600L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) LocalOptions.Settings.UnitOffset = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) LocalOptions.Settings.UnitOffset = shortValue;
                    }
                    catch {
                    }
                }
                id = 4135565798L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) LocalOptions.Settings.OriginalOffset = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) LocalOptions.Settings.OriginalOffset = shortValue;
                    }
                    catch {
                    }
                }
                id = 397264524L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // If ValueBinding has no instance, the assignment throws
                        // NullReferenceException and the entry is dropped.
                        // CreateAnimationInstances creates ValueBinding for this same id, so it
                        // has to run first. If it runs afterwards, it replaces ValueBinding and
                        // discards the name set here.
                        ValueBinding.VariableName = (string) value;
                        // Points the binding back at this element so the binding object can reach
                        // the element it belongs to.
                        ValueBinding.Element = this;
                    }
                    catch {
                    }
                }
                id = 1937167831L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) State.StartIndex = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) State.StartIndex = shortValue;
                    }
                    catch {
                    }
                }
                id = 1362193026L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // MaxValue is a long-typed field, so this entry uses Convert.ToInt64 and
                        // long.TryParse; neighbouring State fields use the short conversions.
                        if (!(value is string)) State.MaxValue = System.Convert.ToInt64(value); else if (long.TryParse((string) value, out longValue)) State.MaxValue = longValue;
                    }
                    catch {
                    }
                }
                id = 3176031255L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) State.HighLimit = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) State.HighLimit = shortValue;
                    }
                    catch {
                    }
                }
                id = 2457173913L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) State.LowOffset = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) State.LowOffset = shortValue;
                    }
                    catch {
                    }
                }
                id = 2880254039L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // The four Child.Source flags and ChangeMask below are keyed by the same
                        // ids that make CreateAnimationInstances create Child. Each of those ids
                        // creates a new Child there, so values written here survive only if that
                        // method runs before this one.
                        if (value is bool) Child.Source.IsEnabled = (bool) value;
                    }
                    catch {
                    }
                }
                id = 2496894244L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is bool) Child.Source.IsFocused = (bool) value;
                    }
                    catch {
                    }
                }
                id = 2032199554L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is bool) Child.Source.IsVisible = (bool) value;
                    }
                    catch {
                    }
                }
                id = 684573748L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is bool) Child.Source.IsLocked = (bool) value;
                    }
                    catch {
                    }
                }
                id = 1992176533L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // ChangeMask takes a 32-bit value. Convert.ToInt32 accepts up to
                        // 2147483647, and anything larger overflows and is dropped by the inner
                        // catch.
                        if (!(value is string)) Child.ChangeMask = System.Convert.ToInt32(value); else if (int.TryParse((string) value, out intValue)) Child.ChangeMask = intValue;
                    }
                    catch {
                    }
                }
                id = 2831247615L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // The handler object is cast directly. A value of any other type throws
                        // InvalidCastException and is dropped, while a null value is stored as
                        // null.
                        ActionHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase) value;
                    }
                    catch {
                    }
                }
                id = 3549563837L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) UpdateState = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) UpdateState = shortValue;
                    }
                    catch {
                    }
                }
                id = 1649127785L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) OriginalRect.X = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) OriginalRect.X = shortValue;
                    }
                    catch {
                    }
                }
                id = 357335551L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) OriginalRect.Y = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) OriginalRect.Y = shortValue;
                    }
                    catch {
                    }
                }
                id = 2422045748L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) OriginalRect.Extra1 = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) OriginalRect.Extra1 = shortValue;
                    }
                    catch {
                    }
                }
                id = 2134141914L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) OriginalRect.Extra2 = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) OriginalRect.Extra2 = shortValue;
                    }
                    catch {
                    }
                }
                id = 3719097617L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) OriginalRect.Extra3 = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) OriginalRect.Extra3 = shortValue;
                    }
                    catch {
                    }
                }
                id = 407095135L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Range.Divisions = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) Range.Divisions = shortValue;
                    }
                    catch {
                    }
                }
                id = 339945632L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Range.StartValue = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) Range.StartValue = shortValue;
                    }
                    catch {
                    }
                }
                id = 1404881523L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // The float fields have no string branch: Convert.ToSingle parses a string
                        // using the current culture. "1.5" can therefore fail with
                        // FormatException, and be ignored, where the decimal separator is a comma.
                        // A null entry yields 0.
                        Range.MinValue = System.Convert.ToSingle(value);
                    }
                    catch {
                    }
                }
                id = 3837067714L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        Range.MaxValue = System.Convert.ToSingle(value);
                    }
                    catch {
                    }
                }
                id = 2867424708L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        Range.MajorStep = System.Convert.ToSingle(value);
                    }
                    catch {
                    }
                }
                id = 440407611L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        Range.MinorStep = System.Convert.ToSingle(value);
                    }
                    catch {
                    }
                }
                id = 2114303691L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Range.BorderWidth = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) Range.BorderWidth = shortValue;
                    }
                    catch {
                    }
                }
                id = 1527935698L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Range.ColorArgb = System.Convert.ToInt64(value); else if (long.TryParse((string) value, out longValue)) Range.ColorArgb = longValue;
                    }
                    catch {
                    }
                }
                id = 3242473866L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is bool) Range.ShowLabels = (bool) value;
                    }
                    catch {
                    }
                }
                id = 2969766029L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is bool) Range.ShowScale = (bool) value;
                    }
                    catch {
                    }
                }
                id = 3645302305L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is bool) Range.ShowNeedle = (bool) value;
                    }
                    catch {
                    }
                }
                id = 904667769L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is bool) Range.Transparent = (bool) value;
                    }
                    catch {
                    }
                }
                id = 2431819421L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Layout.Mode = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) Layout.Mode = shortValue;
                    }
                    catch {
                    }
                }
                id = 518627256L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // Chars is filled from the string converted to a char array, while the
                        // next entry sets Text as an __IecString. The two entries are handled
                        // independently, so one can be present without the other.
                        Layout.Label.Chars = __IecString.__toCharArray((string) value);
                    }
                    catch {
                    }
                }
                id = 2750573338L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        Layout.Label.Text = new __IecString((string) value);
                    }
                    catch {
                    }
                }
                id = 2798229494L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        Layout.Element.FaceName = new __IecString((string) value);
                    }
                    catch {
                    }
                }
                id = 942122628L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Layout.Element.Height = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) Layout.Element.Height = shortValue;
                    }
                    catch {
                    }
                }
                id = 3057670479L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Layout.Element.Style = System.Convert.ToInt64(value); else if (long.TryParse((string) value, out longValue)) Layout.Element.Style = longValue;
                    }
                    catch {
                    }
                }
                id = 4249794590L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Layout.Element.Weight = System.Convert.ToInt64(value); else if (long.TryParse((string) value, out longValue)) Layout.Element.Weight = longValue;
                    }
                    catch {
                    }
                }
                id = 3675475996L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Layout.Element.Color = System.Convert.ToInt64(value); else if (long.TryParse((string) value, out longValue)) Layout.Element.Color = longValue;
                    }
                    catch {
                    }
                }
                id = 1500670465L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        Layout.Caption.Chars = __IecString.__toCharArray((string) value);
                    }
                    catch {
                    }
                }
                id = 637329562L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        Layout.Caption.Text = new __IecString((string) value);
                    }
                    catch {
                    }
                }
                id = 993465544L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Layout.Width = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) Layout.Width = shortValue;
                    }
                    catch {
                    }
                }
                id = 743178379L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Layout.Height = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) Layout.Height = shortValue;
                    }
                    catch {
                    }
                }
                id = 533464156L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is bool) Data2.Data.IsReady = (bool) value;
                    }
                    catch {
                    }
                }
                id = 2825429020L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (value is bool) Data2.Data.IsEnabled = (bool) value;
                    }
                    catch {
                    }
                }
                id = 2317034552L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        // The value has to be an actual MeterSegment array. Any other collection
                        // type fails the cast and leaves Segments unchanged.
                        Data2.Data.Label.Segments = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterSegment[]) value;
                    }
                    catch {
                    }
                }
                id = 179174263L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        if (!(value is string)) Data2.Data.Label.Index = System.Convert.ToInt16(value); else if (short.TryParse((string) value, out shortValue)) Data2.Data.Label.Index = shortValue;
                    }
                    catch {
                    }
                }
                // A second id also assigns ActionHandler. When both keys are present and both
                // casts succeed, this later entry wins because keys are applied in source order.
                id = 9223372036854775793L;
                if (values.ContainsKey(id)) {
                    try {
                        value = values[id];
                        ActionHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase) value;
                    }
                    catch {
                    }
                }
            }
            catch (System.Exception e) {
                // The id and value printed are the last ones assigned before the failure, which
                // locates the failing step in the key sequence.
                System.Console.WriteLine("Invalid assignment: id = " + id + ", value = " + value);
                System.Console.WriteLine(e.StackTrace);
            }
        }
        /// <summary>
        /// Creates fresh binding and child instances for the animation keys present, so that
        /// SetValuesGeneric has objects to write into. Every matching key creates a new instance,
        /// so with several Child keys present Child is replaced up to five times and only the last
        /// instance remains. Exceptions, for example from a null Hashtable, are printed rather than
        /// rethrown.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext) {
            object id = null;
            try {
                // This id is also the one under which SetValuesGeneric stores the variable name on
                // ValueBinding.
                id = 397264524L;
                if (values.ContainsKey(id)) {
                    ValueBinding = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
                }
                // A second id also creates ValueBinding. SetValuesGeneric has no entry for it, so
                // here it only causes the object to be allocated.
                id = 2203921616L;
                if (values.ContainsKey(id)) {
                    ValueBinding = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
                }
                // The next five ids match the Child.Source flag writes and the ChangeMask write in
                // SetValuesGeneric.
                id = 2880254039L;
                if (values.ContainsKey(id)) {
                    Child = new __Generated.visuelembase.DualElement(GlobalContext);
                }
                id = 2496894244L;
                if (values.ContainsKey(id)) {
                    Child = new __Generated.visuelembase.DualElement(GlobalContext);
                }
                id = 2032199554L;
                if (values.ContainsKey(id)) {
                    Child = new __Generated.visuelembase.DualElement(GlobalContext);
                }
                id = 684573748L;
                if (values.ContainsKey(id)) {
                    Child = new __Generated.visuelembase.DualElement(GlobalContext);
                }
                id = 1992176533L;
                if (values.ContainsKey(id)) {
                    Child = new __Generated.visuelembase.DualElement(GlobalContext);
                }
            }
            catch (System.Exception e) {
                System.Console.WriteLine(e.StackTrace);
            }
        }
        /// <summary>
        /// Checks the six ids that SetValuesGeneric writes into LocalOptions.Settings, but creates
        /// no instance for any of them. Its only observable effect is printing a stack trace if the
        /// lookups fail, for example when the Hashtable is null.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext GlobalContext) {
            object id = null;
            try {
                id = 1472280613L;
                if (values.ContainsKey(id)) {
                }
                id = 289743102L;
                if (values.ContainsKey(id)) {
                }
                id = 3088583634L;
                if (values.ContainsKey(id)) {
                }
                id = 3330929250L;
                if (values.ContainsKey(id)) {
                }
                id = 1681731600L;
                if (values.ContainsKey(id)) {
                }
                id = 4135565798L;
                if (values.ContainsKey(id)) {
                }
            }
            catch (System.Exception e) {
                System.Console.WriteLine(e.StackTrace);
            }
        }
        /// <summary>
        /// Overwrites any previous code without checking or combining it.
        /// </summary>
        public void SetErrorState(long dwError) {
            ErrorState = dwError;
        }
        /// <summary>
        /// Replaces the stored text. A null argument is stored as null, replacing the "???"
        /// placeholder.
        /// </summary>
        public void SetErrorText(string stError) {
            ErrorText = stError;
        }
        /// <summary>
        /// Re-initialises the element and always reports false. Because __init rebuilds Parameters,
        /// Scale and LocalOptions, calling this after SetValuesGeneric discards every value written
        /// into those three objects.
        /// </summary>
        public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) { 
            __init(GlobalContext);
            bool result = false;
            return result;
        } 
        /// <summary>
        /// Always reports true, whatever the element's settings.
        /// </summary>
        public override bool IsRotated(IGlobalContext GlobalContext) { 
            bool result = false;
            bool value = false;
            value = true;
            result = value;
            return result;
        } 
        /// <summary>
        /// Returns LocalOptions.Settings.LabelOffset when Mode is 1. Otherwise it reads the common
        /// label-offset style entry, passing 50 as the fallback argument, and narrows the result to
        /// Int16. For example, Mode = 1 with LabelOffset = 30 returns 30, and Mode = 0 returns the
        /// style value.
        /// </summary>
        public override Int16 GetCenterPercent(IGlobalContext GlobalContext) { 
            __GlobalContext context = (__GlobalContext) GlobalContext;
            Int16 result = (Int16) 0;
            Int16 value = (Int16) 0;
            // The comparison is exact, so only Mode 1 selects the local value; a Mode of 2 behaves
            // like 0.
            if ((Int16) LocalOptions.Mode == (Int16) 1) {
                value =  (Int16) LocalOptions.Settings.LabelOffset;
            }
            else {
                value = __ConversionFunctions.DINT_TO_INT((System.Int32) context.Visuelembase.Commands.Style.GetDINT("Element-Potentiometer-Common-LabelOffset", 50, null, GlobalContext));
            }
            result = value;
            return result;
        } 
        /// <summary>
        /// Simply reports Parameters.IsVisible, so setting that flag through SetValuesGeneric
        /// switches the result directly.
        /// </summary>
        public override bool HasPendingLayout(IGlobalContext GlobalContext) { 
            bool result = false;
            bool value = false;
            value = Parameters.IsVisible;
            result = value;
            return result;
        } 
        /// <summary>
        /// Same selection rule as GetCenterPercent, applied to NeedleMovement: the local value when
        /// Mode is 1, otherwise the needle-movement style entry with 85 as the fallback argument.
        /// </summary>
        public override Int16 GetFullPercentage(IGlobalContext GlobalContext) { 
            __GlobalContext context = (__GlobalContext) GlobalContext;
            Int16 result = (Int16) 0;
            Int16 value = (Int16) 0;
            if ((Int16) LocalOptions.Mode == (Int16) 1) {
                value =  (Int16) LocalOptions.Settings.NeedleMovement;
            }
            else {
                value = __ConversionFunctions.DINT_TO_INT((System.Int32) context.Visuelembase.Commands.Style.GetDINT("Element-Potentiometer-Common-NeedleMovement", 85, null, GlobalContext));
            }
            result = value;
            return result;
        } 
        /// <summary>
        /// Has three paths. When Brush.Caption equals the meter default name, it uses the
        /// scale-length style entry (fallback argument 15) whatever Mode is. Otherwise, Mode 1
        /// returns LocalOptions.Settings.ScaleLength, and any other Mode uses the same style entry.
        /// The Int16 results widen to the Int32 return type without loss.
        /// </summary>
        public override Int32 GetDefaultInt(IGlobalContext GlobalContext) { 
            __GlobalContext context = (__GlobalContext) GlobalContext;
            Int32 result = (Int32) 0;
            Int32 value = (Int32) 0;
            // This caption test takes priority over the Mode switch, so Mode 1 has no effect while
            // the caption equals the default name.
            if (Parameters.Brush.Caption.Equals(context.Visuelemmeter.MeterDefaults.DefaultName)) {
                value = __ConversionFunctions.DINT_TO_INT((System.Int32) context.Visuelembase.Commands.Style.GetDINT("Element-Potentiometer-Common-ScaleLength", 15, null, GlobalContext));
            }
            else {
                if ((Int16) LocalOptions.Mode == (Int16) 1) {
                    value =  (Int16) LocalOptions.Settings.ScaleLength;
                }
                else {
                    value = __ConversionFunctions.DINT_TO_INT((System.Int32) context.Visuelembase.Commands.Style.GetDINT("Element-Potentiometer-Common-ScaleLength", 15, null, GlobalContext));
                }
            }
            result = value;
            return result;
        } 
        /// <summary>
        /// Always returns 0; the dx argument is not read.
        /// </summary>
        public override float GetLabelOffset(float dx, IGlobalContext GlobalContext) { 
            float result = (float) 0;
            return result;
        } 
        /// <summary>
        /// True only when Brush.Caption equals the meter default name. That is the same condition
        /// that makes GetDefaultInt, GetDefaultWidth and GetDefaultChecksum use style entries
        /// instead of local values.
        /// </summary>
        public override bool IsAutoScale(IGlobalContext GlobalContext) { 
            __GlobalContext context = (__GlobalContext) GlobalContext;
            bool result = false;
            bool value = false;
            if (Parameters.Brush.Caption.Equals(context.Visuelemmeter.MeterDefaults.DefaultName)) {
                value = true;
            }
            else {
                value = false;
            }
            result = value;
            return result;
        } 
        /// <summary>
        /// Reads Scale.UnitOffset directly and ignores LocalOptions.Mode, unlike the other offset
        /// getters, which use LocalOptions.Settings.
        /// </summary>
        public override Int16 GetMidPercent(IGlobalContext GlobalContext) { 
            Int16 result = (Int16) 0;
            Int16 value = (Int16) 0;
            value = Scale.UnitOffset;
            result = value;
            return result;
        } 
        /// <summary>
        /// Chooses the label text in three steps. If Brush.Caption equals the default name, it
        /// builds "__VisualizationStyle." followed by the style identifier derived from
        /// Parameters.Caption. If the caption equals the meter empty text, it returns that empty
        /// text. Otherwise it returns Brush.Caption itself. The result is a new __IecString filled
        /// through __MOVE, not the caption object.
        /// </summary>
        public override __Generated.__Predefined.__IecString GetEmptyLabel(IGlobalContext GlobalContext) { 
            __GlobalContext context = (__GlobalContext) GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString label = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString styleName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            if (Parameters.Brush.Caption.Equals(context.Visuelemmeter.MeterDefaults.DefaultName)) {
                // The style identifier comes from Parameters.Caption, not from Brush.Caption,
                // which is only used for the comparison.
                styleName.__MOVE(context.Visuelembase.GetStyleIdentifier(Parameters.Caption, GlobalContext));
                label.__MOVE(__IecString.__CONCAT("__VisualizationStyle.", styleName));
            }
            else {
                if (Parameters.Brush.Caption.Equals(context.Visuelemmeter.MeterDefaults.EmptyText)) {
                    label.__MOVE(context.Visuelemmeter.MeterDefaults.EmptyText);
                }
                else {
                    label.__MOVE(Parameters.Brush.Caption);
                }
            }
            result.__MOVE(label);
            return result;
        } 
        /// <summary>
        /// Same three-path rule as GetDefaultInt, applied to ScaleMovement: the style entry
        /// (fallback argument 64) for the default caption, the local value for Mode 1, and the
        /// style entry otherwise.
        /// </summary>
        public override Int16 GetDefaultWidth(IGlobalContext GlobalContext) { 
            __GlobalContext context = (__GlobalContext) GlobalContext;
            Int16 result = (Int16) 0;
            Int16 value = (Int16) 0;
            if (Parameters.Brush.Caption.Equals(context.Visuelemmeter.MeterDefaults.DefaultName)) {
                value = __ConversionFunctions.DINT_TO_INT((System.Int32) context.Visuelembase.Commands.Style.GetDINT("Element-Potentiometer-Common-ScaleMovement", 64, null, GlobalContext));
            }
            else {
                if ((Int16) LocalOptions.Mode == (Int16) 1) {
                    value =  (Int16) LocalOptions.Settings.ScaleMovement;
                }
                else {
                    value = __ConversionFunctions.DINT_TO_INT((System.Int32) context.Visuelembase.Commands.Style.GetDINT("Element-Potentiometer-Common-ScaleMovement", 64, null, GlobalContext));
                }
            }
            result = value;
            return result;
        } 
        /// <summary>
        /// Has no body, so deactivating leaves every field, including the three owned settings
        /// objects, as it was.
        /// </summary>
        public override void Deactivate(IGlobalContext GlobalContext) { 
        } 
        /// <summary>
        /// Returns a 32-bit colour value held in an Int64. For the default caption, it reads the
        /// colour from a style entry named by a global key, with 4286578943 as the fallback
        /// argument. Otherwise it uses Parameters.Brush.Color. Either way, only the low 32 bits are
        /// kept.
        /// </summary>
        public override Int64 GetDefaultChecksum(IGlobalContext GlobalContext) { 
            __GlobalContext context = (__GlobalContext) GlobalContext;
            Int64 result = (Int64) 0;
            Int64 value = (Int64) 0;
            __IecString key = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            Int64 status = (Int64) 0;
            if (Parameters.Brush.Caption.Equals(context.Visuelemmeter.MeterDefaults.DefaultName)) {
                // The style key comes from a static member of __GlobalContext, not from the
                // context instance passed in.
                key.__MOVE(__GlobalContext.PotentiometerTransparentColorElement);
                // The wrapper carries a status value into the style lookup and back out; it starts
                // at 0 and the result is copied back into status afterwards.
                LongWrapper wrapper = new LongWrapper();
                wrapper.value = (System.Int64) status;
                Int64 color = (Int64) context.Visuelembase.Commands.Style.GetUDINT(key.GetString(), 4286578943, wrapper, GlobalContext);
                status = wrapper.value;
                // Masking with 4294967295 keeps the low 32 bits. For example, a colour of -1 (all
                // bits set) becomes 4294967295, and 4294967551 becomes 255.
                value =  (Int64)    (color & 4294967295);
            }
            else {
                // Brush.Color can hold any long written through SetValuesGeneric, so it is masked
                // the same way as the style value.
                value =     (Int64)    (Parameters.Brush.Color & 4294967295);
            }
            // Both branches are already masked, so this final mask leaves the value unchanged; it
            // keeps the result within 0..4294967295 whichever branch ran.
            result =     (Int64)    (value & 4294967295);
            return result;
        } 
        /// <summary>
        /// Always reports false and releases nothing.
        /// </summary>
        public override bool ReleaseClientData(bool inCopyCode, IGlobalContext GlobalContext) { 
            bool result = false;
            return result;
        } 
        /// <summary>
        /// Same selection rule as GetCenterPercent, applied to OriginalOffset: the local value when
        /// Mode is 1, otherwise the original-offset style entry.
        /// </summary>
        public override Int16 GetZeroOffset(IGlobalContext GlobalContext) { 
            __GlobalContext context = (__GlobalContext) GlobalContext;
            Int16 result = (Int16) 0;
            Int16 value = (Int16) 0;
            if ((Int16) LocalOptions.Mode == (Int16) 1) {
                value =  (Int16) LocalOptions.Settings.OriginalOffset;
            }
            else {
                // The fallback argument here is 0, unlike the 50, 85, 15 and 64 passed by the
                // other style lookups.
                value = __ConversionFunctions.DINT_TO_INT((System.Int32) context.Visuelembase.Commands.Style.GetDINT("Element-Potentiometer-Common-OriginalOffset", 0, null, GlobalContext));
            }
            result = value;
            return result;
        } 
    }
}
