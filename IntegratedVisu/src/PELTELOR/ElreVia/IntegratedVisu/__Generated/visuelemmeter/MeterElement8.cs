/*
 * Supplies the setup of a meter element whose arc spans 180 degrees: its start and end angles,
 * offsets, scale lengths, label and checksum. Each value comes from the Settings, Overrides and
 * Config members or from the style entries named "Element-Meter-Meter180-Common-…". Values arrive
 * as a Hashtable keyed by boxed long ids. CreateAnimationInstances has to run first to allocate
 * Needle, State.NeedleAnimation and Child, and SetValuesGeneric then writes each id it finds into
 * its field, skipping any value it cannot convert. Every Activate reruns __init, which sets Needle
 * to null and rebuilds Settings, Scale and Overrides, so values written before it are lost.
 * __getDeepCopy builds a new instance and fills it through __MOVE, which shares some members by
 * reference and deep-copies the rest.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
    /// <summary>
    /// Most getters below use one rule: an Overrides.Mode of exactly 1 picks the per-element value
    /// in Overrides.Settings, and any other mode reads the matching common style entry. Three of
    /// them (GetZeroOffset, GetDefaultInt, GetDefaultWidth) first compare Config.Brush.Caption with
    /// MeterDefaults.DefaultName, and a match sends them to the style path whatever the mode is.
    /// </summary>
    public class MeterElement8 : MeterElement5, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// __init leaves this null, and only CreateAnimationInstances allocates it, when id 2216112
        /// is in the table. Until then SetValuesGeneric skips the reading without a message and
        /// GetMinimumValue throws NullReferenceException. __MOVE copies this reference, so a copy
        /// and its source read and write the same reading object.
        /// </summary>
        public MeterReading Needle;
        /// <summary>
        /// Orientation selects the angles, the label suffix and which rectangle extent
        /// GetZeroOffset divides. Flags, Checksum and HideNeedle are handed out by GetFlagsDefault,
        /// GetStartChecksum (masked to 32 bits) and IsNeedleHidden. __init replaces this object
        /// each time it runs, and __MOVE deep-copies it.
        /// </summary>
        public MeterSettings2 Settings;
        /// <summary>
        /// Receives the six short values NeedleMovement, ScaleMovement, ScaleLength, LabelOffset,
        /// UnitOffset and OriginalOffset from SetValuesGeneric. __init replaces it with a fresh
        /// instance, and __MOVE deep-copies it.
        /// </summary>
        public ScaleSettings Scale;
        /// <summary>
        /// A Mode of 1 makes the getters use the per-element numbers in Overrides.Settings. Any
        /// other Mode value sends them to the common style entries.
        /// </summary>
        public MeterSource Overrides;

        /// <summary>
        /// Written only through SetErrorState and SetErrorText. __MOVE does not transfer these two
        /// fields, so a deep copy keeps 0 and "???" whatever the source held.
        /// </summary>
        protected long ErrorCode = 0L;
        protected string ErrorText = "???";

        /// <summary>
        /// After the base constructor, Activate runs __init. Every new instance, including the one
        /// __getDeepCopy builds, therefore starts with Needle null and new Settings, Scale and
        /// Overrides objects.
        /// </summary>
        public MeterElement8(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
        {
            __GlobalContext _global = (__GlobalContext)(object)GlobalContext;
            Activate(false, false, GlobalContext);
        }

        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The inherited level is initialised before this class sets its own four members.
            base.__init(GlobalContext);
            __GlobalContext _global = (__GlobalContext)(object)GlobalContext;
            // Setting null here also drops a Needle shared with another element through __MOVE, so
            // rerunning __init detaches this element from that reading object.
            Needle = null;
            // The three settings objects are created anew on each call, so values that
            // SetValuesGeneric wrote before a later Activate or __init are lost.
            Settings = new MeterSettings2(GlobalContext);
            Scale = new ScaleSettings(GlobalContext);
            Overrides = new MeterSource(GlobalContext);
        }

        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _global = (__GlobalContext)(object)GlobalContext;
            // The constructor already runs Activate and __init on the new object, so its fresh
            // Settings, Scale and Overrides exist before __MOVE replaces them with deep copies of
            // this instance's members.
            MeterElement8 copy = new MeterElement8(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A null obj passes the cast and then fails with NullReferenceException on the first
            // member read. An object that is not a MeterElement8 throws InvalidCastException
            // before anything is copied.
            MeterElement8 source = (MeterElement8)obj;
            // Data, Visualisation and Owner are assigned as references, so the copy points at the
            // same objects as the source.
            Data = source.Data;
            Visualisation = source.Visualisation;
            Owner = source.Owner;
            // Each member copied through __getDeepCopy gets its own instance, and each must be
            // non-null on the source. A null member throws NullReferenceException at that point,
            // after the members above it have been overwritten, so this object is left partly
            // updated.
            Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)source.Toggle.__getDeepCopy(GlobalContext);
            ElementKind = source.ElementKind;
            BaseRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)source.BaseRect.__getDeepCopy(GlobalContext);
            ValueLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)source.ValueLine.__getDeepCopy(GlobalContext);
            ScaleTick = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)source.ScaleTick.__getDeepCopy(GlobalContext);
            MajorTickDimension = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)source.MajorTickDimension.__getDeepCopy(GlobalContext);
            MinorTickDimension = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)source.MinorTickDimension.__getDeepCopy(GlobalContext);
            MainArcLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)source.MainArcLine.__getDeepCopy(GlobalContext);
            SecondaryArcLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)source.SecondaryArcLine.__getDeepCopy(GlobalContext);
            // These texts are moved into this object's existing string instances rather than
            // replaced, so MinLabelText and MaxLabelText must already be allocated on this side.
            MinLabelText.__MOVE(source.MinLabelText);
            MaxLabelText.__MOVE(source.MaxLabelText);
            ScaleLabelOne = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)source.ScaleLabelOne.__getDeepCopy(GlobalContext);
            ScaleLabelTwo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)source.ScaleLabelTwo.__getDeepCopy(GlobalContext);
            // The float members are plain value assignments, so the copy starts with the same
            // numbers and later changes on either side stay separate.
            CenterValue = (float)source.CenterValue;
            CenterRange = (float)source.CenterRange;
            ScaleFactor = (float)source.ScaleFactor;
            MajorTickCount = source.MajorTickCount;
            MinorTickCount = source.MinorTickCount;
            MajorTickStep = (float)source.MajorTickStep;
            MinorTickStep = (float)source.MinorTickStep;
            ValuePerTick = (float)source.ValuePerTick;
            NeedleCenter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CartesianPoint)source.NeedleCenter.__getDeepCopy(GlobalContext);
            InnerRadius = source.InnerRadius;
            OuterRadius = source.OuterRadius;
            NeedleArm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolarVector)source.NeedleArm.__getDeepCopy(GlobalContext);
            MajorTickPoints = (ArcScaleMeter)source.MajorTickPoints.__getDeepCopy(GlobalContext);
            MinorTickPoints = (ArcScaleMeter)source.MinorTickPoints.__getDeepCopy(GlobalContext);
            CurrentAngle = source.CurrentAngle;
            CurrentOffset = source.CurrentOffset;
            PaintPath = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)source.PaintPath.__getDeepCopy(GlobalContext);
            PaintData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape)source.PaintData.__getDeepCopy(GlobalContext);
            IsHighPrecision = source.IsHighPrecision;
            ClipRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.ClipRect.__getDeepCopy(GlobalContext);
            ValueText.__MOVE(source.ValueText);
            Source = (MeterElement7)source.Source.__getDeepCopy(GlobalContext);
            TextBuilderInstance = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable)source.TextBuilderInstance.__getDeepCopy(GlobalContext);
            IsStaticState = source.IsStaticState;
            ClientIndex = source.ClientIndex;
            OffsetY = source.OffsetY;
            OffsetX = source.OffsetX;
            RangeRectA = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)source.RangeRectA.__getDeepCopy(GlobalContext);
            RangeRectB = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)source.RangeRectB.__getDeepCopy(GlobalContext);
            RangeRectC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)source.RangeRectC.__getDeepCopy(GlobalContext);
            RangeRectD = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)source.RangeRectD.__getDeepCopy(GlobalContext);
            NeedsRepaint = source.NeedsRepaint;
            IsDirty = source.IsDirty;
            WasClipped = source.WasClipped;
            ScaleArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.ScaleArea.__getDeepCopy(GlobalContext);
            CenterArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)source.CenterArea.__getDeepCopy(GlobalContext);
            HasChanged = source.HasChanged;
            IsShadowed = source.IsShadowed;
            StyleIndex = source.StyleIndex;
            ScaleUnitText.__MOVE(source.ScaleUnitText);
            ChecksumState = source.ChecksumState;
            AlarmState = source.AlarmState;
            ClientDataIndex = source.ClientDataIndex;
            LastAngleLow = (float)source.LastAngleLow;
            CurrentValue = (float)source.CurrentValue;
            LastAngleHigh = (float)source.LastAngleHigh;
            MarkerValue = (float)source.MarkerValue;
            NeedsUpdate = source.NeedsUpdate;
            RangeCount = source.RangeCount;
            ArrowSegmentA = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)source.ArrowSegmentA.__getDeepCopy(GlobalContext);
            // ArrowPathA, ArrowPathB and ArrowPathC are assigned as they are, unlike the
            // deep-copied ArrowSegment members next to them.
            ArrowPathA = source.ArrowPathA;
            ArrowSegmentB = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)source.ArrowSegmentB.__getDeepCopy(GlobalContext);
            ArrowPathB = source.ArrowPathB;
            ArrowSegmentC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)source.ArrowSegmentC.__getDeepCopy(GlobalContext);
            ArrowPathC = source.ArrowPathC;
            Target = source.Target;
            // CopyBuffer is passed to __ArrayCopy.__MOVE together with this object's own
            // CopyBuffer rather than reassigned, so this side keeps its own array reference.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.CopyBuffer, CopyBuffer, GlobalContext);
            UpdateState = source.UpdateState;
            OriginalRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)source.OriginalRect.__getDeepCopy(GlobalContext);
            Range = (MeterStyle2)source.Range.__getDeepCopy(GlobalContext);
            Layout = (MeterElement3)source.Layout.__getDeepCopy(GlobalContext);
            Data2 = (MeterHolder)source.Data2.__getDeepCopy(GlobalContext);
            Config = (TextElement)source.Config.__getDeepCopy(GlobalContext);
            State = (MeterDataHolder)source.State.__getDeepCopy(GlobalContext);
            // Child and Needle are shared with the source. CreateAnimationInstances on either
            // element replaces only that element's reference. SetValuesGeneric writes through the
            // shared object, so a copy and its source affect each other.
            Child = source.Child;
            Needle = source.Needle;
            // Settings, Scale and Overrides get independent copies, so a value written into one
            // element does not reach the other, unlike writes through Needle or Child.
            Settings = (MeterSettings2)source.Settings.__getDeepCopy(GlobalContext);
            Scale = (ScaleSettings)source.Scale.__getDeepCopy(GlobalContext);
            Overrides = (MeterSource)source.Overrides.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Each block looks up one boxed long id, and an id that is not in the table leaves its
        /// field unchanged. Keys must be boxed Int64 values: Hashtable compares keys with Equals,
        /// and a boxed Int32 never equals a boxed Int64 of the same number, so such entries are
        /// skipped. Each assignment has its own try/catch, so a bad value for one id is dropped and
        /// the ids after it are still processed.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values)
        {
            // id and value are declared outside the blocks so the outer catch can report which
            // entry was being handled.
            object id = null;
            object value = null;
            try
            {
                id = 2216112L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        // If CreateAnimationInstances has not created Needle, this throws
                        // NullReferenceException and the catch drops it without a message.
                        // Convert.ToSingle also parses strings with the current culture, so "1.5"
                        // fails under a culture that uses a decimal comma and the reading stays as
                        // it was. A null value sets 0.
                        value = values[id];
                        Needle.Reading = System.Convert.ToSingle(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 1937167831L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        // A string is used only if short.TryParse succeeds, otherwise the field
                        // keeps its old value. Any other value goes through Convert.ToInt16, which
                        // rounds halves to even, maps null to 0 and true to 1, and throws
                        // OverflowException outside -32768..32767; that exception is caught below.
                        // Example: "123" sets 123, "12x" changes nothing, an int 40000 throws and
                        // changes nothing, and 2.5 becomes 2.
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Settings.Flags = number; else if (!(value is string)) Settings.Flags = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 1362193026L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        // Same rule with long.TryParse and Convert.ToInt64. The full 64-bit value
                        // is stored, and GetStartChecksum trims it to the low 32 bits when it is
                        // read.
                        value = values[id];
                        long number;
                        if (value is string && long.TryParse((string)value, out number)) Settings.Checksum = number; else if (!(value is string)) Settings.Checksum = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 3357809399L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        // The angle, label and offset getters recognise orientations 0 to 3. Any
                        // other number is stored as given and makes those getters return their
                        // fallback result of 0 or an unsuffixed label.
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Settings.Orientation = number; else if (!(value is string)) Settings.Orientation = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 3277628950L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        // Boolean fields change only when the value is already a bool. A string
                        // such as "true" or the number 1 is ignored without an error.
                        value = values[id];
                        if (value is bool) Settings.HideNeedle = (bool)value;
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 229573994L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Scale.NeedleMovement = number; else if (!(value is string)) Scale.NeedleMovement = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 2057794560L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Scale.ScaleMovement = number; else if (!(value is string)) Scale.ScaleMovement = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 1849277259L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Scale.ScaleLength = number; else if (!(value is string)) Scale.ScaleLength = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 279462651L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Scale.LabelOffset = number; else if (!(value is string)) Scale.LabelOffset = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 2469282224L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Scale.UnitOffset = number; else if (!(value is string)) Scale.UnitOffset = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 956296584L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Scale.OriginalOffset = number; else if (!(value is string)) Scale.OriginalOffset = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 3277965554L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        // Mode decides between the per-element values written just below into
                        // Overrides.Settings and the common style entries, and only 1 selects the
                        // per-element values.
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Overrides.Mode = number; else if (!(value is string)) Overrides.Mode = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 1472280613L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        // These six Overrides.Settings ids are the same ones that
                        // CreateMultipleUsageInstances looks up.
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Overrides.Settings.NeedleMovement = number; else if (!(value is string)) Overrides.Settings.NeedleMovement = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 289743102L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Overrides.Settings.ScaleMovement = number; else if (!(value is string)) Overrides.Settings.ScaleMovement = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 3088583634L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Overrides.Settings.ScaleLength = number; else if (!(value is string)) Overrides.Settings.ScaleLength = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 3330929250L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Overrides.Settings.LabelOffset = number; else if (!(value is string)) Overrides.Settings.LabelOffset = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 1681731600L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Overrides.Settings.UnitOffset = number; else if (!(value is string)) Overrides.Settings.UnitOffset = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 4135565798L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Overrides.Settings.OriginalOffset = number; else if (!(value is string)) Overrides.Settings.OriginalOffset = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 4062784938L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        // A value that is not a string makes the (string) cast throw
                        // InvalidCastException. The catch ignores it and the caption stays as it
                        // was.
                        value = values[id];
                        Config.Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 3451962224L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        // GetZeroOffset, GetDefaultInt, GetDefaultWidth and GetEmptyLabel compare
                        // this caption with MeterDefaults.DefaultName and EmptyText to choose
                        // their branch, so changing it can switch which source those getters use.
                        value = values[id];
                        Config.Brush.Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 2662675643L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        long number;
                        if (value is string && long.TryParse((string)value, out number)) Config.Brush.Color = number; else if (!(value is string)) Config.Brush.Color = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 381541060L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is bool) Config.IsVisible = (bool)value;
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 641183792L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // State.NeedleAnimation must exist; CreateAnimationInstances provides it
                        // for this same id. Without it, the NullReferenceException is dropped and
                        // nothing is set.
                        State.NeedleAnimation.Reading = System.Convert.ToSingle(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 167892138L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) State.Flags = number; else if (!(value is string)) State.Flags = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 3663873062L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        long number;
                        if (value is string && long.TryParse((string)value, out number)) State.Checksum = number; else if (!(value is string)) State.Checksum = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 1960352849L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) State.Mode = number; else if (!(value is string)) State.Mode = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 2880254039L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // All five Child ids write through Child. CreateAnimationInstances
                        // replaces Child with a new DualElement when any of them is present.
                        if (value is bool) Child.Source.IsEnabled = (bool)value;
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 2496894244L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is bool) Child.Source.IsFocused = (bool)value;
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 2032199554L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is bool) Child.Source.IsVisible = (bool)value;
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 684573748L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is bool) Child.Source.IsLocked = (bool)value;
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 1992176533L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        int number;
                        // ChangeMask is parsed as an int, so it accepts -2147483648..2147483647,
                        // not the short range of the fields above.
                        if (value is string && int.TryParse((string)value, out number)) Child.ChangeMask = number; else if (!(value is string)) Child.ChangeMask = System.Convert.ToInt32(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 3549563837L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        // UpdateState belongs to this element itself, not to a nested object, so
                        // no allocation is needed and it is written whenever the value converts.
                        if (value is string && short.TryParse((string)value, out number)) UpdateState = number; else if (!(value is string)) UpdateState = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 1649127785L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        // GetZeroOffset divides the Extra1 and Extra2 extents written further down
                        // when ElementKind is 8. X and Y are written here too but are not part of
                        // that calculation.
                        if (value is string && short.TryParse((string)value, out number)) OriginalRect.X = number; else if (!(value is string)) OriginalRect.X = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 357335551L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) OriginalRect.Y = number; else if (!(value is string)) OriginalRect.Y = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 2422045748L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) OriginalRect.Extra1 = number; else if (!(value is string)) OriginalRect.Extra1 = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 2134141914L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) OriginalRect.Extra2 = number; else if (!(value is string)) OriginalRect.Extra2 = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 3719097617L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) OriginalRect.Extra3 = number; else if (!(value is string)) OriginalRect.Extra3 = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 407095135L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Range.Divisions = number; else if (!(value is string)) Range.Divisions = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 339945632L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Range.StartValue = number; else if (!(value is string)) Range.StartValue = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 1404881523L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // Float fields call Convert.ToSingle directly, with no string branch.
                        // Convert parses a numeric string itself, while text that does not parse
                        // throws FormatException, which is ignored.
                        Range.MinValue = System.Convert.ToSingle(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 3837067714L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        Range.MaxValue = System.Convert.ToSingle(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 2867424708L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        Range.MajorStep = System.Convert.ToSingle(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 440407611L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        Range.MinorStep = System.Convert.ToSingle(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 2114303691L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Range.BorderWidth = number; else if (!(value is string)) Range.BorderWidth = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 1527935698L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        long number;
                        if (value is string && long.TryParse((string)value, out number)) Range.ColorArgb = number; else if (!(value is string)) Range.ColorArgb = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 3242473866L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is bool) Range.ShowLabels = (bool)value;
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 2969766029L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is bool) Range.ShowScale = (bool)value;
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 3645302305L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is bool) Range.ShowNeedle = (bool)value;
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 904667769L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is bool) Range.Transparent = (bool)value;
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 2431819421L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Layout.Mode = number; else if (!(value is string)) Layout.Mode = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 518627256L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // __toCharArray receives the string and its result replaces Chars. A value
                        // that is not a string fails at the cast and is ignored.
                        Layout.Label.Chars = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 2750573338L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // The Chars and Text of Layout.Label come from separate ids and are set
                        // independently, and nothing here keeps the two in step.
                        Layout.Label.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 2798229494L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        Layout.Element.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 942122628L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Layout.Element.Height = number; else if (!(value is string)) Layout.Element.Height = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 3057670479L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        long number;
                        if (value is string && long.TryParse((string)value, out number)) Layout.Element.Style = number; else if (!(value is string)) Layout.Element.Style = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 4249794590L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        long number;
                        if (value is string && long.TryParse((string)value, out number)) Layout.Element.Weight = number; else if (!(value is string)) Layout.Element.Weight = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 3675475996L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        long number;
                        if (value is string && long.TryParse((string)value, out number)) Layout.Element.Color = number; else if (!(value is string)) Layout.Element.Color = System.Convert.ToInt64(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 1500670465L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        Layout.Caption.Chars = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 637329562L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        Layout.Caption.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 993465544L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Layout.Width = number; else if (!(value is string)) Layout.Width = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 743178379L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Layout.Height = number; else if (!(value is string)) Layout.Height = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 533464156L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // Data2, its Data and that object's Label must already exist, because
                        // nothing in this class allocates them. If they are null, these entries
                        // are dropped without a message.
                        if (value is bool) Data2.Data.IsReady = (bool)value;
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 2825429020L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is bool) Data2.Data.IsEnabled = (bool)value;
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 2317034552L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // The value must be castable to MeterSegment[], and any other object
                        // throws InvalidCastException, which is ignored. The array itself is
                        // assigned, so later edits by the caller show through Segments.
                        Data2.Data.Label.Segments = (MeterSegment[])value;
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
                id = 179174263L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        short number;
                        if (value is string && short.TryParse((string)value, out number)) Data2.Data.Label.Index = number; else if (!(value is string)) Data2.Data.Label.Index = System.Convert.ToInt16(value);
                    }
                    catch
                    {
                        // ignore invalid cast
                    }
                }
            }
            catch (System.Exception err)
            {
                // Reached only when something outside the per-entry try blocks throws, such as
                // values being null. In that case the first ContainsKey fails, and the message
                // shows id 2216112 with an empty value, because concatenating null adds nothing.
                System.Console.WriteLine("Invalid assignment: id = " + id + ", value = " + value);
                System.Console.WriteLine(err.StackTrace);
            }
        }

        /// <summary>
        /// Allocates the objects that SetValuesGeneric writes through, keyed by the same ids, so it
        /// must run before SetValuesGeneric on the same table. An existing Needle, NeedleAnimation
        /// or Child is replaced, not reused, so calling it again discards readings already set.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            object id = null;
            try
            {
                id = 2216112L;
                if (values.ContainsKey(id))
                {
                    Needle = new MeterReading(GlobalContext);
                }
                id = 641183792L;
                if (values.ContainsKey(id))
                {
                    // State itself must already exist. If it is null, the NullReferenceException
                    // ends the method here and the Child ids below are not handled.
                    State.NeedleAnimation = new MeterReading(GlobalContext);
                }
                id = 2880254039L;
                if (values.ContainsKey(id))
                {
                    // Each of the five Child ids creates its own DualElement and overwrites the
                    // previous one. A table holding both the IsEnabled and IsFocused ids allocates
                    // two objects and keeps the second. Because this runs before SetValuesGeneric,
                    // the object kept receives all the Child values.
                    Child = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                id = 2496894244L;
                if (values.ContainsKey(id))
                {
                    Child = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                id = 2032199554L;
                if (values.ContainsKey(id))
                {
                    Child = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                id = 684573748L;
                if (values.ContainsKey(id))
                {
                    Child = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                id = 1992176533L;
                if (values.ContainsKey(id))
                {
                    Child = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
            }
            catch (System.Exception err)
            {
                // Failures are only printed and the method returns normally, keeping whichever
                // allocations happened before the exception.
                System.Console.WriteLine(err.StackTrace);
            }
        }

        /// <summary>
        /// Looks up the six ids that SetValuesGeneric writes into Overrides.Settings. Each matching
        /// branch is empty, so a call changes no state whatever the table holds.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            object id = null;
            try
            {
                id = 1472280613L;
                if (values.ContainsKey(id))
                {
                }
                id = 289743102L;
                if (values.ContainsKey(id))
                {
                }
                id = 3088583634L;
                if (values.ContainsKey(id))
                {
                }
                id = 3330929250L;
                if (values.ContainsKey(id))
                {
                }
                id = 1681731600L;
                if (values.ContainsKey(id))
                {
                }
                id = 4135565798L;
                if (values.ContainsKey(id))
                {
                }
            }
            catch (System.Exception err)
            {
                System.Console.WriteLine(err.StackTrace);
            }
        }

        /// <summary>
        /// Overwrites any earlier code without a range check. SetErrorText stores the matching
        /// message, which starts as "???".
        /// </summary>
        public void SetErrorState(long dwError)
        {
            ErrorCode = dwError;
        }

        public void SetErrorText(string stError)
        {
            ErrorText = stError;
        }

        /// <summary>
        /// Reruns __init on every call, whatever initial and force are, so Needle becomes null and
        /// Settings, Scale and Overrides are rebuilt. It always returns false. To get the element's
        /// values back, CreateAnimationInstances and SetValuesGeneric have to run again afterwards.
        /// </summary>
        public override bool Activate(bool initial, bool force, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool retVal = false;
            return retVal;
        }

        /// <summary>
        /// Maps Settings.Orientation to the angle where the arc begins: 0 gives 180, 1 gives 360, 2
        /// gives 270, 3 gives 90, and anything else 0. Together with GetEndAngle, each recognised
        /// orientation spans exactly 180 degrees; orientation 3, for example, runs from 90 to -90.
        /// </summary>
        public override short GetStartAngle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short retVal = (short)0;
            short result = (short)0;
            if (Settings.Orientation == (int)0)
            {
                result = (short)180;
            }
            else if (Settings.Orientation == (int)1)
            {
                result = (short)360;
            }
            else if (Settings.Orientation == (int)3)
            {
                result = (short)90;
            }
            else if (Settings.Orientation == (int)2)
            {
                result = (short)270;
            }
            else
            {
            }
            retVal = result;
            return retVal;
        }

        /// <summary>
        /// Returns true for every state of this element without reading any field.
        /// </summary>
        public override bool IsRotated(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool retVal = false;
            bool result = false;
            result = true;
            retVal = result;
            return retVal;
        }

        /// <summary>
        /// Releases nothing and returns false whatever force is.
        /// </summary>
        public override bool ReleaseClientData(bool force, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool retVal = false;
            return retVal;
        }

        /// <summary>
        /// Counterpart of GetStartAngle: 0 gives 0, 1 gives 180, 2 gives 90, 3 gives -90, and
        /// anything else 0. An unknown orientation therefore gets a start and end of 0, an arc of
        /// zero width.
        /// </summary>
        public override short GetEndAngle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short retVal = (short)0;
            short result = (short)0;
            if (Settings.Orientation == (int)0)
            {
                result = (short)0;
            }
            else if (Settings.Orientation == (int)1)
            {
                result = (short)180;
            }
            else if (Settings.Orientation == (int)3)
            {
                result = (short)-90;
            }
            else if (Settings.Orientation == (int)2)
            {
                result = (short)90;
            }
            else
            {
            }
            retVal = result;
            return retVal;
        }

        /// <summary>
        /// Unlike the getters below, it reads no settings. The answer depends on Needle alone, so
        /// it can change after CreateAnimationInstances or Activate.
        /// </summary>
        public override bool IsScaleEnabled(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _global = (__GlobalContext)(object)GlobalContext;
            bool retVal = false;
            bool result = false;
            // Scale display is enabled only while Needle is a different object from
            // _global.Visuelembase.Constants2.NullObject. This is a reference comparison through object, not a
            // value comparison. After __init, Needle is null, so the result depends on whether yd
            // is null.
            result = !((object)Needle == _global.Visuelembase.Constants2.NullObject);
            retVal = result;
            return retVal;
        }

        /// <summary>
        /// With Mode 1 it returns the per-element NeedleMovement from Overrides.Settings. Every
        /// other mode goes to GetBorderWidth, which reads the common NeedleMovement style entry
        /// with default argument 100. There is no DefaultName check here, so the per-element value
        /// applies even for the default caption.
        /// </summary>
        public override short GetFullPercentage(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short retVal = (short)0;
            short result = (short)0;
            if (Overrides.Mode == (int)1)
            {
                result = Overrides.Settings.NeedleMovement;
            }
            else
            {
                // Allgemeine Einstellung ist aktiv
                result = GetBorderWidth(GlobalContext);
            }
            retVal = result;
            return retVal;
        }

        /// <summary>
        /// Same choice for the label offset. Mode 1 returns Overrides.Settings.LabelOffset;
        /// otherwise it reads the LabelOffset style entry with 50 passed as its default argument,
        /// converted from DINT to INT. The caption is not checked.
        /// </summary>
        public override short GetCenterPercent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _global = (__GlobalContext)(object)GlobalContext;
            short retVal = (short)0;
            short result = (short)0;
            if (Overrides.Mode == (int)1)
            {
                result = Overrides.Settings.LabelOffset;
            }
            else
            {
                // Allgemeine Einstellung ist aktiv
                result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(_global.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter180-Common-LabelOffset", 50, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
            }
            retVal = result;
            return retVal;
        }

        /// <summary>
        /// When Config.Brush.Caption equals MeterDefaults.DefaultName, Overrides is skipped and the
        /// offset is always derived from the element's rectangle. Otherwise Mode 1 returns
        /// Overrides.Settings.OriginalOffset, and other modes take the same rectangle path. That
        /// path divides one rectangle extent by the OriginOffsetFactor style value, whose default
        /// argument is 13.
        /// </summary>
        public override short GetZeroOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _global = (__GlobalContext)(object)GlobalContext;
            short retVal = (short)0;
            short result = (short)0;
            short factor = (short)0;
            if (Config.Brush.Caption.Equals((object)_global.Visuelemmeter.MeterDefaults.DefaultName))
            {
                // Example with the default factor: an extent of 260 gives 260 / 13 = 20. With
                // integer extents, 100 / 13 truncates to 7 and a factor of 0 throws
                // DivideByZeroException, so the style entry must not be 0.
                factor = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(_global.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter180-Common-OriginOffsetFactor", 13, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
                // ElementKind 8 reads OriginalRect, whose extents SetValuesGeneric can fill from
                // the table. Every other kind reads BaseRect.
                if (ElementKind == (int)8)
                {
                    // Orientations 0 and 1 use Extra1, while 2 and 3 use Extra2. Any other
                    // orientation leaves the result at 0.
                    if (Settings.Orientation == (int)0 || Settings.Orientation == (int)1)
                    {
                        result = (short)(OriginalRect.Extra1 / factor);
                    }
                    else if (Settings.Orientation == (int)2 || Settings.Orientation == (int)3)
                    {
                        result = (short)(OriginalRect.Extra2 / factor);
                    }
                    else
                    {
                    }
                }
                else
                {
                    if (Settings.Orientation == (int)0 || Settings.Orientation == (int)1)
                    {
                        result = (short)(BaseRect.Extra1 / factor);
                    }
                    else if (Settings.Orientation == (int)2 || Settings.Orientation == (int)3)
                    {
                        result = (short)(BaseRect.Extra2 / factor);
                    }
                    else
                    {
                    }
                }
            }
            else
            {
                // Only this branch for a non-default caption reads Overrides.Mode. Its fallback
                // repeats the default-caption computation step for step, so both routes give the
                // same result for the same rectangle, kind and orientation.
                if (Overrides.Mode == (int)1)
                {
                    result = Overrides.Settings.OriginalOffset;
                }
                else
                {
                    // Allgemeine Einstellung ist aktiv
                    factor = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(_global.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter180-Common-OriginOffsetFactor", 13, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
                    if (ElementKind == (int)8)
                    {
                        if (Settings.Orientation == (int)0 || Settings.Orientation == (int)1)
                        {
                            result = (short)(OriginalRect.Extra1 / factor);
                        }
                        else if (Settings.Orientation == (int)2 || Settings.Orientation == (int)3)
                        {
                            result = (short)(OriginalRect.Extra2 / factor);
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                        if (Settings.Orientation == (int)0 || Settings.Orientation == (int)1)
                        {
                            result = (short)(BaseRect.Extra1 / factor);
                        }
                        else if (Settings.Orientation == (int)2 || Settings.Orientation == (int)3)
                        {
                            result = (short)(BaseRect.Extra2 / factor);
                        }
                        else
                        {
                        }
                    }
                }
            }
            retVal = result;
            return retVal;
        }

        /// <summary>
        /// Returns the scale length. It uses the ScaleLength style entry (default argument 30) for
        /// the default caption or when Mode is not 1. Overrides.Settings.ScaleLength is used only
        /// for a non-default caption with Mode 1.
        /// </summary>
        public override int GetDefaultInt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _global = (__GlobalContext)(object)GlobalContext;
            int retVal = 0;
            int result = 0;
            if (Config.Brush.Caption.Equals((object)_global.Visuelemmeter.MeterDefaults.DefaultName))
            {
                result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(_global.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter180-Common-ScaleLength", 30, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
            }
            else
            {
                if (Overrides.Mode == (int)1)
                {
                    result = Overrides.Settings.ScaleLength;
                }
                else
                {
                    // Allgemeine Einstellung ist aktiv
                    result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(_global.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter180-Common-ScaleLength", 30, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
                }
            }
            retVal = result;
            return retVal;
        }

        /// <summary>
        /// Ignores dx and returns 0 in every case.
        /// </summary>
        public override float GetLabelOffset(float dx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            float retVal = 0F;
            return retVal;
        }

        /// <summary>
        /// Returns the needle's current reading, not a value from Range. Needle must have been
        /// allocated by CreateAnimationInstances; otherwise this throws NullReferenceException,
        /// which nothing here catches.
        /// </summary>
        public override float GetMinimumValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            float retVal = 0F;
            retVal = (float)Needle.Reading;
            return retVal;
        }

        /// <summary>
        /// Unit offset: Mode 1 returns Overrides.Settings.UnitOffset, and otherwise the UnitOffset
        /// style entry with default argument 50. Like GetCenterPercent, it does not look at the
        /// caption.
        /// </summary>
        public override short GetMidPercent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _global = (__GlobalContext)(object)GlobalContext;
            short retVal = (short)0;
            short result = (short)0;
            if (Overrides.Mode == (int)1)
            {
                result = Overrides.Settings.UnitOffset;
            }
            else
            {
                // Allgemeine Einstellung ist aktiv
                result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(_global.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter180-Common-UnitOffset", 50, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
            }
            retVal = result;
            return retVal;
        }

        /// <summary>
        /// Picks the label by caption. A caption equal to MeterDefaults.EmptyText returns that
        /// text, and any other caption returns the base label unchanged. A caption equal to
        /// DefaultName adds a dash and an orientation word to the base label.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetEmptyLabel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _global = (__GlobalContext)(object)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString retVal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString label = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            if (Config.Brush.Caption.Equals((object)_global.Visuelemmeter.MeterDefaults.EmptyText))
            {
                result.__MOVE(_global.Visuelemmeter.MeterDefaults.EmptyText);
            }
            else
            {
                if (Config.Brush.Caption.Equals((object)_global.Visuelemmeter.MeterDefaults.DefaultName))
                {
                    // Example: with a base label L and orientation 2 the result is L-Left. With
                    // orientation 5 no word is added, so the result ends in the dash, L-.
                    label.__MOVE(base.GetEmptyLabel(GlobalContext));
                    label.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(label, "-"));
                    if (Settings.Orientation == (int)0)
                    {
                        label.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(label, "Top"));
                    }
                    else if (Settings.Orientation == (int)1)
                    {
                        label.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(label, "Bottom"));
                    }
                    else if (Settings.Orientation == (int)2)
                    {
                        label.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(label, "Left"));
                    }
                    else if (Settings.Orientation == (int)3)
                    {
                        label.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(label, "Right"));
                    }
                    else
                    {
                    }
                    result.__MOVE(label);
                }
                else
                {
                    result.__MOVE(base.GetEmptyLabel(GlobalContext));
                }
            }
            retVal.__MOVE(result);
            return retVal;
        }

        /// <summary>
        /// Same selection as GetDefaultInt but for ScaleMovement, with default argument 40. The
        /// default caption or any Mode other than 1 uses the style entry; otherwise it returns
        /// Overrides.Settings.ScaleMovement.
        /// </summary>
        public override short GetDefaultWidth(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _global = (__GlobalContext)(object)GlobalContext;
            short retVal = (short)0;
            short result = (short)0;
            if (Config.Brush.Caption.Equals((object)_global.Visuelemmeter.MeterDefaults.DefaultName))
            {
                result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(_global.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter180-Common-ScaleMovement", 40, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
            }
            else
            {
                if (Overrides.Mode == (int)1)
                {
                    result = Overrides.Settings.ScaleMovement;
                }
                else
                {
                    // Allgemeine Einstellung ist aktiv
                    result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(_global.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter180-Common-ScaleMovement", 40, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
                }
            }
            retVal = result;
            return retVal;
        }

        /// <summary>
        /// Does nothing. The state built by Activate stays in place until the next Activate or
        /// __init.
        /// </summary>
        public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Keeps only the low 32 bits of Settings.Checksum, so the result lies in 0..4294967295. A
        /// stored -1 returns 4294967295, and 4294967296 returns 0.
        /// </summary>
        public override long GetStartChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long retVal = 0L;
            long result = 0L;
            result = Settings.Checksum & 4294967295L;
            retVal = result & 4294967295L;
            return retVal;
        }

        /// <summary>
        /// Returns Settings.Flags as last written by SetValuesGeneric, or as a fresh MeterSettings2
        /// holds it after __init.
        /// </summary>
        public override short GetFlagsDefault(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short retVal = (short)0;
            short result = (short)0;
            result = Settings.Flags;
            retVal = result;
            return retVal;
        }

        /// <summary>
        /// Reads HideNeedle straight from Settings. Range.ShowNeedle, which SetValuesGeneric also
        /// writes, does not affect the answer.
        /// </summary>
        public override bool IsNeedleHidden(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool retVal = false;
            bool result = false;
            result = Settings.HideNeedle;
            retVal = result;
            return retVal;
        }

        /// <summary>
        /// Always reads the common NeedleMovement style entry (default argument 100) and ignores
        /// Overrides and the caption. GetFullPercentage reaches it only when Mode is not 1.
        /// </summary>
        public override short GetBorderWidth(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _global = (__GlobalContext)(object)GlobalContext;
            short retVal = (short)0;
            short result = (short)0;
            result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(_global.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter180-Common-NeedleMovement", 100, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
            retVal = result;
            return retVal;
        }
    }

}
