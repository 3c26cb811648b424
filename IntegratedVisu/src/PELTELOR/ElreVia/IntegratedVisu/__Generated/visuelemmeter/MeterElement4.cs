/*
 * Implements a meter element whose needle sweeps a quarter circle, placed in one of four corners,
 * and whose layout values come either from its own settings or from named style entries with
 * built-in fallbacks. Construction runs Activate, which runs __init, so every new instance starts
 * with fresh Settings, LabelLayout and Display objects and a null NeedleAnimation. External values
 * arrive as a Hashtable keyed by long ids: CreateAnimationInstances must run first to create the
 * objects that some ids write into, and then SetValuesGeneric converts and stores each value. The
 * getter overrides read Settings.Orientation, Display.Mode and Config.Brush.Caption to choose
 * between custom values and style values. __getDeepCopy and __MOVE copy an element, deep-copying
 * most members and sharing a few by reference.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using System;
    using PELTELOR.ElreVia.VisuGenerated;
    using System.Collections;
    
    
    /// <summary>
    /// Adds this element's own configuration objects to the state inherited from MeterElement5 and
    /// overrides the base queries that drawing code calls for angles, percentages, offsets,
    /// checksum and labels.
    /// </summary>
    public class MeterElement4 : MeterElement5, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
    {
        
        /// <summary>
        /// Besides IsScaleEnabled and SetValuesGeneric, GetMinimumValue also reads Reading through
        /// this field with no null check, so that getter throws a NullReferenceException until
        /// CreateAnimationInstances has created the object.
        /// </summary>
        public MeterReading NeedleAnimation;
        
        /// <summary>
        /// Holds Orientation, Flags, Checksum and HideNeedle. GetStartAngle, GetEndAngle and
        /// GetEmptyLabel read Orientation, and GetFlagsDefault, GetStartChecksum and IsNeedleHidden
        /// read the other three fields.
        /// </summary>
        public MeterSettings2 Settings;
        
        /// <summary>
        /// Receives six short values from SetValuesGeneric: NeedleMovement, ScaleMovement,
        /// ScaleLength, LabelOffset, UnitOffset and OriginalOffset. __MOVE gives each copy its own
        /// instance.
        /// </summary>
        public ScaleSettings LabelLayout;
        
        /// <summary>
        /// Display.Mode is the switch for most getters here: when it is 1, they return the custom
        /// values kept in Display.Settings, and for any other value they use the style entries.
        /// </summary>
        public MeterSource Display;
        
        /// <summary>
        /// Holds the last code passed to SetErrorState and starts at 0 for every new element.
        /// </summary>
        protected long errorCode = 0;
        
        /// <summary>
        /// Holds the last text passed to SetErrorText and keeps this placeholder until that method
        /// is called.
        /// </summary>
        protected string errorText = "???";
        
        /// <summary>
        /// The base constructor runs with the same context before the Activate call in the body, so
        /// the base members exist before this class initialises its own.
        /// </summary>
        public MeterElement4(IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            // The cast needs the context to be a __GlobalContext; any other IGlobalContext
            // implementation makes the constructor throw InvalidCastException before Activate is
            // reached.
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            // Activate calls __init, so a new element already holds fresh Settings, LabelLayout
            // and Display objects and a null NeedleAnimation when the constructor returns.
            this.Activate(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Because Activate calls this method, every activation discards the current Settings,
        /// LabelLayout and Display objects along with any values stored in them.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            // Calling the base first sets up the inherited members before this class creates its
            // own sub-objects, so the base initialisation can't overwrite them afterwards.
            base.__init(GlobalContext);
            // The same cast appears in most methods that take a context: a context of any other
            // type throws InvalidCastException here.
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            // NeedleAnimation stays null until CreateAnimationInstances sees id 0x21d0b0. Until
            // then IsScaleEnabled returns false, and GetMinimumValue and the matching
            // SetValuesGeneric entry can't reach Reading.
            this.NeedleAnimation = null;
            // All three sub-objects are built with the same context that was passed to __init, so
            // a later __init with another context replaces them with objects bound to that
            // context.
            this.Settings = new MeterSettings2(GlobalContext);
            this.LabelLayout = new ScaleSettings(GlobalContext);
            this.Display = new MeterSource(GlobalContext);
        }
        
        /// <summary>
        /// Builds a fresh element, then lets __MOVE overwrite its state. The sub-objects that
        /// __init created in the constructor are replaced by copies of the source's objects.
        /// </summary>
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            // Building the copy through the constructor means its text members already exist,
            // which __MOVE needs: it calls __MOVE on this element's own MinLabelText,
            // MaxLabelText, ValueText and ScaleUnitText instead of assigning them.
            MeterElement4 i = new MeterElement4(GlobalContext);
            // The source is passed as obj, so inside __MOVE the cast to MeterElement4 always
            // succeeds here, even when the runtime type of this element is a subclass.
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        /// <summary>
        /// Copies the state of obj into this element; obj must be a MeterElement4 or the cast
        /// throws. Most composite members are deep-copied. Data, Visualisation, Owner, Child,
        /// NeedleAnimation, Target and the ArrowPath members are copied by reference, so the copy
        /// and the source share those objects.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // Every later line reads a member of f, and each __getDeepCopy call dereferences the
            // source member, so a null composite member on obj makes __MOVE throw partway through.
            // Members assigned before that point keep their new values.
            MeterElement4 f = ((MeterElement4)(obj));
            this.Data = f.Data;
            this.Visualisation = f.Visualisation;
            this.Owner = f.Owner;
            // Toggle and the other deep-copied members get new objects, so changing a flag on the
            // copy leaves the source unchanged. Only the members that are assigned directly stay
            // shared.
            this.Toggle = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(f.Toggle.__getDeepCopy(GlobalContext)));
            // ElementKind is an int value, so it is copied outright. GetZeroOffset on the copy
            // therefore chooses OriginalRect or BaseRect exactly as the source does.
            this.ElementKind = f.ElementKind;
            // The copy of BaseRect carries Extra1 and Extra2, which GetZeroOffset divides for
            // every ElementKind except 8 and 10.
            this.BaseRect = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(f.BaseRect.__getDeepCopy(GlobalContext)));
            this.ValueLine = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(f.ValueLine.__getDeepCopy(GlobalContext)));
            this.ScaleTick = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(f.ScaleTick.__getDeepCopy(GlobalContext)));
            this.MajorTickDimension = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(f.MajorTickDimension.__getDeepCopy(GlobalContext)));
            this.MinorTickDimension = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(f.MinorTickDimension.__getDeepCopy(GlobalContext)));
            this.MainArcLine = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(f.MainArcLine.__getDeepCopy(GlobalContext)));
            this.SecondaryArcLine = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(f.SecondaryArcLine.__getDeepCopy(GlobalContext)));
            // Text members are moved into this element's own existing instances rather than being
            // replaced by the source's instances.
            this.MinLabelText.__MOVE(f.MinLabelText);
            this.MaxLabelText.__MOVE(f.MaxLabelText);
            this.ScaleLabelOne = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(f.ScaleLabelOne.__getDeepCopy(GlobalContext)));
            this.ScaleLabelTwo = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)(f.ScaleLabelTwo.__getDeepCopy(GlobalContext)));
            // The float members are value types, so a plain assignment makes them independent. The
            // casts only restate each member's own type.
            this.CenterValue = ((float)(f.CenterValue));
            this.CenterRange = ((float)(f.CenterRange));
            this.ScaleFactor = ((float)(f.ScaleFactor));
            // Tick counts are plain values and copy the same way as the float members above.
            this.MajorTickCount = f.MajorTickCount;
            this.MinorTickCount = f.MinorTickCount;
            this.MajorTickStep = ((float)(f.MajorTickStep));
            this.MinorTickStep = ((float)(f.MinorTickStep));
            this.ValuePerTick = ((float)(f.ValuePerTick));
            this.NeedleCenter = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CartesianPoint)(f.NeedleCenter.__getDeepCopy(GlobalContext)));
            this.InnerRadius = f.InnerRadius;
            this.OuterRadius = f.OuterRadius;
            this.NeedleArm = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolarVector)(f.NeedleArm.__getDeepCopy(GlobalContext)));
            // Both tick point sets are deep-copied, so the copy can recompute its own points
            // without changing the source's.
            this.MajorTickPoints = ((ArcScaleMeter)(f.MajorTickPoints.__getDeepCopy(GlobalContext)));
            this.MinorTickPoints = ((ArcScaleMeter)(f.MinorTickPoints.__getDeepCopy(GlobalContext)));
            this.CurrentAngle = f.CurrentAngle;
            this.CurrentOffset = f.CurrentOffset;
            this.PaintPath = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)(f.PaintPath.__getDeepCopy(GlobalContext)));
            this.PaintData = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape)(f.PaintData.__getDeepCopy(GlobalContext)));
            this.IsHighPrecision = f.IsHighPrecision;
            this.ClipRect = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(f.ClipRect.__getDeepCopy(GlobalContext)));
            this.ValueText.__MOVE(f.ValueText);
            // Source is cast to MeterElement7 after copying; a copy of any other type makes the
            // cast throw.
            this.Source = ((MeterElement7)(f.Source.__getDeepCopy(GlobalContext)));
            this.TextBuilderInstance = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable)(f.TextBuilderInstance.__getDeepCopy(GlobalContext)));
            this.IsStaticState = f.IsStaticState;
            this.ClientIndex = f.ClientIndex;
            this.OffsetY = f.OffsetY;
            this.OffsetX = f.OffsetX;
            // The four range rectangles are deep-copied one at a time, so each copy owns its own
            // VisuRectangle objects.
            this.RangeRectA = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(f.RangeRectA.__getDeepCopy(GlobalContext)));
            this.RangeRectB = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(f.RangeRectB.__getDeepCopy(GlobalContext)));
            this.RangeRectC = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(f.RangeRectC.__getDeepCopy(GlobalContext)));
            this.RangeRectD = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(f.RangeRectD.__getDeepCopy(GlobalContext)));
            this.NeedsRepaint = f.NeedsRepaint;
            this.IsDirty = f.IsDirty;
            this.WasClipped = f.WasClipped;
            this.ScaleArea = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(f.ScaleArea.__getDeepCopy(GlobalContext)));
            this.CenterArea = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(f.CenterArea.__getDeepCopy(GlobalContext)));
            this.HasChanged = f.HasChanged;
            this.IsShadowed = f.IsShadowed;
            this.StyleIndex = f.StyleIndex;
            this.ScaleUnitText.__MOVE(f.ScaleUnitText);
            this.ChecksumState = f.ChecksumState;
            this.AlarmState = f.AlarmState;
            this.ClientDataIndex = f.ClientDataIndex;
            this.LastAngleLow = ((float)(f.LastAngleLow));
            this.CurrentValue = ((float)(f.CurrentValue));
            this.LastAngleHigh = ((float)(f.LastAngleHigh));
            this.MarkerValue = ((float)(f.MarkerValue));
            this.NeedsUpdate = f.NeedsUpdate;
            this.RangeCount = f.RangeCount;
            this.ArrowSegmentA = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)(f.ArrowSegmentA.__getDeepCopy(GlobalContext)));
            // ArrowPathA is assigned directly while ArrowSegmentA beside it is deep-copied, so the
            // copy gets its own segment object but still shares the path object with the source.
            this.ArrowPathA = f.ArrowPathA;
            this.ArrowSegmentB = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)(f.ArrowSegmentB.__getDeepCopy(GlobalContext)));
            this.ArrowPathB = f.ArrowPathB;
            this.ArrowSegmentC = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)(f.ArrowSegmentC.__getDeepCopy(GlobalContext)));
            this.ArrowPathC = f.ArrowPathC;
            this.Target = f.Target;
            // The array contents are copied into this element's own CopyBuffer, so the two
            // elements don't share one array.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.CopyBuffer, this.CopyBuffer, GlobalContext);
            // UpdateState is a short value that SetValuesGeneric can also set, using id
            // 0xd3920bbdL.
            this.UpdateState = f.UpdateState;
            // OriginalRect is deep-copied, so a later SetValuesGeneric write to X, Y or
            // Extra1..Extra3 on one element doesn't change the other.
            this.OriginalRect = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(f.OriginalRect.__getDeepCopy(GlobalContext)));
            // Range is deep-copied, so the copy keeps its own Divisions, limits, steps, colour and
            // show flags.
            this.Range = ((MeterStyle2)(f.Range.__getDeepCopy(GlobalContext)));
            this.Layout = ((MeterElement3)(f.Layout.__getDeepCopy(GlobalContext)));
            this.Data2 = ((MeterHolder)(f.Data2.__getDeepCopy(GlobalContext)));
            this.Config = ((TextElement)(f.Config.__getDeepCopy(GlobalContext)));
            // State is replaced by a deep copy. Whether State.NeedleAnimation ends up shared
            // depends on how MeterDataHolder copies itself.
            this.State = ((MeterDataHolder)(f.State.__getDeepCopy(GlobalContext)));
            // Because Child is shared, a SetValuesGeneric call on either element changes the
            // other's Child.Source flags and ChangeMask. This lasts until CreateAnimationInstances
            // on one of them assigns a new DualElement.
            this.Child = f.Child;
            // Both elements share the same MeterReading, so a later write to Reading on either one
            // shows on both.
            this.NeedleAnimation = f.NeedleAnimation;
            // The last three members are deep-copied, so for example setting Display.Mode to 1 on
            // the copy leaves the source on its style values.
            this.Settings = ((MeterSettings2)(f.Settings.__getDeepCopy(GlobalContext)));
            this.LabelLayout = ((ScaleSettings)(f.LabelLayout.__getDeepCopy(GlobalContext)));
            this.Display = ((MeterSource)(f.Display.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// Applies the entries of values to members, each matched by a numeric id. Keys must be
        /// boxed long values: a boxed int with the same number is not equal to a long key, so it is
        /// not found. Each id runs in its own try block, so a value that fails to convert is
        /// skipped and the later ids are still applied. Ids that are missing leave their members
        /// unchanged.
        /// </summary>
        public virtual void SetValuesGeneric(Hashtable values)
        {
            // Holds the id currently being handled so the outer catch can report it. Each entry
            // assigns the id before checking the table.
            object f = null;
            // Holds the raw value of the current entry. After an escaped exception it still shows
            // the last value read, or null if none was read yet.
            object i = null;
            // Every entry has its own catch that swallows all exceptions, so the outer handler is
            // reached mainly by lookup failures. For example, a null table fails at the first
            // ContainsKey and is logged with id 0x21d0b0 and a null value.
            try
            {
                // This id writes through NeedleAnimation, so CreateAnimationInstances must have
                // run with the same table first. While NeedleAnimation is null, the write throws
                // and the inner catch drops the value.
                f = 0x21d0b0L;
                // Only the presence of the key is checked here. A key that is present with a null
                // value still goes through the conversion below.
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        // Convert.ToSingle turns a null value into 0 and parses strings with the
                        // current culture. So a null entry sets Reading to 0, and a text that
                        // doesn't parse is dropped by the catch.
                        this.NeedleAnimation.Reading = Convert.ToSingle(i);
                    }
                    catch
                    {
                    }
                }
                // Strings are parsed with TryParse; a string that doesn't parse leaves the field
                // unchanged. Other types go through Convert.ToInt16, which throws for a value
                // outside -32768..32767. The inner catch swallows that, so "40000" and 40000 are
                // both ignored.
                f = 0x7376d5d7L;
                // One short variable serves every short entry. It is assigned only when TryParse
                // succeeds, so a leftover value from an earlier entry is never stored.
                short j;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // short.TryParse accepts a leading sign and surrounding white space,
                            // so " -12 " stores -12.
                            this.Settings.Flags = j;
                        }
                        else if ((i is string == false))
                        {
                            // A floating-point value is rounded to the nearest whole number, with
                            // ties going to the even one: 2.5 gives 2 and 3.5 gives 4. A bool true
                            // gives 1, and a null value gives 0.
                            this.Settings.Flags = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                // Uses a long parse, so a string such as "4294967295" is accepted here even though
                // it would fail a short field.
                f = 0x51316a82L;
                // One long variable serves all the long entries, again written only when the parse
                // succeeds.
                long k;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && long.TryParse(((string)(i)), out k)))
                        {
                            // GetStartChecksum keeps only the low 32 bits, so "4294967296" is
                            // stored in full here but reads back as 0, and "4294967301" reads back
                            // as 5.
                            this.Settings.Checksum = k;
                        }
                        else if ((i is string == false))
                        {
                            this.Settings.Checksum = Convert.ToInt64(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0xc8241af7L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // Only 0 to 3 have meaning for GetStartAngle, GetEndAngle and
                            // GetEmptyLabel. For example, "2" yields the arc from 270 to 180 and
                            // the corner name BottomLeft. A value of 7 is stored but yields two
                            // angles of 0.
                            this.Settings.Orientation = j;
                        }
                        else if ((i is string == false))
                        {
                            this.Settings.Orientation = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                // Only an actual bool is taken. The string "true" or the number 1 is ignored
                // silently, because no conversion is tried.
                f = 0xc35ca616L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if ((i is bool == true))
                        {
                            // This is the value that IsNeedleHidden returns.
                            this.Settings.HideNeedle = ((bool)(i));
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0xdaf056aL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // The six LabelLayout entries follow the same short parsing rules. The
                            // getters in this class take their custom values from
                            // Display.Settings, not from these fields.
                            this.LabelLayout.NeedleMovement = j;
                        }
                        else if ((i is string == false))
                        {
                            this.LabelLayout.NeedleMovement = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x7aa77400L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            this.LabelLayout.ScaleMovement = j;
                        }
                        else if ((i is string == false))
                        {
                            this.LabelLayout.ScaleMovement = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x6e39bb4bL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            this.LabelLayout.ScaleLength = j;
                        }
                        else if ((i is string == false))
                        {
                            this.LabelLayout.ScaleLength = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x10a842fbL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            this.LabelLayout.LabelOffset = j;
                        }
                        else if ((i is string == false))
                        {
                            this.LabelLayout.LabelOffset = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x932e41b0L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            this.LabelLayout.UnitOffset = j;
                        }
                        else if ((i is string == false))
                        {
                            this.LabelLayout.UnitOffset = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x38ffed88L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            this.LabelLayout.OriginalOffset = j;
                        }
                        else if ((i is string == false))
                        {
                            this.LabelLayout.OriginalOffset = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0xc361c8f2L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // Setting this to 1 makes GetFullPercentage, GetCenterPercent and
                            // GetMidPercent return the custom values below. GetZeroOffset,
                            // GetDefaultInt and GetDefaultWidth do the same only when the style
                            // caption isn't the default name.
                            this.Display.Mode = j;
                        }
                        else if ((i is string == false))
                        {
                            this.Display.Mode = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x57c13825L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // Returned by GetFullPercentage when Display.Mode is 1; with any other
                            // mode it is ignored in favour of GetBorderWidth.
                            this.Display.Settings.NeedleMovement = j;
                        }
                        else if ((i is string == false))
                        {
                            this.Display.Settings.NeedleMovement = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x114520feL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // Returned by GetDefaultWidth, but only when Display.Mode is 1 and
                            // Config.Brush.Caption isn't the default name.
                            this.Display.Settings.ScaleMovement = j;
                        }
                        else if ((i is string == false))
                        {
                            this.Display.Settings.ScaleMovement = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0xb8180bd2L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // Returned by GetDefaultInt, widened to int, under the same two
                            // conditions as ScaleMovement.
                            this.Display.Settings.ScaleLength = j;
                        }
                        else if ((i is string == false))
                        {
                            this.Display.Settings.ScaleLength = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0xc689f262L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // Returned by GetCenterPercent when Display.Mode is 1, whatever
                            // caption is set.
                            this.Display.Settings.LabelOffset = j;
                        }
                        else if ((i is string == false))
                        {
                            this.Display.Settings.LabelOffset = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x643d3010L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // Returned by GetMidPercent when Display.Mode is 1, whatever caption
                            // is set.
                            this.Display.Settings.UnitOffset = j;
                        }
                        else if ((i is string == false))
                        {
                            this.Display.Settings.UnitOffset = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0xf67fb9e6L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // Returned unchanged by GetZeroOffset when the caption isn't the
                            // default name and Display.Mode is 1; no factor is applied to it.
                            this.Display.Settings.OriginalOffset = j;
                        }
                        else if ((i is string == false))
                        {
                            this.Display.Settings.OriginalOffset = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                // A non-string value makes the cast throw and is dropped. A null value is passed
                // on to the __IecString constructor as it is.
                f = 0xf2292daaL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        // A string value is wrapped in a new __IecString, so the element never
                        // holds on to the table's string object.
                        this.Config.Caption = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(i)));
                    }
                    catch
                    {
                    }
                }
                f = 0xcdc0c370L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        // The getters compare this caption with MeterDefaults.EmptyText and
                        // MeterDefaults.DefaultName. Writing it can switch GetZeroOffset,
                        // GetDefaultInt, GetDefaultWidth and GetEmptyLabel between style values
                        // and custom values.
                        this.Config.Brush.Caption = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(i)));
                    }
                    catch
                    {
                    }
                }
                f = 0x9eb534bbL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && long.TryParse(((string)(i)), out k)))
                        {
                            // Colours use the long path, so a string is parsed with long.TryParse
                            // and any other type goes through Convert.ToInt64.
                            this.Config.Brush.Color = k;
                        }
                        else if ((i is string == false))
                        {
                            this.Config.Brush.Color = Convert.ToInt64(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x16bddac4L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if ((i is bool == true))
                        {
                            // As with the other bool entries, only a boxed bool is stored; any
                            // other type leaves IsVisible unchanged without raising an error.
                            this.Config.IsVisible = ((bool)(i));
                        }
                    }
                    catch
                    {
                    }
                }
                // Writes through State.NeedleAnimation, which CreateAnimationInstances creates for
                // this same id. That call must come first.
                f = 0x2637b030L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        // While State.NeedleAnimation is null, this write throws and the inner
                        // catch drops the value, just as with the first id.
                        this.State.NeedleAnimation.Reading = Convert.ToSingle(i);
                    }
                    catch
                    {
                    }
                }
                f = 0xa01d4aaL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // The State entries repeat the Settings pattern: Flags and Mode as
                            // shorts and Checksum as a long.
                            this.State.Flags = j;
                        }
                        else if ((i is string == false))
                        {
                            this.State.Flags = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0xda624426L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && long.TryParse(((string)(i)), out k)))
                        {
                            this.State.Checksum = k;
                        }
                        else if ((i is string == false))
                        {
                            this.State.Checksum = Convert.ToInt64(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x74d89c51L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            this.State.Mode = j;
                        }
                        else if ((i is string == false))
                        {
                            this.State.Mode = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                // Writes through Child, which CreateAnimationInstances creates for this id and the
                // next four. Without that, these writes are dropped by the inner catch.
                f = 0xabad3057L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if ((i is bool == true))
                        {
                            // Dereferences both Child and Child.Source. If either one is null, the
                            // inner catch drops the value.
                            this.Child.Source.IsEnabled = ((bool)(i));
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x94d39524L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if ((i is bool == true))
                        {
                            this.Child.Source.IsFocused = ((bool)(i));
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x7920e782L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if ((i is bool == true))
                        {
                            this.Child.Source.IsVisible = ((bool)(i));
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x28cdc434L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if ((i is bool == true))
                        {
                            this.Child.Source.IsLocked = ((bool)(i));
                        }
                    }
                    catch
                    {
                    }
                }
                // Child.ChangeMask is an int, so the 32-bit parse and Convert.ToInt32 are used.
                // For example, 70000 is accepted here but would fail a short field.
                f = 0x76be3395L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        int l;
                        if (((i is string) 
                                    && int.TryParse(((string)(i)), out l)))
                        {
                            // A string is parsed as an int, and any other type goes through
                            // Convert.ToInt32, which throws for values outside the int range; the
                            // inner catch then drops the value.
                            this.Child.ChangeMask = l;
                        }
                        else if ((i is string == false))
                        {
                            this.Child.ChangeMask = Convert.ToInt32(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0xd3920bbdL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // Sets this element's own UpdateState directly, not a member of a
                            // sub-object.
                            this.UpdateState = j;
                        }
                        else if ((i is string == false))
                        {
                            this.UpdateState = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x624bb169L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // The four OriginalRect entries below X and Y feed GetZeroOffset,
                            // which reads Extra1 and Extra2 only when ElementKind is 8 or 10.
                            this.OriginalRect.X = j;
                        }
                        else if ((i is string == false))
                        {
                            this.OriginalRect.X = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x154c81ffL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            this.OriginalRect.Y = j;
                        }
                        else if ((i is string == false))
                        {
                            this.OriginalRect.Y = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x905d7c34L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // With ElementKind 8, writing Extra1 = 200 and Extra2 = 150 and using
                            // a factor of 30 gives a zero offset of 150 / 30 = 5.
                            this.OriginalRect.Extra1 = j;
                        }
                        else if ((i is string == false))
                        {
                            this.OriginalRect.Extra1 = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x7f346bdaL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            this.OriginalRect.Extra2 = j;
                        }
                        else if ((i is string == false))
                        {
                            this.OriginalRect.Extra2 = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0xddaced11L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            this.OriginalRect.Extra3 = j;
                        }
                        else if ((i is string == false))
                        {
                            this.OriginalRect.Extra3 = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x1843c75fL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // Divisions and StartValue are shorts and use the same parsing as the
                            // other short entries.
                            this.Range.Divisions = j;
                        }
                        else if ((i is string == false))
                        {
                            this.Range.Divisions = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x144328a0L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            this.Range.StartValue = j;
                        }
                        else if ((i is string == false))
                        {
                            this.Range.StartValue = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x53bcca73L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        // Range limits and steps are floats: strings are parsed with the current
                        // culture, and a null value sets 0.
                        this.Range.MinValue = Convert.ToSingle(i);
                    }
                    catch
                    {
                    }
                }
                f = 0xe4b501c2L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        this.Range.MaxValue = Convert.ToSingle(i);
                    }
                    catch
                    {
                    }
                }
                f = 0xaae96dc4L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        this.Range.MajorStep = Convert.ToSingle(i);
                    }
                    catch
                    {
                    }
                }
                f = 0x1a40163bL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        this.Range.MinorStep = Convert.ToSingle(i);
                    }
                    catch
                    {
                    }
                }
                f = 0x7e05b6cbL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // BorderWidth is a short on Range and is separate from GetBorderWidth,
                            // which reads the style only.
                            this.Range.BorderWidth = j;
                        }
                        else if ((i is string == false))
                        {
                            this.Range.BorderWidth = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x5b1272d2L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && long.TryParse(((string)(i)), out k)))
                        {
                            // ColorArgb takes the long path like the other colour entries.
                            this.Range.ColorArgb = k;
                        }
                        else if ((i is string == false))
                        {
                            this.Range.ColorArgb = Convert.ToInt64(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0xc144398aL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if ((i is bool == true))
                        {
                            // ShowLabels, ShowScale, ShowNeedle and Transparent each accept only a
                            // boxed bool.
                            this.Range.ShowLabels = ((bool)(i));
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0xb103088dL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if ((i is bool == true))
                        {
                            this.Range.ShowScale = ((bool)(i));
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0xd946e621L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if ((i is bool == true))
                        {
                            this.Range.ShowNeedle = ((bool)(i));
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x35ec2279L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if ((i is bool == true))
                        {
                            this.Range.Transparent = ((bool)(i));
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x90f29e9dL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // Layout.Mode is separate from Display.Mode, which is the value the
                            // getters here test.
                            this.Layout.Mode = j;
                        }
                        else if ((i is string == false))
                        {
                            this.Layout.Mode = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                // The text is converted to a char array, while TextId on the next entry is stored
                // as an __IecString.
                f = 0x1ee99fb8L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        // A non-string value makes the cast throw and is dropped. The conversion
                        // to characters is left to __toCharArray.
                        this.Layout.Label.Chars = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.@__toCharArray(((string)(i)));
                    }
                    catch
                    {
                    }
                }
                f = 0xa3f26b1aL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        // Text takes a new __IecString built from the string, so Chars and Text on
                        // Label are set by two independent ids.
                        this.Layout.Label.Text = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(i)));
                    }
                    catch
                    {
                    }
                }
                f = 0xa6c997f6L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        // FaceName goes through the same __IecString wrapping as the captions.
                        this.Layout.Element.FaceName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(i)));
                    }
                    catch
                    {
                    }
                }
                f = 0x3827a684L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // The font height is a short, while Style, Weight and Color in the
                            // next three entries are longs.
                            this.Layout.Element.Height = j;
                        }
                        else if ((i is string == false))
                        {
                            this.Layout.Element.Height = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0xb640594fL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && long.TryParse(((string)(i)), out k)))
                        {
                            this.Layout.Element.Style = k;
                        }
                        else if ((i is string == false))
                        {
                            this.Layout.Element.Style = Convert.ToInt64(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0xfd4eb81eL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && long.TryParse(((string)(i)), out k)))
                        {
                            this.Layout.Element.Weight = k;
                        }
                        else if ((i is string == false))
                        {
                            this.Layout.Element.Weight = Convert.ToInt64(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0xdb13501cL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && long.TryParse(((string)(i)), out k)))
                        {
                            this.Layout.Element.Color = k;
                        }
                        else if ((i is string == false))
                        {
                            this.Layout.Element.Color = Convert.ToInt64(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x59726a01L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        // Caption.Chars and Caption.Text follow the same pairing as Label.Chars
                        // and Label.Text above.
                        this.Layout.Caption.Chars = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.@__toCharArray(((string)(i)));
                    }
                    catch
                    {
                    }
                }
                f = 0x25fce09aL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        this.Layout.Caption.Text = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(i)));
                    }
                    catch
                    {
                    }
                }
                f = 0x3b3714c8L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // Layout.Width and Layout.Height are shorts and change only Layout;
                            // the getters in this class never read them.
                            this.Layout.Width = j;
                        }
                        else if ((i is string == false))
                        {
                            this.Layout.Width = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x2c4c008bL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            this.Layout.Height = j;
                        }
                        else if ((i is string == false))
                        {
                            this.Layout.Height = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0x1fcc045cL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if ((i is bool == true))
                        {
                            // IsReady and IsEnabled on Data2.Data accept only a boxed bool.
                            this.Data2.Data.IsReady = ((bool)(i));
                        }
                    }
                    catch
                    {
                    }
                }
                f = 0xa868a01cL;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if ((i is bool == true))
                        {
                            this.Data2.Data.IsEnabled = ((bool)(i));
                        }
                    }
                    catch
                    {
                    }
                }
                // The value must already be a MeterSegment[]; no conversion is tried. The array
                // reference itself is stored, not a copy.
                f = 0x8a1b2438L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        this.Data2.Data.Label.Segments = ((MeterSegment[])(i));
                    }
                    catch
                    {
                    }
                }
                // Count is set on its own and is not checked against the length of the Items
                // array.
                f = 0xaadfb77L;
                if ((values.ContainsKey(f) == true))
                {
                    try
                    {
                        i = values[f];
                        if (((i is string) 
                                    && short.TryParse(((string)(i)), out j)))
                        {
                            // Index is a short and follows the usual string or Convert.ToInt16
                            // path.
                            this.Data2.Data.Label.Index = j;
                        }
                        else if ((i is string == false))
                        {
                            this.Data2.Data.Label.Index = Convert.ToInt16(i);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception m)
            {
                // f still holds the id that was being handled when the exception escaped, so the
                // message names that id together with its raw value.
                object[] o = new object[] {
                        "Invalid assignment: id = ",
                        f,
                        ", value = ",
                        i};
                // The message is built by string.Concat, so a null value or id simply appears as
                // nothing in the text.
                Console.WriteLine(string.Concat(o));
                // Only the stack trace follows, without the exception's message; the method then
                // returns, and any ids that come after the failing one stay unapplied.
                Console.WriteLine(m.StackTrace);
            }
        }
        
        /// <summary>
        /// Creates the objects that SetValuesGeneric writes into for animated ids. It must run
        /// before SetValuesGeneric with the same table.
        /// </summary>
        public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext)
        {
            // Holds the id being checked, in the same way as in SetValuesGeneric.
            object f = null;
            try
            {
                // Only the presence of each id matters here; the values are not read. Passing the
                // same table to both methods makes the objects exist before SetValuesGeneric
                // writes into them.
                f = 0x21d0b0L;
                if ((values.ContainsKey(f) == true))
                {
                    // A fresh MeterReading replaces any earlier one, so calling this again drops
                    // the Reading set before and also ends any sharing with an element copied by
                    // __MOVE.
                    this.NeedleAnimation = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterReading(GlobalContext);
                }
                f = 0x2637b030L;
                if ((values.ContainsKey(f) == true))
                {
                    // State must be non-null. Otherwise the NullReferenceException jumps to the
                    // outer catch, and none of the Child ids below gets its DualElement.
                    this.State.NeedleAnimation = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter.MeterReading(GlobalContext);
                }
                // Each of the five Child ids makes a new DualElement, so when several are present
                // only the last instance is kept. That is harmless only because the values are
                // written afterwards by SetValuesGeneric.
                f = 0xabad3057L;
                if ((values.ContainsKey(f) == true))
                {
                    // Replacing Child gives this element its own DualElement, which separates it
                    // from any element that shared Child through __MOVE.
                    this.Child = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                f = 0x94d39524L;
                if ((values.ContainsKey(f) == true))
                {
                    this.Child = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                f = 0x7920e782L;
                if ((values.ContainsKey(f) == true))
                {
                    this.Child = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                f = 0x28cdc434L;
                if ((values.ContainsKey(f) == true))
                {
                    this.Child = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
                f = 0x76be3395L;
                if ((values.ContainsKey(f) == true))
                {
                    this.Child = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                }
            }
            catch (Exception m)
            {
                // A failure ends the method, so any instances that come after the failing id are
                // not created.
                Console.WriteLine(m.StackTrace);
            }
        }
        
        /// <summary>
        /// Looks up the six ids that SetValuesGeneric writes into Display.Settings. A null table
        /// fails at the first ContainsKey, and only the stack trace is printed.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext)
        {
            object f = null;
            try
            {
                f = 0x57c13825L;
                if ((values.ContainsKey(f) == true))
                {
                }
                f = 0x114520feL;
                if ((values.ContainsKey(f) == true))
                {
                }
                f = 0xb8180bd2L;
                if ((values.ContainsKey(f) == true))
                {
                }
                f = 0xc689f262L;
                if ((values.ContainsKey(f) == true))
                {
                }
                f = 0x643d3010L;
                if ((values.ContainsKey(f) == true))
                {
                }
                f = 0xf67fb9e6L;
                if ((values.ContainsKey(f) == true))
                {
                }
            }
            catch (Exception m)
            {
                Console.WriteLine(m.StackTrace);
            }
        }
        
        /// <summary>
        /// Only stores the code and text; nothing in this class reads them back.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            // Stores the value as it is, with no range check.
            this.errorCode = dwError;
        }
        
        public void SetErrorText(string stError)
        {
            // A null text is stored as it is, replacing the placeholder.
            this.errorText = stError;
        }
        
        /// <summary>
        /// Runs the full __init, so every call rebuilds Settings, LabelLayout and Display and
        /// clears NeedleAnimation, dropping any earlier values. It always returns false, whatever
        /// the arguments are.
        /// </summary>
        public override bool Activate(bool dtl, bool baj, IGlobalContext GlobalContext)
        {
            // The constructor relies on this call to create the sub-objects. Any other caller of
            // Activate resets them as well.
            this.__init(GlobalContext);
            // Neither flag argument is examined; the same result is returned on every call.
            bool f = false;
            return f;
        }
        
        /// <summary>
        /// Orientation picks one corner: 0 gives 90 to 0, 1 gives 180 to 90, 2 gives 270 to 180 and
        /// 3 gives 360 to 270. The arc always spans 90 degrees. Any other value gives 0 as both the
        /// start and the end angle.
        /// </summary>
        public override short GetStartAngle(IGlobalContext GlobalContext)
        {
            // f holds the return value, and i holds the angle chosen below.
            short f = 0;
            // Stays 0 when no branch matches, which gives the zero result for unknown
            // orientations.
            short i = 0;
            if ((this.Settings.Orientation == ((short)(0))))
            {
                i = ((short)(90));
            }
            else
            {
                if ((this.Settings.Orientation == ((short)(1))))
                {
                    i = ((short)(180));
                }
                else
                {
                    if ((this.Settings.Orientation == ((short)(2))))
                    {
                        i = ((short)(270));
                    }
                    else
                    {
                        if ((this.Settings.Orientation == ((short)(3))))
                        {
                            // Corner 3 uses 360 rather than 0, so in every corner the start angle
                            // is 90 above the end angle from GetEndAngle.
                            i = ((short)(360));
                        }
                    }
                }
            }
            f = i;
            return f;
        }
        
        /// <summary>
        /// Always returns true for this element.
        /// </summary>
        public override bool IsRotated(IGlobalContext GlobalContext)
        {
            // The initial false is always overwritten, so the method never returns false.
            bool f = false;
            bool i = false;
            i = true;
            f = i;
            return f;
        }
        
        /// <summary>
        /// Returns false whatever baj is and releases nothing.
        /// </summary>
        public override bool ReleaseClientData(bool baj, IGlobalContext GlobalContext)
        {
            bool f = false;
            return f;
        }
        
        /// <summary>
        /// Must stay paired with GetStartAngle: for example, orientation 1 starts at 180 and ends
        /// at 90.
        /// </summary>
        public override short GetEndAngle(IGlobalContext GlobalContext)
        {
            // Returns 0 when no orientation matches, the same as GetStartAngle, so an unknown
            // orientation gives an arc of zero width.
            short f = 0;
            short i = 0;
            if ((this.Settings.Orientation == ((short)(0))))
            {
                i = ((short)(0));
            }
            else
            {
                if ((this.Settings.Orientation == ((short)(1))))
                {
                    i = ((short)(90));
                }
                else
                {
                    if ((this.Settings.Orientation == ((short)(2))))
                    {
                        i = ((short)(180));
                    }
                    else
                    {
                        if ((this.Settings.Orientation == ((short)(3))))
                        {
                            // Corner 3 ends at 270, one quarter turn below its start of 360.
                            i = ((short)(270));
                        }
                    }
                }
            }
            f = i;
            return f;
        }
        
        /// <summary>
        /// True only after CreateAnimationInstances has created NeedleAnimation.
        /// </summary>
        public override bool IsScaleEnabled(IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            bool i = false;
            // Casting to object turns this into a reference comparison against the context's
            // NullObject, so no equality operator defined by MeterReading is involved.
            i = (((object)(this.NeedleAnimation)) != f.Visuelembase.Constants2.NullObject);
            return i;
        }
        
        /// <summary>
        /// LayoutMode 1 takes the custom NeedleMovement. Any other mode uses GetBorderWidth, which
        /// is the style value with 100 as its fallback.
        /// </summary>
        public override short GetFullPercentage(IGlobalContext GlobalContext)
        {
            short f = 0;
            short i = 0;
            // Unlike GetDefaultInt and GetDefaultWidth, this getter doesn't check the caption:
            // with Mode 1 and NeedleMovement 75 it returns 75 even for the default style.
            if ((this.Display.Mode == ((short)(1))))
            {
                i = this.Display.Settings.NeedleMovement;
            }
            else
            {
                // With any other mode, the style's NeedleMovement value is used, or 100 when the
                // style has no entry.
                i = this.GetBorderWidth(GlobalContext);
            }
            f = i;
            return f;
        }
        
        /// <summary>
        /// LayoutMode 1 takes the custom LabelOffset. Otherwise the style value is used, with 50 as
        /// its fallback; DINT_TO_INT narrows it to a short.
        /// </summary>
        public override short GetCenterPercent(IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            short i = 0;
            short j = 0;
            if ((this.Display.Mode == ((short)(1))))
            {
                j = this.Display.Settings.LabelOffset;
            }
            else
            {
                // The style lookup returns a 32-bit value with 50 as the fallback, so with no
                // entry this branch returns 50.
                j = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(f.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-LabelOffset", 50, null, GlobalContext));
            }
            i = j;
            return i;
        }
        
        /// <summary>
        /// In the default style, the offset is the shorter of Extra1 and Extra2 divided by the
        /// style factor, with 20 as the fallback. Integer division applies, so 200 and 150 with a
        /// factor of 20 give 7.
        /// </summary>
        public override short GetZeroOffset(IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            short i = 0;
            short j = 0;
            short k = 0;
            // The default-name test comes first, so with the default caption the Mode 1 value
            // OriginalOffset is never used.
            if (this.Config.Brush.Caption.Equals(f.Visuelemmeter.MeterDefaults.DefaultName))
            {
                // The factor divides with integer division, so it must not be 0: a style value of
                // 0 makes the division below throw DivideByZeroException.
                k = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(f.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-OriginOffsetFactor", 20, null, GlobalContext));
                // Element kinds 8 and 10 measure against OriginalRect, and all other kinds measure
                // against BaseRect. The single | evaluates both comparisons, which has no side
                // effects here.
                if (((this.ElementKind == ((int)(8))) 
                            | (this.ElementKind == ((int)(10)))))
                {
                    // The shorter side decides the offset: with Extra1 = 90 and Extra2 = 300 and
                    // the fallback factor of 20, Math.Min gives 90 and the result is 4, the
                    // remainder being dropped.
                    j = ((short)((System.Math.Min(this.OriginalRect.Extra1, this.OriginalRect.Extra2) 
                                    / k)));
                }
                else
                {
                    // For any ElementKind other than 8 or 10, BaseRect is measured instead: with
                    // 120 and 90 and a factor of 20, the result is 4.
                    j = ((short)((System.Math.Min(this.BaseRect.Extra1, this.BaseRect.Extra2) 
                                    / k)));
                }
            }
            else
            {
                // Outside the default style, LayoutMode 1 uses the stored OriginOffset as it is,
                // with no division.
                if ((this.Display.Mode == ((short)(1))))
                {
                    // Returned with no division, so OriginalOffset 12 gives 12.
                    j = this.Display.Settings.OriginalOffset;
                }
                else
                {
                    // Repeats the default-style calculation, so a caption that is neither the
                    // default name nor in Mode 1 gives the same offsets as the default style.
                    k = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(f.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-OriginOffsetFactor", 20, null, GlobalContext));
                    if (((this.ElementKind == ((int)(8))) 
                                | (this.ElementKind == ((int)(10)))))
                    {
                        j = ((short)((System.Math.Min(this.OriginalRect.Extra1, this.OriginalRect.Extra2) 
                                        / k)));
                    }
                    else
                    {
                        j = ((short)((System.Math.Min(this.BaseRect.Extra1, this.BaseRect.Extra2) 
                                        / k)));
                    }
                }
            }
            i = j;
            return i;
        }
        
        /// <summary>
        /// The default style always uses the style ScaleLength, with 30 as the fallback, and
        /// ignores the custom layout even when LayoutMode is 1.
        /// </summary>
        public override int GetDefaultInt(IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            int i = 0;
            int j = 0;
            if (this.Config.Brush.Caption.Equals(f.Visuelemmeter.MeterDefaults.DefaultName))
            {
                // The lookup result is narrowed by DINT_TO_INT before it is widened back to int,
                // so the result stays in the short range even though the method returns int.
                j = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(f.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-ScaleLength", 30, null, GlobalContext));
            }
            else
            {
                if ((this.Display.Mode == ((short)(1))))
                {
                    // The short ScaleLength widens to int without any change in value.
                    j = this.Display.Settings.ScaleLength;
                }
                else
                {
                    j = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(f.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-ScaleLength", 30, null, GlobalContext));
                }
            }
            i = j;
            return i;
        }
        
        /// <summary>
        /// The dx argument is ignored, and the result is always 0.
        /// </summary>
        public override float GetLabelOffset(float dx, IGlobalContext GlobalContext)
        {
            float f = 0;
            return f;
        }
        
        /// <summary>
        /// Returns the current needle reading and needs NeedleAnimation to be non-null.
        /// </summary>
        public override float GetMinimumValue(IGlobalContext GlobalContext)
        {
            float f = 0;
            // The cast restates the float type of Reading. A null NeedleAnimation makes this line
            // throw.
            f = ((float)(this.NeedleAnimation.Reading));
            return f;
        }
        
        public override short GetMidPercent(IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            short i = 0;
            short j = 0;
            // Like GetCenterPercent, this getter tests only Display.Mode: Mode 1 returns
            // UnitOffset, and any other mode returns the style UnitOffset or 50.
            if ((this.Display.Mode == ((short)(1))))
            {
                j = this.Display.Settings.UnitOffset;
            }
            else
            {
                j = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(f.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-UnitOffset", 50, null, GlobalContext));
            }
            i = j;
            return i;
        }
        
        /// <summary>
        /// The empty style is returned as it is, and any other named style is returned by its name.
        /// The default style becomes the base label plus "-" plus the corner, for example
        /// "&lt;base&gt;-BottomLeft" for orientation 2. An orientation outside 0..3 leaves a
        /// trailing "-".
        /// </summary>
        public override global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetEmptyLabel(IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            // i is the result, j holds the chosen label and k builds the corner name. All three
            // are new objects, so the returned object is never the caption object itself.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString i = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString j = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString k = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // The empty-text test runs before the default-name test, so a caption equal to
            // EmptyText never reaches the corner-name branch.
            if (this.Config.Brush.Caption.Equals(f.Visuelemmeter.MeterDefaults.EmptyText))
            {
                j.__MOVE(f.Visuelemmeter.MeterDefaults.EmptyText);
            }
            else
            {
                if (this.Config.Brush.Caption.Equals(f.Visuelemmeter.MeterDefaults.DefaultName))
                {
                    // Calls the base-class version, not this override, so the prefix comes from
                    // MeterElement5 and the call doesn't recurse.
                    k.__MOVE(base.GetEmptyLabel(GlobalContext));
                    // The "-" is added before the corner is known, so an orientation outside 0..3
                    // keeps it as the last character.
                    k.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(k, "-"));
                    if ((this.Settings.Orientation == ((short)(0))))
                    {
                        // The corner names follow the angle table in GetStartAngle: 0 is TopRight
                        // for 90 to 0, and 1 is TopLeft for 180 to 90.
                        k.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(k, "TopRight"));
                    }
                    else
                    {
                        if ((this.Settings.Orientation == ((short)(1))))
                        {
                            k.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(k, "TopLeft"));
                        }
                        else
                        {
                            if ((this.Settings.Orientation == ((short)(2))))
                            {
                                k.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(k, "BottomLeft"));
                            }
                            else
                            {
                                if ((this.Settings.Orientation == ((short)(3))))
                                {
                                    k.__MOVE(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(k, "BottomRight"));
                                }
                            }
                        }
                    }
                    j.__MOVE(k);
                }
                else
                {
                    // Any other caption becomes the label, so a style named "Dark" returns "Dark"
                    // whatever the orientation.
                    j.__MOVE(this.Config.Brush.Caption);
                }
            }
            // The label is moved into the fresh result object before it is returned.
            i.__MOVE(j);
            return i;
        }
        
        /// <summary>
        /// As in GetDefaultInt, the default style always uses the style ScaleMovement, with 38 as
        /// the fallback. Only other styles with LayoutMode 1 use the custom value.
        /// </summary>
        public override short GetDefaultWidth(IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            short i = 0;
            short j = 0;
            // The default-name branch and the final else branch make the same style lookup; only a
            // custom caption with Mode 1 returns ScaleMovement.
            if (this.Config.Brush.Caption.Equals(f.Visuelemmeter.MeterDefaults.DefaultName))
            {
                // With no ScaleMovement entry in the style, the fallback 38 is returned.
                j = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(f.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-ScaleMovement", 38, null, GlobalContext));
            }
            else
            {
                if ((this.Display.Mode == ((short)(1))))
                {
                    j = this.Display.Settings.ScaleMovement;
                }
                else
                {
                    j = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(f.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-ScaleMovement", 38, null, GlobalContext));
                }
            }
            i = j;
            return i;
        }
        
        /// <summary>
        /// Deactivation does nothing here: the sub-objects and stored values stay as they are until
        /// the next Activate or __init.
        /// </summary>
        public override void Deactivate(IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Keeps only the low 32 bits, so a Checksum of -1 gives 4294967295 and the result is never
        /// negative.
        /// </summary>
        public override long GetStartChecksum(IGlobalContext GlobalContext)
        {
            long f = 0;
            long i = 0;
            // The mask clears the upper 32 bits: a Checksum of 0x100000005 gives 5.
            i = (this.Settings.Checksum & 0xffffffffL);
            // Masking a second time doesn't change the value, so the result is the same as on the
            // line above.
            f = (i & 0xffffffffL);
            return f;
        }
        
        public override short GetFlagsDefault(IGlobalContext GlobalContext)
        {
            short f = 0;
            short i = 0;
            // Returns Settings.Flags unchanged; State.Flags, which SetValuesGeneric also writes,
            // is not read here.
            i = this.Settings.Flags;
            f = i;
            return f;
        }
        
        public override bool IsNeedleHidden(IGlobalContext GlobalContext)
        {
            bool f = false;
            bool i = false;
            // Returns exactly what the bool-only HideNeedle entry of SetValuesGeneric stored, or
            // the value __init left.
            i = this.Settings.HideNeedle;
            f = i;
            return f;
        }
        
        public override short GetBorderWidth(IGlobalContext GlobalContext)
        {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            short i = 0;
            short j = 0;
            // Reads the style's NeedleMovement with 100 as the fallback and ignores Display.Mode,
            // so Mode 1 takes effect only through GetFullPercentage.
            j = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(f.Visuelembase.Commands.Style.GetDINT("Element-Meter-Meter90-Common-NeedleMovement", 100, null, GlobalContext));
            i = j;
            return i;
        }
    }
}
