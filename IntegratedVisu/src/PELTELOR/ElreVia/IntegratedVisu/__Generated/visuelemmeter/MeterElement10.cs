/*
 * Holds one level of a meter display element on top of MeterElement9, adding a label record
 * (Identity), a record of six Int16 settings (Thresholds), and an error code and text.
 * Construction runs Activate, which runs the whole __init chain, so every nested object exists
 * before it is used. Configuration arrives as a Hashtable keyed by boxed Int64 ids.
 * CreateAnimationInstances must run first with that table to create ValueBinding and Child for the
 * ids that need them; SetValuesGeneric then converts each entry and writes it into a nested field.
 * The Get… overrides read those fields back, and __getDeepCopy pairs a fresh instance with __MOVE
 * to clone the element.
 */
#pragma warning disable CS1591 // disable warning for missing XML comments
#pragma warning disable CS1573 // disable warning for missing XML comments
using System;
using System.Linq;
using System.Diagnostics;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
    /// <summary>
    /// Visual element Meter
    /// </summary>
    public class MeterElement10 : MeterElement9, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
    {
        /// <summary>
        /// Holds EmptyLabel and DefaultChecksum. __init replaces it with a new LabelData and __MOVE
        /// with a deep copy of the source's, while SetValuesGeneric writes into whatever object is
        /// there. GetEmptyLabel and GetDefaultChecksum read it back.
        /// </summary>
        public LabelData Identity;
        /// <summary>
        /// Changed only through SetErrorState. __MOVE does not copy it, so a deep copy starts again
        /// at 0 whatever the source held.
        /// </summary>
        protected System.Int64 ErrorState = ((System.Int64)0);
        /// <summary>
        /// Like ErrorState, it is not copied by __MOVE, so a deep copy starts with "???" again.
        /// </summary>
        protected System.String ErrorText = "???";
        /// <summary>
        /// Its six Int16 fields are written by SetValuesGeneric and each is returned unchanged by
        /// one getter. GetCenterPercent reads LabelOffset, GetMidPercent reads UnitOffset,
        /// GetDefaultWidth reads ScaleMovement, GetDefaultInt reads ScaleLength, GetFullPercentage
        /// reads NeedleMovement and GetZeroOffset reads OriginalOffset.
        /// </summary>
        public ScaleSettings Thresholds;
        public MeterElement10(ConvertedIECCode.IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            // The cast throws InvalidCastException for any other IGlobalContext implementation,
            // which aborts construction before Activate runs. A null context passes the cast and
            // is handed on unchanged.
            __GlobalContext _ctx = (__GlobalContext)GlobalContext;
            // Activate ignores both flags and calls __init, which runs base.__init before creating
            // Identity and Thresholds. Every level's nested objects are therefore freshly
            // allocated when the constructor returns.
            Activate(false, false, GlobalContext);
            return;
        }
        /// <summary>
        /// Base fields are initialised first, then this level's own objects, so a deep copy or
        /// __MOVE always finds Identity and Thresholds non-null.
        /// </summary>
        public override void __init(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext _ctx = (__GlobalContext)GlobalContext;
            // Each call allocates new objects. Running __init again on a live element, directly or
            // through Activate, therefore discards whatever SetValuesGeneric or __MOVE had put
            // into Identity and Thresholds.
            this.Identity = new LabelData(GlobalContext);
            this.Thresholds = new ScaleSettings(GlobalContext);
            return;
        }
        /// <summary>
        /// The constructor runs Activate, which calls __init, so the copy starts from defaults.
        /// __MOVE then overwrites all of those defaults with the source's values.
        /// </summary>
        public override object __getDeepCopy(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext _ctx = (__GlobalContext)GlobalContext;
            MeterElement10 _deepCopy = new MeterElement10(GlobalContext);
            _deepCopy.__MOVE(this, GlobalContext);
            // The result is typed as object, so callers cast it back, as __MOVE does for every
            // member it copies this way.
            return _deepCopy;
        }
        /// <summary>
        /// Copies every field from another MeterElement10, and the cast throws for any other type.
        /// Members restored through __getDeepCopy or __MOVE become independent copies. Fields
        /// assigned directly share the source's reference: Data, Visualisation, Owner,
        /// ValueBinding, Child, ActionHandler, Target and the ArrowPath fields.
        /// </summary>
        public override void __MOVE(object obj, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A null obj passes this cast and then throws NullReferenceException at the first
            // field read. A wrong type throws here at the cast. In both cases no field of this
            // element has been changed yet.
            MeterElement10 _srcValue = (MeterElement10)obj;
            this.Data = _srcValue.Data;
            this.Visualisation = _srcValue.Visualisation;
            this.Owner = _srcValue.Owner;
            // Every member copied through __getDeepCopy must be non-null in the source, or the
            // call throws NullReferenceException. The assignments above it have then already taken
            // effect, which leaves this element partly overwritten with the source's values.
            this.Toggle = (__Generated.visuelembase.ElementFlags2)_srcValue.Toggle.__getDeepCopy(GlobalContext);
            this.ElementKind = _srcValue.ElementKind;
            this.BaseRect = (__Generated.visuelembase.ShapePoint)_srcValue.BaseRect.__getDeepCopy(GlobalContext);
            this.ValueLine = (__Generated.visuelembase.FilledColorScheme)_srcValue.ValueLine.__getDeepCopy(GlobalContext);
            this.ScaleTick = (__Generated.visuelembase.ElementLook)_srcValue.ScaleTick.__getDeepCopy(GlobalContext);
            this.MajorTickDimension = (__Generated.visuelembase.ElementLook)_srcValue.MajorTickDimension.__getDeepCopy(GlobalContext);
            this.MinorTickDimension = (__Generated.visuelembase.ElementLook)_srcValue.MinorTickDimension.__getDeepCopy(GlobalContext);
            this.MainArcLine = (__Generated.visuelembase.FilledColorScheme)_srcValue.MainArcLine.__getDeepCopy(GlobalContext);
            this.SecondaryArcLine = (__Generated.visuelembase.FilledColorScheme)_srcValue.SecondaryArcLine.__getDeepCopy(GlobalContext);
            // The text fields are moved into the existing objects instead of being replaced, so
            // these targets must already exist. __init creates them before any copy happens.
            this.MinLabelText.__MOVE(_srcValue.MinLabelText);
            this.MaxLabelText.__MOVE(_srcValue.MaxLabelText);
            this.ScaleLabelOne = (__Generated.visuelembase.ElementTexts)_srcValue.ScaleLabelOne.__getDeepCopy(GlobalContext);
            this.ScaleLabelTwo = (__Generated.visuelembase.ElementTexts)_srcValue.ScaleLabelTwo.__getDeepCopy(GlobalContext);
            // Numeric and Boolean fields are value types, so they are copied outright, and later
            // changes on either element stay separate.
            this.CenterValue = (System.Single)_srcValue.CenterValue;
            this.CenterRange = (System.Single)_srcValue.CenterRange;
            this.ScaleFactor = (System.Single)_srcValue.ScaleFactor;
            this.MajorTickCount = _srcValue.MajorTickCount;
            this.MinorTickCount = _srcValue.MinorTickCount;
            this.MajorTickStep = (System.Single)_srcValue.MajorTickStep;
            this.MinorTickStep = (System.Single)_srcValue.MinorTickStep;
            this.ValuePerTick = (System.Single)_srcValue.ValuePerTick;
            this.NeedleCenter = (__Generated.visuelembase.CartesianPoint)_srcValue.NeedleCenter.__getDeepCopy(GlobalContext);
            this.InnerRadius = _srcValue.InnerRadius;
            this.OuterRadius = _srcValue.OuterRadius;
            this.NeedleArm = (__Generated.visuelembase.PolarVector)_srcValue.NeedleArm.__getDeepCopy(GlobalContext);
            this.MajorTickPoints = (ArcScaleMeter)_srcValue.MajorTickPoints.__getDeepCopy(GlobalContext);
            this.MinorTickPoints = (ArcScaleMeter)_srcValue.MinorTickPoints.__getDeepCopy(GlobalContext);
            this.CurrentAngle = _srcValue.CurrentAngle;
            this.CurrentOffset = _srcValue.CurrentOffset;
            this.PaintPath = (__Generated.visuelembase.PointList)_srcValue.PaintPath.__getDeepCopy(GlobalContext);
            this.PaintData = (__Generated.visuelembase.PolygonShape)_srcValue.PaintData.__getDeepCopy(GlobalContext);
            this.IsHighPrecision = _srcValue.IsHighPrecision;
            this.ClipRect = (__Generated.visuelembase.ChildSlots)_srcValue.ClipRect.__getDeepCopy(GlobalContext);
            this.ValueText.__MOVE(_srcValue.ValueText);
            // Source, Range, Layout, Data2 and State are deep-copied. Editing the copy therefore
            // never changes the original's settings.
            this.Source = (MeterElement7)_srcValue.Source.__getDeepCopy(GlobalContext);
            this.TextBuilderInstance = (__Generated.visuelembase.RealVariable)_srcValue.TextBuilderInstance.__getDeepCopy(GlobalContext);
            this.IsStaticState = _srcValue.IsStaticState;
            this.ClientIndex = _srcValue.ClientIndex;
            this.OffsetY = _srcValue.OffsetY;
            this.OffsetX = _srcValue.OffsetX;
            this.RangeRectA = (__Generated.cmpvisuhandler.VisuRectangle)_srcValue.RangeRectA.__getDeepCopy(GlobalContext);
            this.RangeRectB = (__Generated.cmpvisuhandler.VisuRectangle)_srcValue.RangeRectB.__getDeepCopy(GlobalContext);
            this.RangeRectC = (__Generated.cmpvisuhandler.VisuRectangle)_srcValue.RangeRectC.__getDeepCopy(GlobalContext);
            this.RangeRectD = (__Generated.cmpvisuhandler.VisuRectangle)_srcValue.RangeRectD.__getDeepCopy(GlobalContext);
            this.NeedsRepaint = _srcValue.NeedsRepaint;
            this.IsDirty = _srcValue.IsDirty;
            this.WasClipped = _srcValue.WasClipped;
            this.ScaleArea = (__Generated.visuelembase.ChildSlots)_srcValue.ScaleArea.__getDeepCopy(GlobalContext);
            this.CenterArea = (__Generated.visuelembase.ChildSlots)_srcValue.CenterArea.__getDeepCopy(GlobalContext);
            this.HasChanged = _srcValue.HasChanged;
            this.IsShadowed = _srcValue.IsShadowed;
            this.StyleIndex = _srcValue.StyleIndex;
            this.ScaleUnitText.__MOVE(_srcValue.ScaleUnitText);
            this.ChecksumState = _srcValue.ChecksumState;
            this.AlarmState = _srcValue.AlarmState;
            this.ClientDataIndex = _srcValue.ClientDataIndex;
            this.LastAngleLow = (System.Single)_srcValue.LastAngleLow;
            this.CurrentValue = (System.Single)_srcValue.CurrentValue;
            this.LastAngleHigh = (System.Single)_srcValue.LastAngleHigh;
            this.MarkerValue = (System.Single)_srcValue.MarkerValue;
            this.NeedsUpdate = _srcValue.NeedsUpdate;
            this.RangeCount = _srcValue.RangeCount;
            this.ArrowSegmentA = (__Generated.visuelembase.ElementLayer2)_srcValue.ArrowSegmentA.__getDeepCopy(GlobalContext);
            // Each ArrowSegment gets its own copy, but the matching ArrowPath reference is shared.
            // Changes made through a path object are therefore seen by both the source and the
            // copy.
            this.ArrowPathA = _srcValue.ArrowPathA;
            this.ArrowSegmentB = (__Generated.visuelembase.ElementLayer2)_srcValue.ArrowSegmentB.__getDeepCopy(GlobalContext);
            this.ArrowPathB = _srcValue.ArrowPathB;
            this.ArrowSegmentC = (__Generated.visuelembase.ElementLayer2)_srcValue.ArrowSegmentC.__getDeepCopy(GlobalContext);
            this.ArrowPathC = _srcValue.ArrowPathC;
            this.Target = _srcValue.Target;
            // Copies element by element into this element's existing buffer instead of sharing the
            // source array.
            __Generated.__Predefined.__ArrayCopy.__MOVE(_srcValue.CopyBuffer, this.CopyBuffer, GlobalContext);
            this.UpdateState = _srcValue.UpdateState;
            this.OriginalRect = (__Generated.visuelembase.ShapePoint)_srcValue.OriginalRect.__getDeepCopy(GlobalContext);
            this.Range = (MeterStyle2)_srcValue.Range.__getDeepCopy(GlobalContext);
            this.Layout = (MeterElement3)_srcValue.Layout.__getDeepCopy(GlobalContext);
            this.Data2 = (MeterHolder)_srcValue.Data2.__getDeepCopy(GlobalContext);
            this.PointerInput = (__Generated.visuelembase.ValueWatch)_srcValue.PointerInput.__getDeepCopy(GlobalContext);
            // The binding object is shared. If SetValuesGeneric had linked it on the source, its
            // Element still points at the source element, not at this one. A later
            // SetValuesGeneric call on this element re-points that one shared binding for both
            // elements.
            this.ValueBinding = _srcValue.ValueBinding;
            this.State = (MeterSettings3)_srcValue.State.__getDeepCopy(GlobalContext);
            // Child is shared as well, so any write SetValuesGeneric makes through Child on either
            // element changes the same DualElement.
            this.Child = _srcValue.Child;
            this.ActionHandler = _srcValue.ActionHandler;
            // Identity and Thresholds are copied last. The getters of this class then read from
            // objects copied from the source rather than from this element's earlier ones.
            this.Identity = (LabelData)_srcValue.Identity.__getDeepCopy(GlobalContext);
            this.Thresholds = (ScaleSettings)_srcValue.Thresholds.__getDeepCopy(GlobalContext);
            return;
        }
        /// <summary>
        /// Applies property values keyed by numeric id. Each assignment has its own try/catch, so a
        /// bad value (wrong type, overflow, null target) skips only that one field and the rest are
        /// still applied. The outer catch only logs what escapes the inner handlers.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values)
        {
            // These are declared outside the try so the outer catch can report them. Both stay
            // null until the first lookup. Because a missing id skips the read, value keeps the
            // last entry that was actually read.
            object id = null;
            object value = null;
            try
            {
                System.Int64 longValue;
                System.Int16 shortValue;
                // Each block below looks up one numeric id and writes its value into one field. A
                // missing id leaves that field as it was. The ids are boxed Int64, and a boxed
                // Int64 equals only another boxed Int64, so a table keyed with Int32 or other
                // integer types finds nothing here.
                id = 4062784938L;
                // If values is null, this first ContainsKey throws NullReferenceException, and no
                // inner handler covers it. The outer catch then prints id 4062784938 with an empty
                // value, and nothing at all is applied.
                if (values.ContainsKey(id))
                {
                    try
                    {
                        // The stored entry may itself be null. What a null does depends on the
                        // field: a string field takes a null string, an integer or Single field is
                        // reset to 0 by Convert, and a Boolean field ignores it.
                        value = values[id];
                        // A non-string value makes this cast throw InvalidCastException, which
                        // leaves Identity.mdj unchanged. A null value casts to a null string and
                        // is passed on.
                        Identity.EmptyLabel = new __Generated.__Predefined.__IecString((System.String)value);
                    }
                    catch
                    {
                    }
                }
                id = 3939671795L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        // DefaultChecksum is Int64, so a string must parse as a whole Int64. For
                        // example, "4294967296" is stored as is and later returned by
                        // GetDefaultChecksum as 0, while "1e3" or "1,000" fails TryParse and is
                        // ignored.
                        value = values[id];
                        // Integer fields follow one pattern. A string is parsed, and if parsing
                        // fails the field keeps its old value with no exception. Any other type
                        // goes through Convert, which throws OverflowException for values out of
                        // range; that exception is swallowed, so the field again stays unchanged.
                        // For example, 70000 aimed at an Int16 field is dropped, not wrapped.
                        if (value is System.String && System.Int64.TryParse((System.String)value, out longValue)) Identity.DefaultChecksum = longValue; else if (!(value is System.String)) Identity.DefaultChecksum = Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                // NeedleMovement is the value GetFullPercentage returns.
                id = 229573994L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // For a double, Convert.ToInt16 rounds to the nearest value with halves
                        // going to even: 3.7 gives 4, 2.5 gives 2 and 3.5 gives 4. A boxed true
                        // gives 1. A null entry passes the non-string test and becomes 0, so null
                        // resets the field instead of skipping it.
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) Thresholds.NeedleMovement = shortValue; else if (!(value is System.String)) Thresholds.NeedleMovement = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // ScaleMovement is the value GetDefaultWidth returns.
                id = 2057794560L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // Int16.TryParse accepts a leading sign and surrounding spaces, so " -12 "
                        // stores -12. "12.0", "0x1F" and "40000" all fail and leave ScaleMovement
                        // unchanged without reaching Convert.
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) Thresholds.ScaleMovement = shortValue; else if (!(value is System.String)) Thresholds.ScaleMovement = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // ScaleLength is the value GetDefaultInt returns, widened to Int32.
                id = 1849277259L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) Thresholds.ScaleLength = shortValue; else if (!(value is System.String)) Thresholds.ScaleLength = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // LabelOffset is the value GetCenterPercent returns.
                id = 279462651L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) Thresholds.LabelOffset = shortValue; else if (!(value is System.String)) Thresholds.LabelOffset = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // UnitOffset is the value GetMidPercent returns.
                id = 2469282224L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) Thresholds.UnitOffset = shortValue; else if (!(value is System.String)) Thresholds.UnitOffset = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // OriginalOffset is the value GetZeroOffset returns.
                id = 956296584L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) Thresholds.OriginalOffset = shortValue; else if (!(value is System.String)) Thresholds.OriginalOffset = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 397264524L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        // The name is cast before Element is set. A non-string entry therefore
                        // throws at the cast and neither field changes. A null entry is accepted
                        // and sets a null name.
                        value = values[id];
                        // ValueBinding is assigned only in CreateAnimationInstances or __MOVE. If
                        // it is still null here, the NullReferenceException is caught and neither
                        // the name nor the element link is set. Call CreateAnimationInstances with
                        // the same table first.
                        ValueBinding.VariableName = (System.String)value;
                        // The binding keeps a reference to this element, not a copy.
                        ValueBinding.Element = this;
                    }
                    catch
                    {
                    }
                }
                // State here, and further down OriginalRect, Range, Layout and Data2, are never
                // replaced by this method. Values are written into their existing objects, which
                // must already exist, or the write throws NullReferenceException and that one id
                // is skipped.
                id = 1937167831L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) State.StartIndex = shortValue; else if (!(value is System.String)) State.StartIndex = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 1362193026L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // MaxValue is Int64, so a double such as 2.5 rounds to 2 through Convert.
                        // A string with a fraction fails TryParse and is ignored rather than
                        // rounded.
                        if (value is System.String && System.Int64.TryParse((System.String)value, out longValue)) State.MaxValue = longValue; else if (!(value is System.String)) State.MaxValue = Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                id = 3176031255L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) State.HighLimit = shortValue; else if (!(value is System.String)) State.HighLimit = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 2457173913L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) State.LowOffset = shortValue; else if (!(value is System.String)) State.LowOffset = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // Child is created in CreateAnimationInstances under this same id and four related
                // ids. Until then these writes hit a null Child and are skipped.
                id = 2880254039L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // Boolean fields are written only when the value is a boxed Boolean. A
                        // string such as "true" or an integer is ignored without any error.
                        if (value is System.Boolean) Child.Source.IsEnabled = (System.Boolean)value;
                    }
                    catch
                    {
                    }
                }
                id = 2496894244L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.Boolean) Child.Source.IsFocused = (System.Boolean)value;
                    }
                    catch
                    {
                    }
                }
                id = 2032199554L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.Boolean) Child.Source.IsVisible = (System.Boolean)value;
                    }
                    catch
                    {
                    }
                }
                id = 684573748L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.Boolean) Child.Source.IsLocked = (System.Boolean)value;
                    }
                    catch
                    {
                    }
                }
                id = 1992176533L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        System.Int32 intValue;
                        // ChangeMask is Int32. A boxed UInt32 4294967295 overflows in
                        // Convert.ToInt32, and the string "4294967295" fails TryParse, so both
                        // leave the mask unchanged. A mask with its top bit set can only arrive as
                        // a negative Int32 or as its negative string.
                        if (value is System.String && System.Int32.TryParse((System.String)value, out intValue)) Child.ChangeMask = intValue; else if (!(value is System.String)) Child.ChangeMask = Convert.ToInt32(value);
                    }
                    catch
                    {
                    }
                }
                // A null entry casts successfully and clears ActionHandler, so a null stored under
                // this id removes a handler set earlier.
                id = 2831247615L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // A direct cast, so the value must already be a VisuFbInputBase (or null).
                        // Any other type throws and the handler stays as it was.
                        ActionHandler = (__Generated.visuinputs.VisuFbInputBase)value;
                    }
                    catch
                    {
                    }
                }
                id = 3549563837L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // UpdateState belongs to this element itself, so, unlike the nested writes
                        // around it, it cannot fail on a missing intermediate object.
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) UpdateState = shortValue; else if (!(value is System.String)) UpdateState = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // The five OriginalRect ids write X, Y and three further Int16 fields into the
                // same existing object. __MOVE gives each element its own deep copy of it, so
                // these writes do not reach another element's rectangle.
                id = 1649127785L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) OriginalRect.X = shortValue; else if (!(value is System.String)) OriginalRect.X = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 357335551L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) OriginalRect.Y = shortValue; else if (!(value is System.String)) OriginalRect.Y = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 2422045748L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) OriginalRect.Extra1 = shortValue; else if (!(value is System.String)) OriginalRect.Extra1 = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 2134141914L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) OriginalRect.Extra2 = shortValue; else if (!(value is System.String)) OriginalRect.Extra2 = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 3719097617L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) OriginalRect.Extra3 = shortValue; else if (!(value is System.String)) OriginalRect.Extra3 = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // Range mixes value types: Divisions, StartValue and BorderWidth use the Int16
                // pattern, MinValue through MinorStep go through Convert.ToSingle, ColorArgb is
                // Int64 and the Show… flags accept only boxed Booleans.
                id = 407095135L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) Range.Divisions = shortValue; else if (!(value is System.String)) Range.Divisions = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 339945632L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) Range.StartValue = shortValue; else if (!(value is System.String)) Range.StartValue = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 1404881523L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // Convert.ToSingle accepts numeric strings as well as numbers, so there is
                        // no separate TryParse branch here. A string that cannot be parsed throws
                        // and is skipped.
                        Range.MinValue = Convert.ToSingle(value);
                    }
                    catch
                    {
                    }
                }
                // Convert.ToSingle reads strings with the current culture and allows group
                // separators. Where the comma is the decimal separator, "1.5" is read with the dot
                // as a group separator and yields 15 rather than 1.5.
                id = 3837067714L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // A double outside the range of Single becomes infinity instead of
                        // throwing, a null entry gives 0 and a boxed true gives 1. All three cases
                        // overwrite MaxValue rather than being skipped.
                        Range.MaxValue = Convert.ToSingle(value);
                    }
                    catch
                    {
                    }
                }
                id = 2867424708L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        Range.MajorStep = Convert.ToSingle(value);
                    }
                    catch
                    {
                    }
                }
                id = 440407611L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        Range.MinorStep = Convert.ToSingle(value);
                    }
                    catch
                    {
                    }
                }
                id = 2114303691L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) Range.BorderWidth = shortValue; else if (!(value is System.String)) Range.BorderWidth = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 1527935698L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // ColorArgb is Int64, so a boxed UInt32 such as 4294967295 fits and is
                        // stored unchanged. The same number aimed at an Int32 field such as
                        // ChangeMask would overflow and be dropped.
                        if (value is System.String && System.Int64.TryParse((System.String)value, out longValue)) Range.ColorArgb = longValue; else if (!(value is System.String)) Range.ColorArgb = Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                id = 3242473866L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.Boolean) Range.ShowLabels = (System.Boolean)value;
                    }
                    catch
                    {
                    }
                }
                id = 2969766029L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.Boolean) Range.ShowScale = (System.Boolean)value;
                    }
                    catch
                    {
                    }
                }
                id = 3645302305L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.Boolean) Range.ShowNeedle = (System.Boolean)value;
                    }
                    catch
                    {
                    }
                }
                id = 904667769L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.Boolean) Range.Transparent = (System.Boolean)value;
                    }
                    catch
                    {
                    }
                }
                id = 2431819421L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) Layout.Mode = shortValue; else if (!(value is System.String)) Layout.Mode = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // When both this id and the next are present, Label.Chars is written first and
                // Label.Text second, each from its own entry. A non-string entry throws at the
                // cast and leaves that one member unchanged.
                id = 518627256L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // This converts the string to a char array, unlike the neighbouring label
                        // fields, which are wrapped in a new __IecString.
                        Layout.Label.Chars = __Generated.__Predefined.__IecString.__toCharArray((System.String)value);
                    }
                    catch
                    {
                    }
                }
                id = 2750573338L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        Layout.Label.Text = new __Generated.__Predefined.__IecString((System.String)value);
                    }
                    catch
                    {
                    }
                }
                // A non-string entry throws at the cast, so FaceName keeps its previous string.
                id = 2798229494L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        Layout.Element.FaceName = new __Generated.__Predefined.__IecString((System.String)value);
                    }
                    catch
                    {
                    }
                }
                id = 942122628L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) Layout.Element.Height = shortValue; else if (!(value is System.String)) Layout.Element.Height = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // Style, Weight and Color are Int64 and follow the same parse-or-Convert pattern
                // as the Int16 fields, only with the wider range.
                id = 3057670479L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int64.TryParse((System.String)value, out longValue)) Layout.Element.Style = longValue; else if (!(value is System.String)) Layout.Element.Style = Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                id = 4249794590L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int64.TryParse((System.String)value, out longValue)) Layout.Element.Weight = longValue; else if (!(value is System.String)) Layout.Element.Weight = Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                id = 3675475996L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int64.TryParse((System.String)value, out longValue)) Layout.Element.Color = longValue; else if (!(value is System.String)) Layout.Element.Color = Convert.ToInt64(value);
                    }
                    catch
                    {
                    }
                }
                // Caption follows the same two-entry pattern as Label above: Chars takes a char
                // array and Text a new __IecString.
                id = 1500670465L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        Layout.Caption.Chars = __Generated.__Predefined.__IecString.__toCharArray((System.String)value);
                    }
                    catch
                    {
                    }
                }
                id = 637329562L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        Layout.Caption.Text = new __Generated.__Predefined.__IecString((System.String)value);
                    }
                    catch
                    {
                    }
                }
                // Layout.Width and Layout.Height sit on Layout itself. They are separate from
                // Layout.Element.Height, which is written under its own id above.
                id = 993465544L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) Layout.Width = shortValue; else if (!(value is System.String)) Layout.Width = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                id = 743178379L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) Layout.Height = shortValue; else if (!(value is System.String)) Layout.Height = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // Both Data2.Data flags change only for a boxed Boolean. Any other entry, null
                // included, leaves them unchanged without an exception.
                id = 533464156L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.Boolean) Data2.Data.IsReady = (System.Boolean)value;
                    }
                    catch
                    {
                    }
                }
                id = 2825429020L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.Boolean) Data2.Data.IsEnabled = (System.Boolean)value;
                    }
                    catch
                    {
                    }
                }
                id = 2317034552L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        // The array is stored by reference, so later changes the caller makes to
                        // it show up in this element.
                        Data2.Data.Label.Segments = (MeterSegment[])value;
                    }
                    catch
                    {
                    }
                }
                // Index is written independently of Segments. Nothing here checks it against the
                // length of the array stored under the previous id.
                id = 179174263L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        if (value is System.String && System.Int16.TryParse((System.String)value, out shortValue)) Data2.Data.Label.Index = shortValue; else if (!(value is System.String)) Data2.Data.Label.Index = Convert.ToInt16(value);
                    }
                    catch
                    {
                    }
                }
                // This id also sets ActionHandler. Because it comes last, it overrides the id
                // handled earlier when both are present in the table.
                id = 9223372036854775793L;
                if (values.ContainsKey(id))
                {
                    try
                    {
                        value = values[id];
                        ActionHandler = (__Generated.visuinputs.VisuFbInputBase)value;
                    }
                    catch
                    {
                    }
                }
            }
            catch (System.Exception ex) 
            {
                // id and value hold the last entry that was being processed, so the message points
                // at the assignment that escaped the inner handlers.
                System.Console.WriteLine("Invalid assignment: id = " + id + ", value = " + value);
                // The exception is not rethrown, so the caller sees a normal return and keeps
                // every field that was applied before the failure.
                System.Console.WriteLine(ex.StackTrace);
            }
            return;
        }
        /// <summary>
        /// Creates fresh helper objects for the ids that need them, before SetValuesGeneric writes
        /// into those objects. Each matching id replaces Child with a new DualElement, so with
        /// several ids present only the last instance remains. Any data an earlier Child held is
        /// discarded.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            object id = null;
            try
            {
                // This id is the same one SetValuesGeneric uses for the variable name. Either this
                // id or the next one creates the binding, and a second match replaces the first.
                id = 397264524L;
                // A fresh binding drops the previous one together with its Element link.
                // SetValuesGeneric sets the name and re-links Element only when this same id is in
                // the table it receives.
                if (values.ContainsKey(id))
                {
                    this.ValueBinding = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
                }
                // SetValuesGeneric sets VariableName and Element only under the previous id. A
                // binding created only through this id is therefore neither named nor linked by
                // SetValuesGeneric.
                id = 2203921616L;
                if (values.ContainsKey(id))
                {
                    this.ValueBinding = new __Generated.visuelembase.OnlineVariableValue(GlobalContext);
                }
                // These are exactly the five ids SetValuesGeneric writes through Child. A table
                // holding any of them gets a Child before its fields are set, provided this method
                // runs first with the same table. Calling it again later replaces that Child and
                // loses those fields.
                id = 2880254039L;
                if (values.ContainsKey(id))
                {
                    this.Child = new __Generated.visuelembase.DualElement(GlobalContext);
                }
                id = 2496894244L;
                if (values.ContainsKey(id))
                {
                    this.Child = new __Generated.visuelembase.DualElement(GlobalContext);
                }
                id = 2032199554L;
                if (values.ContainsKey(id))
                {
                    this.Child = new __Generated.visuelembase.DualElement(GlobalContext);
                }
                id = 684573748L;
                if (values.ContainsKey(id))
                {
                    this.Child = new __Generated.visuelembase.DualElement(GlobalContext);
                }
                id = 1992176533L;
                if (values.ContainsKey(id))
                {
                    this.Child = new __Generated.visuelembase.DualElement(GlobalContext);
                }
            }
            catch (System.Exception ex) 
            {
                // A null table throws at the first ContainsKey. Only the stack trace is printed,
                // no object is created, and the method returns normally.
                System.Console.WriteLine(ex.StackTrace);
            }
            return;
        }
        /// <summary>
        /// Has no instances to create for this element. Only the logging skeleton remains.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            object id = null;
            try
            {
            }
            catch (System.Exception ex) 
            {
                System.Console.WriteLine(ex.StackTrace);
            }
            return;
        }
        /// <summary>
        /// Stores the code as it is, with no check. It starts at 0.
        /// </summary>
        public void SetErrorState(System.Int64 dwError)
        {
            ErrorState = dwError;
            return;
        }
        /// <summary>
        /// Stores the reference as given, including null. It starts as "???".
        /// </summary>
        public void SetErrorText(System.String stError)
        {
            ErrorText = stError;
            return;
        }
        /// <summary>
        /// Only runs __init. Both flags are ignored and the result is always false. It is called
        /// from the constructor, so every new instance starts with fresh Identity and Thresholds
        /// objects.
        /// </summary>
        public override System.Boolean Activate(System.Boolean initFlag, System.Boolean copyFlag, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Because __init allocates new objects, calling Activate on an element that was
            // already configured resets Identity and Thresholds and re-runs the base __init chain.
            __init(GlobalContext);
            System.Boolean retVal = false;
            return retVal;
        }
        /// <summary>
        /// Always returns true for this element, whatever its state.
        /// </summary>
        public override System.Boolean IsRotated(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The two locals only carry the constant, so the state of the element never affects
            // the result.
            System.Boolean retVal = false;
            System.Boolean vfung_dummy_retVal = false;
            vfung_dummy_retVal = ((System.Boolean)true);
            retVal = vfung_dummy_retVal;
            return retVal;
        }
        /// <summary>
        /// The Get… methods below each return one Thresholds field as it stands, with no range
        /// check. They reflect whatever SetValuesGeneric last wrote there.
        /// </summary>
        public override System.Int16 GetCenterPercent(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The value passes through two locals unchanged. The result is exactly
            // Thresholds.LabelOffset, the field written under id 279462651.
            System.Int16 retVal = 0;
            System.Int16 vfung_dummy_retVal = 0;
            vfung_dummy_retVal = Thresholds.LabelOffset;
            retVal = vfung_dummy_retVal;
            return retVal;
        }
        /// <summary>
        /// Returns Thresholds.UnitOffset, written under id 2469282224, or the LabelData default
        /// after __init if no value has been applied.
        /// </summary>
        public override System.Int16 GetMidPercent(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Int16 retVal = 0;
            System.Int16 vfung_dummy_retVal = 0;
            vfung_dummy_retVal = Thresholds.UnitOffset;
            retVal = vfung_dummy_retVal;
            return retVal;
        }
        /// <summary>
        /// Returns Thresholds.ScaleMovement, written under id 2057794560.
        /// </summary>
        public override System.Int16 GetDefaultWidth(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Int16 retVal = 0;
            System.Int16 vfung_dummy_retVal = 0;
            vfung_dummy_retVal = Thresholds.ScaleMovement;
            retVal = vfung_dummy_retVal;
            return retVal;
        }
        /// <summary>
        /// The Int16 threshold is widened to Int32, so its sign is kept. For example, -40 stays
        /// -40.
        /// </summary>
        public override System.Int32 GetDefaultInt(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Int32 retVal = 0;
            System.Int32 vfung_dummy_retVal = 0;
            // ScaleLength comes from id 1849277259. If that entry was a double such as 2.5, the
            // stored and returned value is 2.
            vfung_dummy_retVal = Thresholds.ScaleLength;
            retVal = vfung_dummy_retVal;
            return retVal;
        }
        /// <summary>
        /// Returns Thresholds.NeedleMovement, written under id 229573994.
        /// </summary>
        public override System.Int16 GetFullPercentage(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Int16 retVal = 0;
            System.Int16 vfung_dummy_retVal = 0;
            vfung_dummy_retVal = Thresholds.NeedleMovement;
            retVal = vfung_dummy_retVal;
            return retVal;
        }
        /// <summary>
        /// Copies the label into a new string, so callers cannot change Identity.mdj through the
        /// returned value.
        /// </summary>
        public override __Generated.__Predefined.__IecString GetEmptyLabel(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __Generated.__Predefined.__IecString retVal = new __Generated.__Predefined.__IecString();
            __Generated.__Predefined.__IecString vfung_dummy_retVal = new __Generated.__Predefined.__IecString();
            // The label comes from the entry under id 4062784938, or from the fresh LabelData
            // created by __init when nothing has been applied since.
            vfung_dummy_retVal.__MOVE(Identity.EmptyLabel);
            retVal.__MOVE(vfung_dummy_retVal);
            return retVal;
        }
        /// <summary>
        /// Has nothing to release for this element.
        /// </summary>
        public override void Deactivate(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            return ;
        }
        /// <summary>
        /// Returns only the low 32 bits of Identity.mds. For example, 0x1_0000_0005 gives 5 and -1
        /// gives 4294967295. The result is therefore never negative. The second mask does not
        /// change the value.
        /// </summary>
        public override System.Int64 GetDefaultChecksum(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Int64 retVal = 0L;
            System.Int64 vfung_dummy_retVal = 0L;
            // The stored value comes from id 3939671795. A string "4294967296" is stored as
            // 4294967296, and the mask turns it into 0 here.
            vfung_dummy_retVal = ((System.Int64)(Identity.DefaultChecksum & 4294967295L));
            retVal = ((System.Int64)(vfung_dummy_retVal & 4294967295L));
            return retVal;
        }
        /// <summary>
        /// Releases nothing and always reports false.
        /// </summary>
        public override System.Boolean ReleaseClientData(System.Boolean copyFlag, ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean retVal = false;
            return retVal;
        }
        /// <summary>
        /// Returns Thresholds.OriginalOffset, written under id 956296584, through the same
        /// two-local pattern as the other getters.
        /// </summary>
        public override System.Int16 GetZeroOffset(ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Int16 retVal = 0;
            System.Int16 vfung_dummy_retVal = 0;
            vfung_dummy_retVal = Thresholds.OriginalOffset;
            retVal = vfung_dummy_retVal;
            return retVal;
        }
    }
}
