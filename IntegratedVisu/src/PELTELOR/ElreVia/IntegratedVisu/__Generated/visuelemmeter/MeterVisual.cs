/*
 * Implements a meter visual element that adds four component objects (Pointer, Config2,
 * ScaleSettings, Source2) to its MeterElement5 base and answers the base's angle, offset, flag and
 * checksum queries from them. Construction runs Activate, which calls __init; __init allocates
 * Config2, ScaleSettings and Source2 but leaves Pointer null. Property updates arrive as a
 * Hashtable keyed by boxed long ids. CreateAnimationInstances must run on a table before
 * SetValuesGeneric, or writes into Pointer and State.NeedleAnimation are silently dropped. Most
 * offset getters return Source2.Settings values when Source2.Mode is 1 and a style-table lookup
 * through globals.Visuelembase.Commands.Style.GetDINT otherwise.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	/// <summary>
	/// Beyond the base-class overrides, the members that work on generic data are SetValuesGeneric,
	/// CreateAnimationInstances, CreateMultipleUsageInstances, SetErrorState and SetErrorText;
	/// which of them the three implemented interfaces require is declared outside this class.
	/// </summary>
	public class MeterVisual : MeterElement5, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
	{
		/// <summary>
		/// Null after __init and replaced only by CreateAnimationInstances when the table holds its
		/// id. GetMinimumValue reads Pointer.Reading, and IsScaleEnabled compares the reference
		/// with globals.Visuelembase.Constants2.NullObject. __MOVE assigns the reference directly,
		/// so a copy and its source share one MeterReading until either side recreates it.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterReading Pointer;
		/// <summary>
		/// Holds Flags, StartChecksum, StartAngle, EndAngle and HideNeedle. GetFlagsDefault,
		/// GetStartChecksum, GetStartAngle, GetEndAngle and IsNeedleHidden return these values, and
		/// the two angles also feed ComputeRangeChecksum.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.ScaleData Config2;
		/// <summary>
		/// Allocated in __init and filled by SetValuesGeneric through six short fields:
		/// NeedleMovement, ScaleMovement, ScaleLength, LabelOffset, UnitOffset and OriginalOffset.
		/// __MOVE replaces it with the source's __getDeepCopy result.
		/// </summary>
		public ScaleSettings ScaleSettings;
		/// <summary>
		/// Mode selects the data source for GetFullPercentage, GetDefaultWidth, GetCenterPercent,
		/// GetDefaultInt, GetMidPercent and GetZeroOffset. Only the exact value 1 makes them read
		/// Settings; 0, 2, -1 and every other value take the style-table path.
		/// </summary>
		public MeterSource Source2;
        /// <summary>
        /// Written only by SetErrorState, together with ErrorText by SetErrorText. __MOVE does not
        /// copy either field, so a copy made by __getDeepCopy starts again at 0 and "???".
        /// </summary>
        protected long ErrorCode = 0L;
        protected string ErrorText = "???";
        
        

		/// <summary>
		/// The base constructor runs first, then Activate(false, false, ...), which runs __init.
		/// The component fields are therefore allocated by the time the constructor returns.
		/// Activate's boolean result is discarded.
		/// </summary>
		public MeterVisual(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base (GlobalContext)
		{
                            Activate(false, false, GlobalContext);
		}

        /// <summary>
        /// Calls base.__init first so the inherited state exists before this class sets its own
        /// fields. Each call replaces Config2, ScaleSettings and Source2 with new objects and
        /// resets Pointer. Any values written into them earlier are lost.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            base.__init(GlobalContext);
        
            // Pointer stays null until CreateAnimationInstances sees its id. Until then a
            // SetValuesGeneric write to Pointer.Reading throws inside its own try and is ignored,
            // and GetMinimumValue throws NullReferenceException.
            Pointer = null;
            Config2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.ScaleData(GlobalContext);
            ScaleSettings = new ScaleSettings(GlobalContext);
            Source2 = new MeterSource(GlobalContext);
		}

		/// <summary>
		/// Builds the copy in two steps. The constructor gives the new instance freshly initialised
		/// components, and __MOVE then overwrites every field from this instance. The cast to
		/// __GlobalContext throws InvalidCastException for any other IGlobalContext implementation,
		/// even though the cast result is not used afterwards.
		/// </summary>
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            __GlobalContext globals = (__GlobalContext) GlobalContext;
            MeterVisual copy = new MeterVisual(GlobalContext);

            // Called on the copy with this as the source, so data flows from this instance into
            // the new one.
            copy.__MOVE(this, GlobalContext); 

			return copy;
		}

		/// <summary>
		/// Copies every field of obj into this instance. obj must be a MeterVisual; otherwise the
		/// cast throws InvalidCastException, and a null obj fails at the first member access.
		/// Nested objects with a __getDeepCopy are replaced by that method's result and cast back
		/// from object. Text fields use their own __MOVE into this instance's existing object.
		/// CopyBuffer goes through __ArrayCopy.__MOVE. The remaining fields, including Data,
		/// Visualisation, Owner, Child, Pointer, Target and the ArrowPath fields, are plain
		/// assignments.
		/// </summary>
		public override void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			MeterVisual _this = (MeterVisual) obj;
            // Data, Visualisation and Owner are assigned as they stand, not through __getDeepCopy.
            Data = _this.Data;
            Visualisation = _this.Visualisation;
            Owner = _this.Owner;
            // Each __getDeepCopy returns object, so the cast to the field's declared type is
            // needed; a result of another type throws InvalidCastException.
            Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)_this.Toggle.__getDeepCopy(GlobalContext);
            ElementKind = _this.ElementKind;
            BaseRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)_this.BaseRect.__getDeepCopy(GlobalContext);
            ValueLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)_this.ValueLine.__getDeepCopy(GlobalContext);
            ScaleTick = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)_this.ScaleTick.__getDeepCopy(GlobalContext);
            MajorTickDimension = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)_this.MajorTickDimension.__getDeepCopy(GlobalContext);
            MinorTickDimension = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)_this.MinorTickDimension.__getDeepCopy(GlobalContext);
            MainArcLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)_this.MainArcLine.__getDeepCopy(GlobalContext);
            SecondaryArcLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)_this.SecondaryArcLine.__getDeepCopy(GlobalContext);
            // Unlike the deep-copied fields, the label texts keep this instance's own text object
            // and copy content into it through the single-argument __MOVE, which takes no
            // GlobalContext.
            MinLabelText.__MOVE(_this.MinLabelText);
            MaxLabelText.__MOVE(_this.MaxLabelText);
            ScaleLabelOne = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)_this.ScaleLabelOne.__getDeepCopy(GlobalContext);
            ScaleLabelTwo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)_this.ScaleLabelTwo.__getDeepCopy(GlobalContext);
            // Scalar values such as CenterValue, the tick counts and the radii are copied by plain
            // assignment.
            CenterValue = (System.Single) _this.CenterValue;
            CenterRange = (System.Single) _this.CenterRange;
            ScaleFactor = (System.Single) _this.ScaleFactor;
            MajorTickCount = _this.MajorTickCount;
            MinorTickCount = _this.MinorTickCount;
            MajorTickStep = (System.Single) _this.MajorTickStep;
            MinorTickStep = (System.Single) _this.MinorTickStep;
            ValuePerTick = (System.Single) _this.ValuePerTick;
            NeedleCenter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CartesianPoint)_this.NeedleCenter.__getDeepCopy(GlobalContext);
            InnerRadius = _this.InnerRadius;
            OuterRadius = _this.OuterRadius;
            NeedleArm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolarVector)_this.NeedleArm.__getDeepCopy(GlobalContext);
            MajorTickPoints = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.ArcScaleMeter)_this.MajorTickPoints.__getDeepCopy(GlobalContext);
            MinorTickPoints = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.ArcScaleMeter)_this.MinorTickPoints.__getDeepCopy(GlobalContext);
            CurrentAngle = _this.CurrentAngle;
            CurrentOffset = _this.CurrentOffset;
            PaintPath = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)_this.PaintPath.__getDeepCopy(GlobalContext);
            PaintData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape)_this.PaintData.__getDeepCopy(GlobalContext);
            IsHighPrecision = _this.IsHighPrecision;
            ClipRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)_this.ClipRect.__getDeepCopy(GlobalContext);
            ValueText.__MOVE(_this.ValueText);
            // The inherited Source is copied here. The class's own Source2 is copied separately at
            // the end.
            Source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterElement7)_this.Source.__getDeepCopy(GlobalContext);
            TextBuilderInstance = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable)_this.TextBuilderInstance.__getDeepCopy(GlobalContext);
            IsStaticState = _this.IsStaticState;
            ClientIndex = _this.ClientIndex;
            OffsetY = _this.OffsetY;
            OffsetX = _this.OffsetX;
            RangeRectA = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)_this.RangeRectA.__getDeepCopy(GlobalContext);
            RangeRectB = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)_this.RangeRectB.__getDeepCopy(GlobalContext);
            RangeRectC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)_this.RangeRectC.__getDeepCopy(GlobalContext);
            RangeRectD = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)_this.RangeRectD.__getDeepCopy(GlobalContext);
            NeedsRepaint = _this.NeedsRepaint;
            IsDirty = _this.IsDirty;
            WasClipped = _this.WasClipped;
            ScaleArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)_this.ScaleArea.__getDeepCopy(GlobalContext);
            CenterArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)_this.CenterArea.__getDeepCopy(GlobalContext);
            HasChanged = _this.HasChanged;
            IsShadowed = _this.IsShadowed;
            StyleIndex = _this.StyleIndex;
            // ScaleUnitText uses the same in-place __MOVE as the other text fields.
            ScaleUnitText.__MOVE(_this.ScaleUnitText);
            ChecksumState = _this.ChecksumState;
            AlarmState = _this.AlarmState;
            ClientDataIndex = _this.ClientDataIndex;
            LastAngleLow = (System.Single) _this.LastAngleLow;
            CurrentValue = (System.Single) _this.CurrentValue;
            LastAngleHigh = (System.Single) _this.LastAngleHigh;
            MarkerValue = (System.Single) _this.MarkerValue;
            NeedsUpdate = _this.NeedsUpdate;
            RangeCount = _this.RangeCount;
            ArrowSegmentA = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)_this.ArrowSegmentA.__getDeepCopy(GlobalContext);
            // The ArrowPath fields are assigned directly, while their matching ArrowSegment fields
            // go through __getDeepCopy.
            ArrowPathA = _this.ArrowPathA;
            ArrowSegmentB = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)_this.ArrowSegmentB.__getDeepCopy(GlobalContext);
            ArrowPathB = _this.ArrowPathB;
            ArrowSegmentC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)_this.ArrowSegmentC.__getDeepCopy(GlobalContext);
            ArrowPathC = _this.ArrowPathC;
            Target = _this.Target;
            // Passes the source buffer first and this instance's CopyBuffer second, the reverse of
            // how the other fields are written.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(_this.CopyBuffer, CopyBuffer, GlobalContext);
            UpdateState = _this.UpdateState;
            OriginalRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)_this.OriginalRect.__getDeepCopy(GlobalContext);
            Range = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterStyle2)_this.Range.__getDeepCopy(GlobalContext);
            Layout = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterElement3)_this.Layout.__getDeepCopy(GlobalContext);
            Data2 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterHolder)_this.Data2.__getDeepCopy(GlobalContext);
            Config = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.TextElement)_this.Config.__getDeepCopy(GlobalContext);
            State = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterDataHolder)_this.State.__getDeepCopy(GlobalContext);
            // Child and Pointer are assigned as references. CreateAnimationInstances on either
            // instance later replaces only that instance's field.
            Child = _this.Child;
            Pointer = _this.Pointer;
            // The three components declared in this class come last. They replace the objects that
            // __init allocated in the copy's constructor.
            Config2 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.ScaleData)_this.Config2.__getDeepCopy(GlobalContext);
            ScaleSettings = (ScaleSettings)_this.ScaleSettings.__getDeepCopy(GlobalContext);
            Source2 = (MeterSource)_this.Source2.__getDeepCopy(GlobalContext);
		}

        /// <summary>
        /// Applies a table of id to value pairs onto nested fields. Each key is tested with
        /// ContainsKey and converted to its field's type inside its own try/catch, so a bad entry
        /// is skipped and the others still apply. Absent ids leave their fields unchanged. Keys
        /// must be boxed long values: a boxed int 2216112 does not equal a boxed long 2216112 in a
        /// Hashtable, so it would not match. The outer catch only runs for failures outside the
        /// inner blocks, such as a null table throwing on ContainsKey.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values)
        {
            System.Object id = null, value = null;
            try
            {
                id = 2216112L;
                // Convert.ToSingle accepts numbers and numeric strings; strings are parsed with
                // the current culture, and null gives 0. The write needs Pointer to exist, so this
                // id must first pass through CreateAnimationInstances.
                if (values.ContainsKey(id)) { try { value = values[id]; Pointer.Reading = (System.Single)System.Convert.ToSingle(value); } catch { } }
                id = 1937167831L;
                if (values.ContainsKey(id))
                {
                    // Pattern shared by every short, int and long field below. A string is parsed
                    // with TryParse, and a failed parse ("abc") leaves the field unchanged without
                    // an exception. Any other value, null included, goes through Convert, where
                    // null gives 0, 3.5 rounds to 4, 2.5 rounds to 2, and 40000 for a short throws
                    // OverflowException, which is caught so the field keeps its value.
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) Config2.Flags = temp; else if(!(value is string)) Config2.Flags = System.Convert.ToInt16(value); } catch { }
                }
                id = 1362193026L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; long temp; if (value is string && System.Int64.TryParse((string)value, out temp)) Config2.StartChecksum = temp; else if(!(value is string)) Config2.StartChecksum = System.Convert.ToInt64(value); } catch { }
                }
                id = 3176031255L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) Config2.StartAngle = temp; else if(!(value is string)) Config2.StartAngle = System.Convert.ToInt16(value); } catch { }
                }
                id = 2457173913L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) Config2.EndAngle = temp; else if(!(value is string)) Config2.EndAngle = System.Convert.ToInt16(value); } catch { }
                }
                id = 3277628950L;
                // Boolean fields accept only an actual bool. The string "true" or the integer 1 is
                // ignored without an error.
                if (values.ContainsKey(id)) { try { value = values[id]; if (value is bool) Config2.HideNeedle = (System.Boolean) value; } catch { } }
                id = 229573994L;
                if (values.ContainsKey(id))
                {
                    // The six ScaleSettings ids fill the top-level ScaleSettings object. The six
                    // ids further down write the same-named fields of Source2.Settings, which is
                    // what the getters read when Source2.Mode is 1.
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) ScaleSettings.NeedleMovement = temp; else if(!(value is string)) ScaleSettings.NeedleMovement = System.Convert.ToInt16(value); } catch { }
                }
                id = 2057794560L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) ScaleSettings.ScaleMovement = temp; else if(!(value is string)) ScaleSettings.ScaleMovement = System.Convert.ToInt16(value); } catch { }
                }
                id = 1849277259L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) ScaleSettings.ScaleLength = temp; else if(!(value is string)) ScaleSettings.ScaleLength = System.Convert.ToInt16(value); } catch { }
                }
                id = 279462651L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) ScaleSettings.LabelOffset = temp; else if(!(value is string)) ScaleSettings.LabelOffset = System.Convert.ToInt16(value); } catch { }
                }
                id = 2469282224L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) ScaleSettings.UnitOffset = temp; else if(!(value is string)) ScaleSettings.UnitOffset = System.Convert.ToInt16(value); } catch { }
                }
                id = 956296584L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) ScaleSettings.OriginalOffset = temp; else if(!(value is string)) ScaleSettings.OriginalOffset = System.Convert.ToInt16(value); } catch { }
                }
                id = 3277965554L;
                if (values.ContainsKey(id))
                {
                    // Source2.Mode picks between Settings and style lookups in the getters. It can
                    // be set from a numeric string such as "1" as well as from a number.
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) Source2.Mode = temp; else if(!(value is string)) Source2.Mode = System.Convert.ToInt16(value); } catch { }
                }
                id = 1472280613L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) Source2.Settings.NeedleMovement = temp; else if(!(value is string)) Source2.Settings.NeedleMovement = System.Convert.ToInt16(value); } catch { }
                }
                id = 289743102L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) Source2.Settings.ScaleMovement = temp; else if(!(value is string)) Source2.Settings.ScaleMovement = System.Convert.ToInt16(value); } catch { }
                }
                id = 3088583634L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) Source2.Settings.ScaleLength = temp; else if(!(value is string)) Source2.Settings.ScaleLength = System.Convert.ToInt16(value); } catch { }
                }
                id = 3330929250L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) Source2.Settings.LabelOffset = temp; else if(!(value is string)) Source2.Settings.LabelOffset = System.Convert.ToInt16(value); } catch { }
                }
                id = 1681731600L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) Source2.Settings.UnitOffset = temp; else if(!(value is string)) Source2.Settings.UnitOffset = System.Convert.ToInt16(value); } catch { }
                }
                id = 4135565798L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) Source2.Settings.OriginalOffset = temp; else if(!(value is string)) Source2.Settings.OriginalOffset = System.Convert.ToInt16(value); } catch { }
                }
                id = 4062784938L;
                if (values.ContainsKey(id))
                {
                    // Text ids cast the value to string, so a non-string value throws
                    // InvalidCastException, which is caught and leaves the caption unchanged.
                    try { value = values[id]; Config.Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value); } catch { }
                }
                id = 3451962224L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; Config.Brush.Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value); } catch { }
                }
                id = 2662675643L;
                if (values.ContainsKey(id))
                {
                    // Colour values use the long conversion, so values above the short and int
                    // ranges are accepted.
                    try { value = values[id]; System.Int64 temp; if (value is string && System.Int64.TryParse((string)value, out temp))  Config.Brush.Color = temp; else if(!(value is string)) Config.Brush.Color = System.Convert.ToInt64(value); } catch { }
                }
                id = 381541060L;
                if (values.ContainsKey(id)) { try { value = values[id]; if (value is bool) Config.IsVisible = (System.Boolean) value; } catch { } }
                id = 641183792L;
                if (values.ContainsKey(id))
                {
                    // Like Pointer, State.NeedleAnimation receives a new MeterReading in
                    // CreateAnimationInstances when this id is present. Running that method after
                    // this one would discard the reading written here.
                    try { value = values[id]; State.NeedleAnimation.Reading = (System.Single)System.Convert.ToSingle(value); } catch { }
                }
                id = 167892138L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp))   State.Flags = temp; else if(!(value is string)) State.Flags = System.Convert.ToInt16(value); } catch { }
                }
                id = 3663873062L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; System.Int64 temp; if (value is string && System.Int64.TryParse((string)value, out temp))   State.Checksum = temp; else if(!(value is string)) State.Checksum = System.Convert.ToInt64(value); } catch { }
                }
                id = 1960352849L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp))   State.Mode = temp; else if(!(value is string)) State.Mode = System.Convert.ToInt16(value); } catch { }
                }
                id = 2880254039L;
                // The four Child.Source flags and Child.ChangeMask write into the Child that
                // CreateAnimationInstances creates for these ids.
                if (values.ContainsKey(id)) { try { value = values[id]; if (value is bool) Child.Source.IsEnabled = (System.Boolean) value; } catch { } }
                id = 2496894244L;
                if (values.ContainsKey(id)) { try { value = values[id]; if (value is bool) Child.Source.IsFocused = (System.Boolean) value; } catch { } }
                id = 2032199554L;
                if (values.ContainsKey(id)) { try { value = values[id]; if (value is bool) Child.Source.IsVisible = (System.Boolean) value; } catch { } }
                id = 684573748L;
                if (values.ContainsKey(id)) { try { value = values[id]; if (value is bool) Child.Source.IsLocked = (System.Boolean) value; } catch { } }
                id = 1992176533L;
                if (values.ContainsKey(id))
                {
                    // ChangeMask is the only field in this method converted as a 32-bit int.
                    try { value = values[id]; System.Int32 temp; if (value is string && System.Int32.TryParse((string)value, out temp))   Child.ChangeMask = temp; else if(!(value is string)) Child.ChangeMask = System.Convert.ToInt32(value); } catch { }
                }
                id = 3549563837L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp)) UpdateState = temp; else if(!(value is string)) UpdateState = System.Convert.ToInt16(value); } catch { }
                }
                id = 1649127785L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp))   OriginalRect.X = temp; else if(!(value is string)) OriginalRect.X = System.Convert.ToInt16(value); } catch { }
                }
                id = 357335551L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp))   OriginalRect.Y = temp; else if(!(value is string)) OriginalRect.Y = System.Convert.ToInt16(value); } catch { }
                }
                id = 2422045748L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp))   OriginalRect.Extra1 = temp; else if(!(value is string)) OriginalRect.Extra1 = System.Convert.ToInt16(value); } catch { }
                }
                id = 2134141914L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp))   OriginalRect.Extra2 = temp; else if(!(value is string)) OriginalRect.Extra2 = System.Convert.ToInt16(value); } catch { }
                }
                id = 3719097617L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp))   OriginalRect.Extra3 = temp; else if(!(value is string)) OriginalRect.Extra3 = System.Convert.ToInt16(value); } catch { }
                }
                id = 407095135L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp))   Range.Divisions = temp; else if(!(value is string)) Range.Divisions = System.Convert.ToInt16(value); } catch { }
                }
                id = 339945632L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp))   Range.StartValue = temp; else if(!(value is string)) Range.StartValue = System.Convert.ToInt16(value); } catch { }
                }
                id = 1404881523L;
                if (values.ContainsKey(id)) { try { value = values[id]; Range.MinValue = (System.Single)System.Convert.ToSingle(value); } catch { } }
                id = 3837067714L;
                if (values.ContainsKey(id)) { try { value = values[id]; Range.MaxValue = (System.Single)System.Convert.ToSingle(value); } catch { } }
                id = 2867424708L;
                if (values.ContainsKey(id)) { try { value = values[id]; Range.MajorStep = (System.Single)System.Convert.ToSingle(value); } catch { } }
                id = 440407611L;
                if (values.ContainsKey(id)) { try { value = values[id]; Range.MinorStep = (System.Single)System.Convert.ToSingle(value); } catch { } }
                id = 2114303691L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp))   Range.BorderWidth = temp; else if(!(value is string)) Range.BorderWidth = System.Convert.ToInt16(value); } catch { }
                }
                id = 1527935698L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; System.Int64 temp; if (value is string && System.Int64.TryParse((string)value, out temp))   Range.ColorArgb = temp; else if(!(value is string)) Range.ColorArgb = System.Convert.ToInt64(value); } catch { }
                }
                id = 3242473866L;
                if (values.ContainsKey(id)) { try { value = values[id]; if (value is bool) Range.ShowLabels = (System.Boolean) value; } catch { } }
                id = 2969766029L;
                if (values.ContainsKey(id)) { try { value = values[id]; if (value is bool) Range.ShowScale = (System.Boolean) value; } catch { } }
                id = 3645302305L;
                if (values.ContainsKey(id)) { try { value = values[id]; if (value is bool) Range.ShowNeedle = (System.Boolean) value; } catch { } }
                id = 904667769L;
                if (values.ContainsKey(id)) { try { value = values[id]; if (value is bool) Range.Transparent = (System.Boolean) value; } catch { } }
                id = 2431819421L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp))   Layout.Mode = temp; else if(!(value is string)) Layout.Mode = System.Convert.ToInt16(value); } catch { }
                }
                id = 518627256L;
                if (values.ContainsKey(id))
                {
                    // Label.Chars and Label.Text have separate ids. When both are present, Chars
                    // is written first and Text second.
                    try { value = values[id]; Layout.Label.Chars = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)value); } catch { }
                }
                id = 2750573338L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; Layout.Label.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value); } catch { }
                }
                id = 2798229494L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; Layout.Element.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value); } catch { }
                }
                id = 942122628L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp))  Layout.Element.Height = temp; else if(!(value is string)) Layout.Element.Height = System.Convert.ToInt16(value); } catch { }
                }
                id = 3057670479L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; System.Int64 temp; if (value is string && System.Int64.TryParse((string)value, out temp))  Layout.Element.Style = temp; else if(!(value is string)) Layout.Element.Style = System.Convert.ToInt64(value); } catch { }
                }
                id = 4249794590L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; System.Int64 temp; if (value is string && System.Int64.TryParse((string)value, out temp))  Layout.Element.Weight = temp; else if(!(value is string)) Layout.Element.Weight = System.Convert.ToInt64(value); } catch { }
                }
                id = 3675475996L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; System.Int64 temp; if (value is string && System.Int64.TryParse((string)value, out temp))  Layout.Element.Color = temp; else if(!(value is string)) Layout.Element.Color = System.Convert.ToInt64(value); } catch { }
                }
                id = 1500670465L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; Layout.Caption.Chars = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)value); } catch { }
                }
                id = 637329562L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; Layout.Caption.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value); } catch { }
                }
                id = 993465544L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp))   Layout.Width = temp; else if(!(value is string)) Layout.Width = System.Convert.ToInt16(value); } catch { }
                }
                id = 743178379L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp))   Layout.Height = temp; else if(!(value is string)) Layout.Height = System.Convert.ToInt16(value); } catch { }
                }
                id = 533464156L;
                if (values.ContainsKey(id)) { try { value = values[id]; if (value is bool) Data2.Data.IsReady = (System.Boolean) value; } catch { } }
                id = 2825429020L;
                if (values.ContainsKey(id)) { try { value = values[id]; if (value is bool) Data2.Data.IsEnabled = (System.Boolean) value; } catch { } }
                id = 2317034552L;
                // The value must already be an array whose runtime type casts to MeterSegment[].
                // The cast stores that same array, so later changes made through the caller's
                // reference are visible here.
                if (values.ContainsKey(id)) { try { value = values[id]; Data2.Data.Label.Segments = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterSegment[])value; } catch { } }
                id = 179174263L;
                if (values.ContainsKey(id))
                {
                    try { value = values[id]; short temp; if (value is string && System.Int16.TryParse((string)value, out temp))   Data2.Data.Label.Index = temp; else if(!(value is string)) Data2.Data.Label.Index = System.Convert.ToInt16(value); } catch { }
                }
            }
            catch (System.Exception e)
            {
                // Logs the last id tried and its value, which may still hold the previous entry's
                // value if the failure happened before a new one was read.
                System.Console.WriteLine("Invalid assignment: id = " + id + ", value = " + value);
                System.Console.WriteLine(e.StackTrace);
            }
        }
        
        /// <summary>
        /// Allocates the objects that SetValuesGeneric needs for some ids, based only on whether
        /// each id is present in the table; the values themselves are not read. Call it with the
        /// same table before SetValuesGeneric, since calling it afterwards replaces objects that
        /// already hold written values.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Object id = null;
            try
            {
                id = 2216112L;
                if (values.ContainsKey(id))
                { 
                    Pointer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterReading(GlobalContext);
                }
                id = 641183792L;
                if (values.ContainsKey(id))
                { 
                    State.NeedleAnimation = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterReading(GlobalContext);
                }
                id = 2880254039L;
                // Each of the five Child ids creates a new DualElement. When several are present,
                // Child is replaced once per id and only the last instance remains, which is
                // harmless because nothing is written between the replacements.
                if (values.ContainsKey(id))
                { Child = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext); }
                id = 2496894244L;
                if (values.ContainsKey(id))
                { Child = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext); }
                id = 2032199554L;
                if (values.ContainsKey(id))
                { Child = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext); }
                id = 684573748L;
                if (values.ContainsKey(id))
                { Child = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext); }
                id = 1992176533L;
                if (values.ContainsKey(id))
                { Child = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext); }
            }
            catch (System.Exception e)
            {
                // Only the stack trace is printed. The id of the failing entry is not logged here.
                System.Console.WriteLine(e.StackTrace);
            }

        }
        
        
        /// <summary>
        /// The six ids tested here are the ones SetValuesGeneric maps to Source2.Settings fields.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
            System.Object id = null;
            try
            {
                id = 1472280613L;
                if (values.ContainsKey(id))  {  }
                id = 289743102L;
                if (values.ContainsKey(id))  {  }
                id = 3088583634L;
                if (values.ContainsKey(id))  {  }
                id = 3330929250L;
                if (values.ContainsKey(id))  {  }
                id = 1681731600L;
                if (values.ContainsKey(id))  {  }
                id = 4135565798L;
                if (values.ContainsKey(id))  {  }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
            }
		}

        
		/// <summary>
		/// Stores the code as given, with no range check or masking.
		/// </summary>
		public void SetErrorState(long dwError)
		{
			this.ErrorCode = dwError;
		}
		
		public void SetErrorText(string stError)
		{
			this.ErrorText = stError;
		}


        /// <summary>
        /// Runs __init on every call, so calling it again on an existing element resets Pointer to
        /// null and discards the component values. The dtl and baj arguments are not read, and the
        /// result is always false.
        /// </summary>
        public override bool Activate(System.Boolean dtl, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			System.Boolean result = default(System.Boolean);
			return result;
		}
        		
		/// <summary>
		/// Returns Config2.StartAngle as stored, with no normalisation. After __init it holds
		/// whatever the new ScaleData starts with, until SetValuesGeneric writes it.
		/// </summary>
		public override System.Int16 GetStartAngle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 result = default(System.Int16);
			System.Int16 value = default(System.Int16);
			value = Config2.StartAngle;
			result = value;
			return result;
		}
		
		/// <summary>
		/// Always returns true, whatever the state.
		/// </summary>
		public override System.Boolean IsRotated(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = default(System.Boolean);
			System.Boolean value = default(System.Boolean);
			value = true;
			result = value;
			return result;
		}
		
		/// <summary>
		/// Always returns false and changes nothing; baj is not read.
		/// </summary>
		public override System.Boolean ReleaseClientData(System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = default(System.Boolean);
			return result;
		}
        
		/// <summary>
		/// Returns Config2.EndAngle unchanged. Together with GetStartAngle it also feeds
		/// ComputeRangeChecksum.
		/// </summary>
		public override System.Int16 GetEndAngle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 result = default(System.Int16);
			System.Int16 value = default(System.Int16);
			value = Config2.EndAngle;
			result = value;
			return result;
		}

		/// <summary>
		/// Always returns false.
		/// </summary>
		public virtual System.Boolean NeedsUpdate2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = default(System.Boolean);
			return result;
		}

		/// <summary>
		/// With Source2.Mode == 1 and Settings.NeedleMovement 75, the result is 75. With any other
		/// mode it delegates to GetBorderWidth, which looks up the NeedleMovement style key.
		/// </summary>
		public override System.Int16 GetFullPercentage(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 result = default(System.Int16);
			System.Int16 value = default(System.Int16);
            if (Source2.Mode == 1) { value = Source2.Settings.NeedleMovement; } else
            {
                value = GetBorderWidth(GlobalContext);
            }
			result = value;
			return result;
		}
		
		/// <summary>
		/// The style key is used whenever Config.Brush.Caption equals the meter default name,
		/// regardless of Mode. Otherwise Mode 1 returns Source2.Settings.ScaleMovement, and any
		/// other mode falls back to the same style lookup. Settings apply only when the caption
		/// differs from the default name and Mode is 1.
		/// </summary>
		public override System.Int16 GetDefaultWidth(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Int16 result = default(System.Int16);
			System.Int16 value = default(System.Int16);
            if (Config.Brush.Caption.Equals(globals.Visuelemmeter.MeterDefaults.DefaultName)) { value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter360-Common-ScaleMovement", 49, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext)); } else
            {
                if (Source2.Mode == 1) { value = Source2.Settings.ScaleMovement; } else
                {
                    value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter360-Common-ScaleMovement", 49, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext));
                }
            }
			result = value;
			return result;
		}
		
		/// <summary>
		/// There is no caption check here: Mode 1 returns Settings.LabelOffset, and any other mode
		/// converts the LabelOffset style lookup through DINT_TO_INT.
		/// </summary>
		public override System.Int16 GetCenterPercent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Int16 result = default(System.Int16);
			System.Int16 value = default(System.Int16);
            if (Source2.Mode == 1) { value = Source2.Settings.LabelOffset;} else 
            {
                value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter360-Common-LabelOffset", 50, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext));
            }
			result = value;
			return result;
		}
		
		/// <summary>
		/// Same three-way choice as GetDefaultWidth, but for ScaleLength and returning Int32. The
		/// default-name branch returns the GetDINT result unchanged, Mode 1 widens the short
		/// Settings.ScaleLength, and the last branch first passes the lookup through DINT_TO_INT.
		/// </summary>
		public override System.Int32 GetDefaultInt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Int32 result = default(System.Int32);
			System.Int32 value = default(System.Int32);
            if (Config.Brush.Caption.Equals(globals.Visuelemmeter.MeterDefaults.DefaultName)) 
            {
                value = globals.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter360-Common-ScaleLength", 30, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext); 
            } else
            {
                if (Source2.Mode == 1) { value = Source2.Settings.ScaleLength; } else
                {
                    value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter360-Common-ScaleLength", 30, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext));
                }
            }
			result = value;
			return result;
		}
		
		/// <summary>
		/// Always returns 0; dx is not read.
		/// </summary>
		public override System.Single GetLabelOffset(System.Single dx, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Single result = default(System.Single);
			return result;
		}
		
		/// <summary>
		/// Reads Pointer.Reading directly, so it requires CreateAnimationInstances to have created
		/// Pointer. While Pointer is null it throws NullReferenceException.
		/// </summary>
		public override System.Single GetMinimumValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Single result = default(System.Single);
			System.Single value = default(System.Single);
			value = (System.Single) Pointer.Reading;
			result = value;
			return result;
		}
		
		/// <summary>
		/// Mode 1 returns Settings.UnitOffset, and any other mode converts the UnitOffset style
		/// lookup through DINT_TO_INT.
		/// </summary>
		public override System.Int16 GetMidPercent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Int16 result = default(System.Int16);
			System.Int16 value = default(System.Int16);
            if (Source2.Mode == 1) { value = Source2.Settings.UnitOffset;} else
            {
                value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter360-Common-UnitOffset", 50, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext));
            }
			result = value;
			return result;
		}
		
		/// <summary>
		/// Mode 1 returns Settings.OriginalOffset. Any other mode uses the OriginalOffset style
		/// key, passing 0 as the second argument where the sibling getters pass 49, 30, 50 or 100.
		/// </summary>
		public override System.Int16 GetZeroOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Int16 result = default(System.Int16);
			System.Int16 value = default(System.Int16);
            if (Source2.Mode == 1) { value = Source2.Settings.OriginalOffset; } else
            {
                value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter360-Common-OriginalOffset", 0, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext));
            }
			result = value;
			return result;
		}
		
		/// <summary>
		/// Compares Pointer with the global NullObject constant rather than with null, so the
		/// answer depends on that constant and on how == applies to the Pointer type.
		/// </summary>
		public override System.Boolean IsScaleEnabled(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Boolean result = default(System.Boolean);
			System.Boolean value = default(System.Boolean);
			value = !(Pointer == globals.Visuelembase.Constants2.NullObject);
			result = value;
			return result;
		}
		
		/// <summary>
		/// Folds two values onto the base checksum in a fixed order: StartAngle first, then
		/// EndAngle, each converted by INT_TO_UDINT and combined by VisuFctAddChecksum. Every step
		/// keeps only the low 32 bits with &amp; 4294967295: a long of 4294967301 becomes 5, and -1
		/// becomes 4294967295.
		/// </summary>
		public override System.Int64 ComputeRangeChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Int64 result = default(System.Int64);
			System.Int64 value = default(System.Int64);
			value = base.ComputeRangeChecksum(GlobalContext) & 4294967295L;
			value = globals.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(Config2.StartAngle), value, GlobalContext) & 4294967295L;
			value = globals.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(Config2.EndAngle), value, GlobalContext) & 4294967295L;
			result = value;
			return result;
		}
		
		/// <summary>
		/// Empty override that does not call the base version, so deactivation does no work for
		/// this element.
		/// </summary>
		public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
        
		/// <summary>
		/// Masks Config2.StartChecksum to its low 32 bits, so a stored -2 is returned as
		/// 4294967294. The second mask does not change the value again.
		/// </summary>
		public override System.Int64 GetStartChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int64 result = default(System.Int64);
			System.Int64 value = default(System.Int64);
			value = Config2.StartChecksum & 4294967295L;
			result = value & 4294967295L;
			return result;
		}
		
		/// <summary>
		/// Returns Config2.Flags exactly as SetValuesGeneric last wrote it.
		/// </summary>
		public override System.Int16 GetFlagsDefault(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 result = default(System.Int16);
			System.Int16 value = default(System.Int16);
			value = Config2.Flags;
			result = value;
			return result;
		}
        
		/// <summary>
		/// Returns the global Mask8192 constant reduced to its low 32 bits, independent of this
		/// instance's state.
		/// </summary>
		public override System.Int64 GetChecksumBase(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Int64 result = default(System.Int64);
			System.Int64 value = default(System.Int64);
			value = globals.Visuelembase.Constants2.Mask8192 & 4294967295L;
			result = value & 4294967295L;
			return result;
		}
		
		/// <summary>
		/// Config2.HideNeedle changes only when SetValuesGeneric receives a real bool for its id.
		/// </summary>
		public override System.Boolean IsNeedleHidden(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean result = default(System.Boolean);
			System.Boolean value = default(System.Boolean);
			value = Config2.HideNeedle;
			result = value;
			return result;
		}
		
		/// <summary>
		/// Always uses the NeedleMovement style key and never consults Source2.Mode. This is why
		/// GetFullPercentage can use it as its fallback for every mode except 1.
		/// </summary>
		public override System.Int16 GetBorderWidth(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			System.Int16 result = default(System.Int16);
			System.Int16 value = default(System.Int16);
			value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(globals.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter360-Common-NeedleMovement", 100, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper) null, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) GlobalContext));
			result = value;
			return result;
		}
	}
}
