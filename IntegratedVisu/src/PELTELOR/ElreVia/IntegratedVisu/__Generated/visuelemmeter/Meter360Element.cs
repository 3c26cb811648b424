/*
 * Implements a full-circle meter element on top of MeterElement6. It owns label, scale, unit and
 * movement settings, applies property values that arrive as a Hashtable keyed by numeric ids, and
 * answers the base class's angle, percentage and checksum queries from those settings or from
 * style defaults. The expected order is construction, then CreateAnimationInstances with the
 * property table so the optional Needle and Animation objects exist, then SetValuesGeneric with
 * the same table. Several getters choose between a custom value and a style default by
 * Movement.Mode, and Activate resets all of this state through __init.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
    using System;
    public  class Meter360Element : MeterElement6, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
        
        
        /// <summary>
        /// Needle carries the live value. SetValuesGeneric writes its Reading under the first id in
        /// the table, and GetMinimumValue reads it back. Neither the constructor nor __init creates
        /// it; only CreateAnimationInstances does. __MOVE shares it between copies instead of
        /// copying it.
        /// </summary>
        public MeterReading Needle = null;
        /// <summary>
        /// Label feeds two getters: EmptyLabel is returned by GetEmptyLabel, and DefaultChecksum is
        /// masked to 32 bits by GetDefaultChecksum. Both are written by SetValuesGeneric under
        /// their own ids.
        /// </summary>
        public LabelData Label = null;
        /// <summary>
        /// Scale is the source for GetStartAngle, GetEndAngle, GetFlagsDefault, IsNeedleHidden and
        /// GetStartChecksum. Its two angles are also folded into ComputeRangeChecksum, so changing
        /// an angle changes both the reported geometry and the checksum.
        /// </summary>
        public ScaleData Scale = null;
        /// <summary>
        /// Unit holds the same six 16-bit settings as Movement.Settings. SetValuesGeneric writes it
        /// under a separate set of ids.
        /// </summary>
        public ScaleSettings Unit = null;
        /// <summary>
        /// Movement combines a Mode selector with a Settings block. The movement getters, such as
        /// GetFullPercentage and GetZeroOffset, read Settings only when Mode equals 1.
        /// </summary>
        public MeterSource Movement = null;
        /// <summary>
        /// Animation holds the four Source flags and the ChangeMask written by SetValuesGeneric.
        /// Like Needle, it is created only by CreateAnimationInstances, and __MOVE shares it rather
        /// than copying it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement Animation = null;

        /// <summary>
        /// ErrorCode and ErrorText change only through SetErrorState and SetErrorText. Neither
        /// __init nor __MOVE touches them, so a deep copy starts with 0 and the initial text, not
        /// with the source's error.
        /// </summary>
        protected long ErrorCode = 0;
        protected string ErrorText = ((string)("???"));

        /// <summary>
        /// The constructor calls Activate, which calls __init. That sets Label, Scale, Unit and
        /// Movement to fresh instances and resets Needle and Animation to null.
        /// </summary>
        public Meter360Element(IGlobalContext __Globals) : 
                base(__Globals) {
            // The cast throws InvalidCastException when the context is any other IGlobalContext
            // implementation, so construction stops before Activate runs.
            __GlobalContext ___Globals = ((__GlobalContext)(__Globals));
                        // Field initializers run before the base constructor, and this call runs
                        // after it. So the null starting values of Label, Scale, Unit and Movement
                        // are already replaced by the time the caller receives the finished
                        // object.
                        this.Activate(false, false, __Globals);
        }
        /// <summary>
        /// Needle and Animation are left null on purpose. They are only created when
        /// CreateAnimationInstances sees their ids.
        /// </summary>
        public override void __init(IGlobalContext __Globals) {
            // Calling base.__init first resets the inherited members before this class's own
            // members are replaced.
            base.__init(__Globals);
            __GlobalContext ___Globals = ((__GlobalContext)(__Globals));
            this.Needle = null;
            // Each call allocates new settings objects. Any reference to the old Label, Scale,
            // Unit or Movement that is held elsewhere stops reflecting this element once __init or
            // Activate has run.
            this.Label = new visuelemmeter.LabelData(__Globals);
            this.Scale = new visuelemmeter.ScaleData(__Globals);
            this.Unit = new visuelemmeter.ScaleSettings(__Globals);
            this.Movement = new visuelemmeter.MeterSource(__Globals);
            this.Animation = null;
                    }
        /// <summary>
        /// The copy is constructed first, and that runs __init and allocates fresh sub-objects.
        /// __MOVE then replaces or overwrites them with the source's state.
        /// </summary>
        public override object __getDeepCopy(IGlobalContext __Globals) {
            __GlobalContext ___Globals = ((__GlobalContext)(__Globals));
            visuelemmeter.Meter360Element __target = new visuelemmeter.Meter360Element(__Globals);
            __target.__MOVE(this, __Globals);
            return __target;
        }
        /// <summary>
        /// Most structured members are deep-copied. Data, Visualisation, Owner, Target, the
        /// ArrowPath fields, Needle and Animation are assigned by reference, so the copy and the
        /// source share those objects.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext __Globals) {
            // The cast throws InvalidCastException for any object that is not a Meter360Element,
            // and it does so before any member of this instance has changed.
            visuelemmeter.Meter360Element __source = ((visuelemmeter.Meter360Element)(obj));
            this.Data = __source.Data;
            this.Visualisation = __source.Visualisation;
            this.Owner = __source.Owner;
            // The source must have all of these members set to a non-null value. A null member
            // makes __getDeepCopy throw before the copy is complete.
            this.Toggle = ((visuelembase.ElementFlags2)(__source.Toggle.__getDeepCopy(__Globals)));
            // ElementKind and the other value-typed members below are copied by plain assignment,
            // which already gives the copy its own value.
            this.ElementKind = __source.ElementKind;
            // BaseRect and the look and colour-scheme objects that follow are deep-copied, so
            // later style edits on the copy stay on the copy.
            this.BaseRect = ((visuelembase.ShapePoint)(__source.BaseRect.__getDeepCopy(__Globals)));
            this.ValueLine = ((visuelembase.FilledColorScheme)(__source.ValueLine.__getDeepCopy(__Globals)));
            this.ScaleTick = ((visuelembase.ElementLook)(__source.ScaleTick.__getDeepCopy(__Globals)));
            this.MajorTickDimension = ((visuelembase.ElementLook)(__source.MajorTickDimension.__getDeepCopy(__Globals)));
            this.MinorTickDimension = ((visuelembase.ElementLook)(__source.MinorTickDimension.__getDeepCopy(__Globals)));
            this.MainArcLine = ((visuelembase.FilledColorScheme)(__source.MainArcLine.__getDeepCopy(__Globals)));
            this.SecondaryArcLine = ((visuelembase.FilledColorScheme)(__source.SecondaryArcLine.__getDeepCopy(__Globals)));
            // The string fields are copied into the existing target instances rather than
            // replaced.
            this.MinLabelText.__MOVE(__source.MinLabelText);
            this.MaxLabelText.__MOVE(__source.MaxLabelText);
            this.ScaleLabelOne = ((visuelembase.ElementTexts)(__source.ScaleLabelOne.__getDeepCopy(__Globals)));
            this.ScaleLabelTwo = ((visuelembase.ElementTexts)(__source.ScaleLabelTwo.__getDeepCopy(__Globals)));
            this.CenterValue = ((float)(__source.CenterValue));
            this.CenterRange = ((float)(__source.CenterRange));
            this.ScaleFactor = ((float)(__source.ScaleFactor));
            // Counts, radii, angles, offsets and flags are plain values, so the copy can change
            // them freely without touching the source.
            this.MajorTickCount = __source.MajorTickCount;
            this.MinorTickCount = __source.MinorTickCount;
            this.MajorTickStep = ((float)(__source.MajorTickStep));
            this.MinorTickStep = ((float)(__source.MinorTickStep));
            this.ValuePerTick = ((float)(__source.ValuePerTick));
            // NeedleCenter and NeedleArm are deep-copied, so the copy's needle geometry is
            // independent of the source's.
            this.NeedleCenter = ((visuelembase.CartesianPoint)(__source.NeedleCenter.__getDeepCopy(__Globals)));
            this.InnerRadius = __source.InnerRadius;
            this.OuterRadius = __source.OuterRadius;
            this.NeedleArm = ((visuelembase.PolarVector)(__source.NeedleArm.__getDeepCopy(__Globals)));
            // Both tick point sets are deep-copied as ArcScaleMeter objects, so recomputing ticks
            // on the copy leaves the source's ticks as they were.
            this.MajorTickPoints = ((ArcScaleMeter)(__source.MajorTickPoints.__getDeepCopy(__Globals)));
            this.MinorTickPoints = ((ArcScaleMeter)(__source.MinorTickPoints.__getDeepCopy(__Globals)));
            this.CurrentAngle = __source.CurrentAngle;
            this.CurrentOffset = __source.CurrentOffset;
            // PaintPath and PaintData are deep-copied, so the copy builds its outline from its own
            // point list and polygon.
            this.PaintPath = ((visuelembase.PointList)(__source.PaintPath.__getDeepCopy(__Globals)));
            this.PaintData = ((visuelembase.PolygonShape)(__source.PaintData.__getDeepCopy(__Globals)));
            this.IsHighPrecision = __source.IsHighPrecision;
            // ClipRect, ScaleArea and CenterArea are all ChildSlots objects, and each is
            // deep-copied on its own. A null one stops the copy in the same way as the other
            // deep-copied members.
            this.ClipRect = ((visuelembase.ChildSlots)(__source.ClipRect.__getDeepCopy(__Globals)));
            this.ValueText.__MOVE(__source.ValueText);
            // Source is deep-copied as a MeterElement7, so the copy's source element is
            // independent of the original's.
            this.Source = ((MeterElement7)(__source.Source.__getDeepCopy(__Globals)));
            this.TextBuilderInstance = ((visuelembase.RealVariable)(__source.TextBuilderInstance.__getDeepCopy(__Globals)));
            this.IsStaticState = __source.IsStaticState;
            this.ClientIndex = __source.ClientIndex;
            this.OffsetY = __source.OffsetY;
            this.OffsetX = __source.OffsetX;
            // The four range rectangles are deep-copied one by one, so each copy keeps its own
            // rectangles.
            this.RangeRectA = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(__source.RangeRectA.__getDeepCopy(__Globals)));
            this.RangeRectB = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(__source.RangeRectB.__getDeepCopy(__Globals)));
            this.RangeRectC = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(__source.RangeRectC.__getDeepCopy(__Globals)));
            this.RangeRectD = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(__source.RangeRectD.__getDeepCopy(__Globals)));
            this.NeedsRepaint = __source.NeedsRepaint;
            this.IsDirty = __source.IsDirty;
            this.WasClipped = __source.WasClipped;
            this.ScaleArea = ((visuelembase.ChildSlots)(__source.ScaleArea.__getDeepCopy(__Globals)));
            this.CenterArea = ((visuelembase.ChildSlots)(__source.CenterArea.__getDeepCopy(__Globals)));
            this.HasChanged = __source.HasChanged;
            this.IsShadowed = __source.IsShadowed;
            this.StyleIndex = __source.StyleIndex;
            this.ScaleUnitText.__MOVE(__source.ScaleUnitText);
            this.ChecksumState = __source.ChecksumState;
            this.AlarmState = __source.AlarmState;
            this.ClientDataIndex = __source.ClientDataIndex;
            this.LastAngleLow = ((float)(__source.LastAngleLow));
            this.CurrentValue = ((float)(__source.CurrentValue));
            this.LastAngleHigh = ((float)(__source.LastAngleHigh));
            this.MarkerValue = ((float)(__source.MarkerValue));
            this.NeedsUpdate = __source.NeedsUpdate;
            this.RangeCount = __source.RangeCount;
            this.ArrowSegmentA = ((visuelembase.ElementLayer2)(__source.ArrowSegmentA.__getDeepCopy(__Globals)));
            this.ArrowPathA = __source.ArrowPathA;
            this.ArrowSegmentB = ((visuelembase.ElementLayer2)(__source.ArrowSegmentB.__getDeepCopy(__Globals)));
            this.ArrowPathB = __source.ArrowPathB;
            this.ArrowSegmentC = ((visuelembase.ElementLayer2)(__source.ArrowSegmentC.__getDeepCopy(__Globals)));
            this.ArrowPathC = __source.ArrowPathC;
            this.Target = __source.Target;
            // The buffer contents are copied into this element's existing buffer, element by
            // element, rather than sharing the array.
            __Predefined.__ArrayCopy.__MOVE(__source.CopyBuffer, this.CopyBuffer, __Globals);
            this.UpdateState = __source.UpdateState;
            // OriginalRect, Range, Layout and Data2 are the inherited members that
            // SetValuesGeneric writes into. Because they are deep-copied here, values applied to
            // the copy later leave the source unchanged.
            this.OriginalRect = ((visuelembase.ShapePoint)(__source.OriginalRect.__getDeepCopy(__Globals)));
            this.Range = ((MeterStyle2)(__source.Range.__getDeepCopy(__Globals)));
            this.Layout = ((MeterElement3)(__source.Layout.__getDeepCopy(__Globals)));
            this.Data2 = ((MeterHolder)(__source.Data2.__getDeepCopy(__Globals)));
            // Needle is shared by reference and may be null. Unlike the members above, a null
            // Needle does not make the copy fail.
            this.Needle = __source.Needle;
            // These four members are deep-copied, so the copy can change its label, scale, unit
            // and movement settings without affecting the source.
            this.Label = ((visuelemmeter.LabelData)(__source.Label.__getDeepCopy(__Globals)));
            this.Scale = ((visuelemmeter.ScaleData)(__source.Scale.__getDeepCopy(__Globals)));
            this.Unit = ((visuelemmeter.ScaleSettings)(__source.Unit.__getDeepCopy(__Globals)));
            this.Movement = ((visuelemmeter.MeterSource)(__source.Movement.__getDeepCopy(__Globals)));
            // Animation is shared by reference and may be null.
            this.Animation = __source.Animation;
        }
        /// <summary>
        /// Applies property values keyed by numeric ids. Each id is handled in its own try block,
        /// so a value that fails to convert or to assign is dropped without affecting the others.
        /// Ids missing from the table leave their property unchanged.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values) {
            // Both locals live outside the outer try so that its catch can report the id and value
            // that were current when the failure happened.
            object obj_value = null;
            object obj = null;
            // The outer catch only sees failures that happen outside the per-id try blocks, such
            // as a null table. It writes the id and value that were current at that point to the
            // console.
            try {
                // Keys are boxed long values. Hashtable matches keys with Equals, and a boxed int
                // never equals a boxed long, so a table filled with int keys of the same numbers
                // matches none of these ids.
                obj_value = 2216112L;
                // Each id below maps to exactly one property, and the ids are tested in a fixed
                // order. The table's own order and any extra keys in it have no effect.
                if (values.ContainsKey(obj_value)) {
                    try {
                        // The entry may be null. Convert.ToSingle returns 0 for null, so a null
                        // entry under this id sets the reading to 0 once Needle exists.
                        obj = values[obj_value];
                        // Needle is null until CreateAnimationInstances has seen this id. Until
                        // then, this assignment throws and the inner catch discards the value, so
                        // CreateAnimationInstances must run before this method.
                        this.Needle.Reading = System.Convert.ToSingle(obj);
                    }
                    catch {
                    }
                }
                obj_value = 4062784938L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        // A non-string value fails the cast and is skipped. A null value reaches
                        // the __IecString constructor unchanged.
                        this.Label.EmptyLabel = new __IecString(((string)(obj)));
                    }
                    catch {
                    }
                }
                // DefaultChecksum is a 64-bit field, but GetDefaultChecksum returns only its low
                // 32 bits, so any wider value written here is reduced on the way out.
                obj_value = 3939671795L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        // Numeric strings are parsed with TryParse. A string that does not parse
                        // takes neither branch, so the old value is kept and nothing is thrown.
                        // Any other type goes through Convert, which may throw into the empty
                        // catch. This pattern is repeated for every integer id below.
                        long uint_res;
                        // For example, the string "42" and a boxed int 42 both set DefaultChecksum
                        // to 42. The string "abc" leaves it unchanged. A null entry is not a
                        // string, so it reaches Convert.ToInt64 and sets the field to 0.
                        if (((obj is string) 
                                    && long.TryParse(((string)(obj)), out uint_res))) {
                            this.Label.DefaultChecksum = uint_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                // Convert.ToInt64 also accepts bool and floating-point values:
                                // true becomes 1, and 2.5 is rounded to even, giving 2. A type
                                // that has no IConvertible support throws, and the value is
                                // skipped.
                                this.Label.DefaultChecksum = System.Convert.ToInt64(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                // Flags is later returned unchanged by GetFlagsDefault.
                obj_value = 1937167831L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        // For short targets the range matters. The string "40000" fails TryParse
                        // and is ignored. A boxed 40000 makes Convert.ToInt16 throw an
                        // OverflowException, which the empty catch swallows. Either way, Flags
                        // keeps its old value.
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            this.Scale.Flags = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Scale.Flags = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                // StartChecksum is stored exactly as given here. Only GetStartChecksum later masks
                // it to the low 32 bits.
                obj_value = 1362193026L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        long uint_res;
                        if (((obj is string) 
                                    && long.TryParse(((string)(obj)), out uint_res))) {
                            this.Scale.StartChecksum = uint_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Scale.StartChecksum = System.Convert.ToInt64(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 3176031255L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // StartAngle is returned unchanged by GetStartAngle. It is also added
                            // into ComputeRangeChecksum, so setting it changes that checksum too.
                            this.Scale.StartAngle = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Scale.StartAngle = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 2457173913L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // EndAngle is returned by GetEndAngle and is added into
                            // ComputeRangeChecksum after StartAngle.
                            this.Scale.EndAngle = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Scale.EndAngle = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 3277628950L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        // Only a boxed bool is taken. Strings such as "true" and numbers such as 1
                        // are ignored without any error.
                        if ((obj is bool)) {
                            // IsNeedleHidden returns this flag directly, with no style fallback.
                            this.Scale.HideNeedle = ((bool)(obj));
                        }
                    }
                    catch {
                    }
                }
                // The Unit fields set from here on are copied into every deep copy. The getters
                // below read the Movement.Custom fields, not these.
                obj_value = 229573994L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // short.TryParse accepts leading and trailing white space and a
                            // leading sign, so the string " -5 " is stored as -5.
                            this.Unit.NeedleMovement = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Unit.NeedleMovement = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 2057794560L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            this.Unit.ScaleMovement = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                // Convert.ToInt16 rounds a boxed double to the nearest even
                                // integer instead of truncating it, so 2.5 becomes 2 and 3.5
                                // becomes 4.
                                this.Unit.ScaleMovement = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 1849277259L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            this.Unit.ScaleLength = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Unit.ScaleLength = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 279462651L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            this.Unit.LabelOffset = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Unit.LabelOffset = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 2469282224L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            this.Unit.UnitOffset = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Unit.UnitOffset = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 956296584L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            this.Unit.OriginalOffset = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Unit.OriginalOffset = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 3277965554L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // Mode is applied independently of the Settings ids that follow.
                            // Settings values can be stored while Mode holds some other value.
                            // They then stay out of the getters until Mode becomes 1.
                            this.Movement.Mode = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Movement.Mode = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                // The Custom fields only take effect in the getters when Movement.Mode equals 1.
                obj_value = 1472280613L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // With Mode 1, GetFullPercentage returns this value.
                            this.Movement.Settings.NeedleMovement = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Movement.Settings.NeedleMovement = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 289743102L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // With Mode 1, GetDefaultWidth returns this value.
                            this.Movement.Settings.ScaleMovement = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Movement.Settings.ScaleMovement = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 3088583634L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // With Mode 1, GetDefaultInt returns this value widened to int, so the
                            // result stays within the short range.
                            this.Movement.Settings.ScaleLength = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Movement.Settings.ScaleLength = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 3330929250L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // With Mode 1, GetCenterPercent returns this value.
                            this.Movement.Settings.LabelOffset = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Movement.Settings.LabelOffset = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 1681731600L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // With Mode 1, GetMidPercent returns this value.
                            this.Movement.Settings.UnitOffset = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Movement.Settings.UnitOffset = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 4135565798L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // With Mode 1, GetZeroOffset returns this value, including negative
                            // offsets.
                            this.Movement.Settings.OriginalOffset = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Movement.Settings.OriginalOffset = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 2880254039L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        if ((obj is bool)) {
                            // Animation is created by CreateAnimationInstances only when one of
                            // its ids is present. Before that, this assignment throws and the
                            // inner catch discards the value.
                            this.Animation.Source.IsEnabled = ((bool)(obj));
                        }
                    }
                    catch {
                    }
                }
                obj_value = 2496894244L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        if ((obj is bool)) {
                            this.Animation.Source.IsFocused = ((bool)(obj));
                        }
                    }
                    catch {
                    }
                }
                obj_value = 2032199554L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        if ((obj is bool)) {
                            this.Animation.Source.IsVisible = ((bool)(obj));
                        }
                    }
                    catch {
                    }
                }
                obj_value = 684573748L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        if ((obj is bool)) {
                            this.Animation.Source.IsLocked = ((bool)(obj));
                        }
                    }
                    catch {
                    }
                }
                obj_value = 1992176533L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        int int_res;
                        if (((obj is string) 
                                    && int.TryParse(((string)(obj)), out int_res))) {
                            // ChangeMask is 32 bits wide, so the string "70000" is accepted here
                            // even though it would be rejected for the short properties. The
                            // string "3000000000" fails int.TryParse and is ignored.
                            this.Animation.ChangeMask = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Animation.ChangeMask = System.Convert.ToInt32(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 3549563837L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // UpdateState belongs to this element itself rather than to a settings
                            // object, and __MOVE copies it by value.
                            this.UpdateState = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.UpdateState = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 1649127785L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // The four OriginalRect fields are written into the ShapePoint
                            // currently held, each under its own id. A table can therefore change
                            // X without changing Y.
                            this.OriginalRect.X = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.OriginalRect.X = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 357335551L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            this.OriginalRect.Y = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.OriginalRect.Y = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 2422045748L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            this.OriginalRect.Extra1 = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.OriginalRect.Extra1 = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 2134141914L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            this.OriginalRect.Extra2 = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.OriginalRect.Extra2 = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 3719097617L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            this.OriginalRect.Extra3 = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.OriginalRect.Extra3 = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 407095135L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // The Range settings are written into the current MeterStyle2 object.
                            // Divisions and StartValue take 16-bit integers, while the bounds and
                            // steps below take floats.
                            this.Range.Divisions = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Range.Divisions = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 339945632L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            this.Range.StartValue = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Range.StartValue = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 1404881523L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        // Convert.ToSingle accepts numeric strings, so these float properties take
                        // both strings and numbers. A string that does not parse throws, and the
                        // empty catch swallows the exception.
                        this.Range.MinValue = System.Convert.ToSingle(obj);
                    }
                    catch {
                    }
                }
                obj_value = 3837067714L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        // MaxValue is written on its own, with no comparison against MinValue.
                        this.Range.MaxValue = System.Convert.ToSingle(obj);
                    }
                    catch {
                    }
                }
                obj_value = 2867424708L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        // Convert.ToSingle parses strings with the current culture, so whether
                        // "1.5" or "1,5" is read as one and a half depends on the machine's
                        // culture settings.
                        this.Range.MajorStep = System.Convert.ToSingle(obj);
                    }
                    catch {
                    }
                }
                obj_value = 440407611L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        this.Range.MinorStep = System.Convert.ToSingle(obj);
                    }
                    catch {
                    }
                }
                obj_value = 2114303691L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            this.Range.BorderWidth = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Range.BorderWidth = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 1527935698L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        long uint_res;
                        if (((obj is string) 
                                    && long.TryParse(((string)(obj)), out uint_res))) {
                            // ColorArgb is stored as a 64-bit value without a mask, so
                            // "4294967295" and "-1" are kept as two different numbers.
                            this.Range.ColorArgb = uint_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Range.ColorArgb = System.Convert.ToInt64(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 3242473866L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        if ((obj is bool)) {
                            this.Range.ShowLabels = ((bool)(obj));
                        }
                    }
                    catch {
                    }
                }
                obj_value = 2969766029L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        if ((obj is bool)) {
                            this.Range.ShowScale = ((bool)(obj));
                        }
                    }
                    catch {
                    }
                }
                obj_value = 3645302305L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        if ((obj is bool)) {
                            this.Range.ShowNeedle = ((bool)(obj));
                        }
                    }
                    catch {
                    }
                }
                obj_value = 904667769L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        if ((obj is bool)) {
                            this.Range.Transparent = ((bool)(obj));
                        }
                    }
                    catch {
                    }
                }
                obj_value = 2431819421L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // Layout.Mode is a separate 16-bit value. It has no effect on the
                            // movement getters, which read Movement.Mode.
                            this.Layout.Mode = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Layout.Mode = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 518627256L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        // A non-string value fails the cast and is dropped. Chars and Text are set
                        // under separate ids, so either can arrive without the other.
                        this.Layout.Label.Chars = __Predefined.__IecString.__toCharArray(((string)(obj)));
                    }
                    catch {
                    }
                }
                obj_value = 2750573338L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        this.Layout.Label.Text = new __IecString(((string)(obj)));
                    }
                    catch {
                    }
                }
                obj_value = 2798229494L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        // FaceName follows the same cast rule as EmptyLabel: only a string or null
                        // gets through.
                        this.Layout.Element.FaceName = new __IecString(((string)(obj)));
                    }
                    catch {
                    }
                }
                obj_value = 942122628L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // This Height belongs to Layout.Element and is separate from the
                            // Layout.Height that is set further down.
                            this.Layout.Element.Height = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Layout.Element.Height = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 3057670479L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        long uint_res;
                        if (((obj is string) 
                                    && long.TryParse(((string)(obj)), out uint_res))) {
                            // Style, Weight and Color are 64-bit targets, so they use the long
                            // parsing path and accept values that the short properties would drop.
                            this.Layout.Element.Style = uint_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Layout.Element.Style = System.Convert.ToInt64(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 4249794590L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        long uint_res;
                        if (((obj is string) 
                                    && long.TryParse(((string)(obj)), out uint_res))) {
                            this.Layout.Element.Weight = uint_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Layout.Element.Weight = System.Convert.ToInt64(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 3675475996L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        long uint_res;
                        if (((obj is string) 
                                    && long.TryParse(((string)(obj)), out uint_res))) {
                            this.Layout.Element.Color = uint_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Layout.Element.Color = System.Convert.ToInt64(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 1500670465L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        // Caption, like Label, has separate Chars and Text ids, and each is
                        // applied only when its own id is present.
                        this.Layout.Caption.Chars = __Predefined.__IecString.__toCharArray(((string)(obj)));
                    }
                    catch {
                    }
                }
                obj_value = 637329562L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        this.Layout.Caption.Text = new __IecString(((string)(obj)));
                    }
                    catch {
                    }
                }
                obj_value = 993465544L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // Layout.Width and Layout.Height are 16-bit values, so any size above
                            // 32767 is dropped and the old size is kept.
                            this.Layout.Width = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Layout.Width = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 743178379L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            this.Layout.Height = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Layout.Height = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
                obj_value = 533464156L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        if ((obj is bool)) {
                            // Data2 is deep-copied by __MOVE, so flags written here after a copy
                            // has been made affect only this element.
                            this.Data2.Data.IsReady = ((bool)(obj));
                        }
                    }
                    catch {
                    }
                }
                obj_value = 2825429020L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        if ((obj is bool)) {
                            // This IsEnabled sits in Data2.Data and is separate from
                            // Animation.Source.IsEnabled above.
                            this.Data2.Data.IsEnabled = ((bool)(obj));
                        }
                    }
                    catch {
                    }
                }
                obj_value = 2317034552L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        // The cast succeeds only for a MeterSegment array, and the same array
                        // instance is stored rather than a copy. Count is set under a separate id
                        // and is not checked against the array's length.
                        this.Data2.Data.Label.Segments = ((visuelemmeter.MeterSegment[])(obj));
                    }
                    catch {
                    }
                }
                obj_value = 179174263L;
                if (values.ContainsKey(obj_value)) {
                    try {
                        obj = values[obj_value];
                        short int_res;
                        if (((obj is string) 
                                    && short.TryParse(((string)(obj)), out int_res))) {
                            // Index is stored as given, without being checked against Segments or
                            // its length.
                            this.Data2.Data.Label.Index = int_res;
                        }
                        else {
                            if ((obj is string) == false) {
                                this.Data2.Data.Label.Index = System.Convert.ToInt16(obj);
                            }
                        }
                    }
                    catch {
                    }
                }
            }
            catch (Exception ex) {
                // With a null table, ContainsKey throws on the first id, so this prints that id
                // with an empty value and nothing is applied. Any failure that reaches here ends
                // the method, and the ids after it are not processed.
                System.Console.WriteLine(((("Invalid assignment: id = " + obj_value) 
                                + (", value = " + obj)) 
                                + ""));
                // The exception is written to the console and is not rethrown, so the caller
                // cannot tell that values were skipped.
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        /// <summary>
        /// Creates Needle and Animation only when their ids appear in the table, and it must run
        /// before SetValuesGeneric. Each of the five Animation ids creates a new DualElement, so
        /// when several are present, only the last one created is kept.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, IGlobalContext __Globals) {
            object obj_value = null;
            try {
                // This is the same id as the Needle.Reading entry in SetValuesGeneric, so the
                // presence of a reading is what creates Needle.
                obj_value = 2216112L;
                if (values.ContainsKey(obj_value)) {
                    //Initialization of instance of type visuelemmeter.MeterReading
                    this.Needle = new visuelemmeter.MeterReading(__Globals);
                }
                // These five ids are the four Animation.Source flags and ChangeMask from
                // SetValuesGeneric. Any one of them is enough to create Animation.
                obj_value = 2880254039L;
                if (values.ContainsKey(obj_value)) {
                    //Initialization of instance of type visuelembase.DualElement
                    this.Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(__Globals);
                }
                obj_value = 2496894244L;
                if (values.ContainsKey(obj_value)) {
                    //Initialization of instance of type visuelembase.DualElement
                    this.Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(__Globals);
                }
                obj_value = 2032199554L;
                if (values.ContainsKey(obj_value)) {
                    //Initialization of instance of type visuelembase.DualElement
                    this.Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(__Globals);
                }
                obj_value = 684573748L;
                if (values.ContainsKey(obj_value)) {
                    //Initialization of instance of type visuelembase.DualElement
                    this.Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(__Globals);
                }
                obj_value = 1992176533L;
                if (values.ContainsKey(obj_value)) {
                    //Initialization of instance of type visuelembase.DualElement
                    this.Animation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(__Globals);
                }
            }
            catch (Exception ex) {
                // A failure, such as a null table, stops the remaining checks. Instances created
                // before the failure are kept, and the exception is not rethrown.
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        /// <summary>
        /// Every branch in this method is empty. The ids checked here are the Movement.Custom ids,
        /// and nothing is created for them.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, IGlobalContext __Globals) {
            object obj_value = null;
            try {
                obj_value = 1472280613L;
                if (values.ContainsKey(obj_value)) {
                }
                obj_value = 289743102L;
                if (values.ContainsKey(obj_value)) {
                }
                obj_value = 3088583634L;
                if (values.ContainsKey(obj_value)) {
                }
                obj_value = 3330929250L;
                if (values.ContainsKey(obj_value)) {
                }
                obj_value = 1681731600L;
                if (values.ContainsKey(obj_value)) {
                }
                obj_value = 4135565798L;
                if (values.ContainsKey(obj_value)) {
                }
            }
            catch (Exception ex) {
                // Since every branch is empty, only a failing ContainsKey, such as one on a null
                // table, can reach this handler.
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        /// <summary>
        /// The code and text are only stored. Nothing in this class reads them.
        /// </summary>
        public void SetErrorState(long dwError) {
            this.ErrorCode = dwError;
        }
        public void SetErrorText(string stError) {
            // The reference is stored as given, so null is accepted and replaces the initial text.
            this.ErrorText = stError;
        }
        /// <summary>
        /// Activating runs __init again, which resets Needle and Animation to null and replaces the
        /// settings objects. The flags are ignored, and the method always returns false.
        /// </summary>
        public override bool Activate(bool dtl, bool baj, IGlobalContext __Globals) {
            // Because __init drops Needle and Animation, an element that is activated after
            // CreateAnimationInstances has run needs both that method and SetValuesGeneric again
            // before its reading and animation values come back.
            __init(__Globals);
            bool result = false;
            return result;
        }
        public override short GetStartAngle(IGlobalContext __Globals) {
            short result = 0;
            short value = 0;
            // StartAngle is returned as stored, with no style default and no Mode check, unlike
            // the movement getters.
            value = this.Scale.StartAngle;
            result = value;
            return result;
        }
        /// <summary>
        /// A full-circle gauge always reports itself as rotated.
        /// </summary>
        public override bool IsRotated(IGlobalContext __Globals) {
            bool result = false;
            bool value;
            value = true;
            result = value;
            return result;
        }
        /// <summary>
        /// No client data is held, so the method always returns false.
        /// </summary>
        public override bool ReleaseClientData(bool baj, IGlobalContext __Globals) {
            bool result = false;
            return result;
        }
        public override short GetEndAngle(IGlobalContext __Globals) {
            short result = 0;
            short value = 0;
            // EndAngle is returned as stored, in the same way as StartAngle.
            value = this.Scale.EndAngle;
            result = value;
            return result;
        }
        public override bool IsScaleEnabled(IGlobalContext __Globals) {
            __GlobalContext ___Globals = ((__GlobalContext)(__Globals));
            bool result = false;
            bool value = false;
            // The scale counts as enabled only when Needle is not the shared null element from the
            // global defaults. Needle stays null until CreateAnimationInstances finds its id, so
            // this compares null against that default element.
            value = (!(((object)(this.Needle)) == ___Globals.Visuelembase.Constants2.NullObject));
            result = value;
            return result;
        }
        public override short GetFullPercentage(IGlobalContext __Globals) {
            __GlobalContext ___Globals = ((__GlobalContext)(__Globals));
            short result = 0;
            short value = 0;
            // A Movement.Mode of exactly 1 selects the element's own custom value. Any other mode,
            // including the 0 left by a fresh MovementData, reads the configured default instead.
            // The same rule applies in each getter below.
            if ((this.Movement.Mode == System.Convert.ToInt16(1))) {
                // For example, with Mode 1 and Settings.NeedleMovement set to 75, the result is
                // 75. With Mode 2, the result is the configured NeedleMovement style value, or 100
                // when none is configured.
                value = this.Movement.Settings.NeedleMovement;
            }
            else {
                // The configured default is read as a 32-bit DINT, with 100 used when the key is
                // absent. DINT_TO_INT narrows it to 16 bits, so a configured value outside the
                // short range will not come back unchanged.
                value = __ConversionFunctions.DINT_TO_INT(___Globals.Visuelembase.Commands.Style.GetDINT(((string)("Element-Meter-Meter360-Common-NeedleMovement")), System.Convert.ToInt32(100), ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), __Globals));
            }
            result = value;
            return result;
        }
        public override short GetDefaultWidth(IGlobalContext __Globals) {
            __GlobalContext ___Globals = ((__GlobalContext)(__Globals));
            short result = 0;
            short value = 0;
            if ((this.Movement.Mode == System.Convert.ToInt16(1))) {
                // With Mode 1 and Settings.ScaleMovement set to 30, the result is 30. With any
                // other mode, the configured style value is used.
                value = this.Movement.Settings.ScaleMovement;
            }
            else {
                // The configured scale movement falls back to 49 when no setting exists. It is
                // narrowed to 16 bits in the same way as the other defaults.
                value = __ConversionFunctions.DINT_TO_INT(___Globals.Visuelembase.Commands.Style.GetDINT(((string)("Element-Meter-Meter360-Common-ScaleMovement")), System.Convert.ToInt32(49), ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), __Globals));
            }
            result = value;
            return result;
        }
        public override short GetCenterPercent(IGlobalContext __Globals) {
            __GlobalContext ___Globals = ((__GlobalContext)(__Globals));
            short result = 0;
            short value = 0;
            if ((this.Movement.Mode == System.Convert.ToInt16(1))) {
                // GetCenterPercent and GetMidPercent share the fallback of 50 but read different
                // style keys, so configuring one does not change the other.
                value = this.Movement.Settings.LabelOffset;
            }
            else {
                // The label offset falls back to 50 when the setting key is missing.
                value = __ConversionFunctions.DINT_TO_INT(___Globals.Visuelembase.Commands.Style.GetDINT(((string)("Element-Meter-Meter360-Common-LabelOffset")), System.Convert.ToInt32(50), ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), __Globals));
            }
            result = value;
            return result;
        }
        public override int GetDefaultInt(IGlobalContext __Globals) {
            __GlobalContext ___Globals = ((__GlobalContext)(__Globals));
            int result = 0;
            int value = 0;
            if ((this.Movement.Mode == System.Convert.ToInt16(1))) {
                value = this.Movement.Settings.ScaleLength;
            }
            else {
                // The method returns an int, but both sources are 16 bits wide: the custom
                // ScaleLength is a short, and the configured default is narrowed by DINT_TO_INT.
                // So the result always fits in a short. The fallback is 50.
                value = __ConversionFunctions.DINT_TO_INT(___Globals.Visuelembase.Commands.Style.GetDINT(((string)("Element-Meter-Meter360-Common-ScaleLength")), System.Convert.ToInt32(50), ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), __Globals));
            }
            result = value;
            return result;
        }
        public override long GetDefaultChecksum(IGlobalContext __Globals) {
            long result = 0;
            long value = ((long)(0));
            // The stored checksum is masked to its low 32 bits, so a value parsed from a negative
            // or wider string becomes an unsigned 32-bit pattern. For example, -1 becomes
            // 4294967295 and 4294967296 becomes 0.
            value = ((long)((this.Label.DefaultChecksum 
                        & System.Convert.ToInt64(4294967295))));
            // This second mask repeats the first. The result always lies in the range 0 to
            // 4294967295.
            result = ((long)((value & System.Convert.ToInt64(4294967295))));
            return result;
        }
        public override float GetMinimumValue(IGlobalContext __Globals) {
            float result = ((float)(0));
            // This returns the needle's live reading. It reads through Needle, so it requires
            // CreateAnimationInstances to have created Needle first. While Needle is null, this
            // throws a NullReferenceException.
            result = ((float)(this.Needle.Reading));
            return result;
        }
        public override short GetMidPercent(IGlobalContext __Globals) {
            __GlobalContext ___Globals = ((__GlobalContext)(__Globals));
            short result = 0;
            short value = 0;
            if ((this.Movement.Mode == System.Convert.ToInt16(1))) {
                value = this.Movement.Settings.UnitOffset;
            }
            else {
                // The unit offset falls back to 50 when the setting key is missing.
                value = __ConversionFunctions.DINT_TO_INT(___Globals.Visuelembase.Commands.Style.GetDINT(((string)("Element-Meter-Meter360-Common-UnitOffset")), System.Convert.ToInt32(50), ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), __Globals));
            }
            result = value;
            return result;
        }
        public override __IecString GetEmptyLabel(IGlobalContext __Globals) {
            // Both temporaries start empty, and the two __MOVE calls fill them in order. The
            // result holds the characters that Label.EmptyLabel had at the time of the call, and
            // later changes to EmptyLabel do not reach it.
            __IecString __result = new __IecString();
            __IecString temp = new __IecString();
            // The empty label is copied through a temporary string, so the caller gets its own
            // string and does not share Label.EmptyLabel.
            temp.__MOVE(this.Label.EmptyLabel);
            __result.__MOVE(temp);
            return __result;
        }
        public override long ComputeRangeChecksum(IGlobalContext __Globals) {
            __GlobalContext ___Globals = ((__GlobalContext)(__Globals));
            long result = 0;
            long value = ((long)(0));
            // The base checksum is the starting value. The start and end angles are folded in on
            // top of it, in that order, and each step is masked to 32 bits. Swapping the two calls
            // or changing the mask may give a different checksum, so unchanged settings would then
            // look changed.
            value = ((long)(System.Convert.ToInt64(((long)(base.ComputeRangeChecksum(__Globals))))));
            // INT_TO_UDINT converts the signed 16-bit angle to an unsigned 32-bit value before it
            // is added to the checksum.
            value = ((long)(___Globals.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.INT_TO_UDINT(this.Scale.StartAngle), ((long)((value & System.Convert.ToInt64(4294967295)))), __Globals)));
            value = ((long)(___Globals.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.INT_TO_UDINT(this.Scale.EndAngle), ((long)((value & System.Convert.ToInt64(4294967295)))), __Globals)));
            // The final mask keeps the returned checksum in the unsigned 32-bit range that the
            // callers expect.
            result = ((long)((value & System.Convert.ToInt64(4294967295))));
            return result;
        }
        /// <summary>
        /// Deactivate does nothing, so Needle, Animation and the settings keep their values until
        /// Activate or __init runs.
        /// </summary>
        public override void Deactivate(IGlobalContext __Globals) {
        }
        public override long GetStartChecksum(IGlobalContext __Globals) {
            long result = 0;
            long value = ((long)(0));
            // The stored start checksum is treated the same way as the default checksum. Only its
            // low 32 bits are kept, so -1 is returned as 4294967295.
            value = ((long)((this.Scale.StartChecksum 
                        & System.Convert.ToInt64(4294967295))));
            result = ((long)((value & System.Convert.ToInt64(4294967295))));
            return result;
        }
        public override short GetFlagsDefault(IGlobalContext __Globals) {
            short result = 0;
            short value = 0;
            // Flags is returned as stored, without a style fallback, so the result is whatever
            // SetValuesGeneric last wrote.
            value = this.Scale.Flags;
            result = value;
            return result;
        }
        public override bool IsNeedleHidden(IGlobalContext __Globals) {
            bool result = false;
            bool value = false;
            // Only Scale.HideNeedle is read. Range.ShowNeedle, which SetValuesGeneric also writes,
            // plays no part in this result.
            value = this.Scale.HideNeedle;
            result = value;
            return result;
        }
        public override short GetZeroOffset(IGlobalContext __Globals) {
            __GlobalContext ___Globals = ((__GlobalContext)(__Globals));
            short result = 0;
            short value = 0;
            if ((this.Movement.Mode == System.Convert.ToInt16(1))) {
                // With Mode 1, a custom OriginalOffset of -10 is returned as -10. With any other
                // mode, the configured style value is used.
                value = this.Movement.Settings.OriginalOffset;
            }
            else {
                // The original offset falls back to 0, so the zero offset is 0 unless it is
                // configured or set as a custom value.
                value = __ConversionFunctions.DINT_TO_INT(___Globals.Visuelembase.Commands.Style.GetDINT(((string)("Element-Meter-Meter360-Common-OriginalOffset")), System.Convert.ToInt32(0), ((PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)(null)), __Globals));
            }
            result = value;
            return result;
        }
    }
}
