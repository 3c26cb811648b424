/*
 * Draws a round dial meter: a scale band with coloured ranges, major and minor ticks with labels,
 * a needle, an optional marker needle and a caption. Initialize shapes BaseRect, ApplyLayout
 * derives tick counts, angle steps, radii and the value-to-angle map used by ScaleAngle, and
 * Update sets CurrentAngle and records the needle rectangles. GetUpdateRects invalidates old and
 * new needle regions per client, and DrawElement then repaints what the redraw kind requires.
 * Every arc and tick path is built in the shared MeterBuffers arrays, so each must be drawn before
 * the next is built. Most virtual getters return fixed defaults, such as zero angles.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
    /// <summary>Internal non-OOP! backing class for instances of the visualization element 'MeterElement6'. Inheritance is simulated by the respective base classes and the interfaces that the backing class is derived from.</summary>
    public class MeterElement6 : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISubscriber {
        /// <summary>
        /// Set by Initialize from GetVisuMode. ApplyLayout reads it only when the arrow-design
        /// style lookup fails; kind 8 then selects StyleIndex 1.
        /// </summary>
        public short ElementKind;
        /// <summary>
        /// Working rectangle of the dial. X and Y are the top-left corner, Extra1 the width and
        /// Extra2 the height, which is how ComputeBounds turns it into corners. Initialize rebuilds
        /// it from OriginalRect and may enlarge it for rotated dials, and ApplyLayout may move it
        /// to a new origin.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint BaseRect;
        /// <summary>
        /// Tick colour scheme. ApplyLayout sets PrimaryColor to Range.ColorArgb, darkened when
        /// shadowed, and for square tick styles also sets SecondaryColor. DrawTicks and DrawPointer
        /// take a fresh copy for every tick, so per-tick colour changes never reach this field.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ValueLine;
        /// <summary>
        /// Pen settings for range polygons and scale arcs. DrawMarkers sets ValueA to 1 only around
        /// its own draw calls and then back to 0, so between calls ValueA is 0.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ScaleTick;
        /// <summary>
        /// Pen for major ticks. Version carries the size that ApplyLayout derives from
        /// Range.BorderWidth. The shadow passes in DrawPointer lower it by 2 and add the 2 back, so
        /// after every tick it is again at its layout value.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook MajorTickDimension;
        /// <summary>
        /// Pen for minor ticks, one step smaller than the major pen. For square ticks and shadow
        /// passes, DrawTicks lowers Version for one draw and adds the same amount back afterward.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook MinorTickDimension;
        /// <summary>
        /// Colours for the needle that DrawBackground draws. SecondaryColor comes from
        /// GetStartChecksum, and in style 1 PrimaryColor is set equal to it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme MainArcLine;
        /// <summary>
        /// Colours for the marker needle, which is drawn only when IsAlarmEnabled returns true.
        /// SecondaryColor comes from GetZeroChecksum.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme SecondaryArcLine;
        /// <summary>
        /// Format pattern that DrawPointer gives to TextBuilderInstance.Printf for tick labels
        /// while Commands.IsPaused is false.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString MinLabelText;
        /// <summary>
        /// Format pattern that DrawPointer uses with TextBuilderInstance.Measure for tick labels
        /// while Commands.IsPaused is true.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString MaxLabelText;
        /// <summary>
        /// Caption drawn under the hub by DrawCaptionLabel. Update fills it through the translator
        /// from Layout.Label. A Caption that equals the shared null object skips the caption.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts ScaleLabelOne;
        /// <summary>
        /// Update fills it with the translated Layout.Caption text. DrawPointer passes its Caption
        /// to TextBuilderInstance as the text buffer for each tick label.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts ScaleLabelTwo;
        /// <summary>
        /// This field and the next two define ScaleAngle's linear map. They stay 0 until
        /// ApplyLayout runs, so before the first layout ScaleAngle returns 0 for every value.
        /// </summary>
        public float CenterValue;
        public float CenterRange;
        public float ScaleFactor;
        /// <summary>
        /// Signed number of major intervals. After ApplyLayout it lies in 1..2000 or -2000..-1.
        /// Tick loops run from index 0 to this value inclusive, so a count of 10 gives 11 ticks.
        /// </summary>
        public short MajorTickCount;
        /// <summary>
        /// Signed number of minor intervals, or 0 when Range.MinorStep is near zero. With 0 the
        /// minor loop in DrawTicks still visits index 0, which lies on the first major tick and is
        /// therefore skipped.
        /// </summary>
        public short MinorTickCount;
        /// <summary>
        /// Degrees between adjacent major ticks. Its sign is that of the angle range divided by the
        /// signed count.
        /// </summary>
        public float MajorTickStep;
        /// <summary>
        /// Degrees between adjacent minor ticks. ApplyLayout leaves it unchanged when minor ticks
        /// are disabled.
        /// </summary>
        public float MinorTickStep;
        /// <summary>
        /// Value covered by one major interval. Tick labels, and FindRangeColor when useMinorStep
        /// is false, compute MinValue + index * ValuePerTick.
        /// </summary>
        public float ValuePerTick;
        /// <summary>
        /// Needle pivot in screen coordinates, set by ApplyLayout. Every polar point is offset from
        /// it with y negated, because screen y grows downward.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CartesianPoint NeedleCenter;
        /// <summary>
        /// Radius of the inner edge of the scale band in pixels, computed by ApplyLayout from the
        /// tick size.
        /// </summary>
        public short InnerRadius;
        /// <summary>
        /// Radius of the outer edge of the scale band in pixels. ApplyLayout builds it from the
        /// scaled inner radius.
        /// </summary>
        public short OuterRadius;
        /// <summary>
        /// Polar vector that places tick labels. ApplyLayout sets its length, and Update and
        /// DrawPointer set its angle for each tick and read the resulting point.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolarVector NeedleArm;
        /// <summary>
        /// Lookup table that ApplyLayout builds on the inner radius, pushed outward by
        /// Range.BorderWidth for square ticks. DrawPointer takes the inner end of each major tick
        /// from it.
        /// </summary>
        public ArcScaleMeter MajorTickPoints;
        /// <summary>
        /// Lookup table on the outer radius, pulled inward by Range.BorderWidth for square ticks.
        /// DrawPointer takes the outer end of each major tick from it.
        /// </summary>
        public ArcScaleMeter MinorTickPoints;
        /// <summary>
        /// Needle angle in whole degrees, computed by Update and clamped to the arc.
        /// GetUpdateCounter is built from it, so any change triggers invalidation for every client.
        /// </summary>
        public short CurrentAngle;
        /// <summary>
        /// Marker angle in whole degrees, set by UpdateAngleLimits. It enters the update counter
        /// only when the alarm is enabled.
        /// </summary>
        public short CurrentOffset;
        /// <summary>
        /// Integer point path handed to the drawing calls. Points is set to the shared
        /// MeterBuffers.Handlers array, and Count holds the number of valid entries.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList PaintPath;
        /// <summary>
        /// Floating-point polygon for the high-precision path. vertices is set to the shared
        /// MeterBuffers.Elements array, and kind serves as the vertex count.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape PaintData;
        /// <summary>
        /// When set, ticks, ranges and arcs are built from RadialPointer float points into
        /// PaintData instead of from integer lookup tables into PaintPath. ApplyLayout sets it from
        /// the feature flag and never clears it.
        /// </summary>
        public bool IsHighPrecision;
        /// <summary>
        /// Receives the corners of BaseRect in Initialize, after any rotation enlargement.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ClipRect;
        /// <summary>
        /// Value text that DrawElement draws on screen. Initialize empties it, and DrawElement
        /// skips the text while it is empty.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ValueText;
        /// <summary>
        /// Helper for off-screen painting and measurement. Its IsBounded flag and its size steer
        /// GetTickSize and the two-pass layout in ApplyLayout.
        /// </summary>
        public MeterElement7 Source;
        /// <summary>
        /// Formats the numbers for tick labels. DrawPointer loads a value and a pattern into it and
        /// reads PrintfText back as the label.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable TextBuilderInstance;
        /// <summary>
        /// Set by SetStaticState. DrawElement passes it to PaintsInThisPass together with the paint
        /// flags.
        /// </summary>
        public bool IsStaticState;
        public int ClientIndex;
        /// <summary>
        /// Offset subtracted from BaseRect to recover the visible part of a rotated dial, and added
        /// to the origin in ApplyLayout. Initialize sets both offsets from GetZeroOffset.
        /// </summary>
        public short OffsetY;
        public short OffsetX;
        /// <summary>
        /// Current needle bounds. DrawBackground fills them through ComputeBoundingRect when it is
        /// called with computeBounds true.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle RangeRectA;
        /// <summary>
        /// Current marker bounds, filled in the same way when the alarm is enabled.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle RangeRectB;
        /// <summary>
        /// Previous needle bounds. ComputeBoundingRect overwrites them only when the needle bounds
        /// moved, so they keep the area still to be erased.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle RangeRectC;
        /// <summary>
        /// Previous marker bounds, kept in the same way as RangeRectC.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle RangeRectD;
        /// <summary>
        /// Asks the next DrawPointer call to print the tick labels. Update sets it when a label box
        /// touches the needle region, and DrawElement clears it after drawing the pointer.
        /// </summary>
        public bool NeedsRepaint;
        public bool IsDirty;
        public bool WasClipped;
        /// <summary>
        /// CenterArea inset by one pixel. It is passed to DrawByMode together with CenterArea.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ScaleArea;
        /// <summary>
        /// Hub square around NeedleCenter, built by Initialize. ComputeBoundingRect seeds the
        /// needle bounds with its four corners.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots CenterArea;
        /// <summary>
        /// GetUpdateRects sets it when the needle or marker rect changed while labels were pending.
        /// DrawPointer then prints the labels as well.
        /// </summary>
        public bool HasChanged;
        /// <summary>
        /// When set, ticks are drawn twice to leave a dark edge. ApplyLayout takes it from
        /// Range.ShowLabels and a style setting.
        /// </summary>
        public bool IsShadowed;
        /// <summary>
        /// Arrow design, 0 or 1, chosen in ApplyLayout and passed to DrawByMode.
        /// </summary>
        public short StyleIndex;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ScaleUnitText;
        public long ChecksumState;
        /// <summary>
        /// Per-element record that deep copies share by reference. Timestamp holds the last range
        /// checksum, Threshold and Rotation the last needle and marker values, and Style the last
        /// marker rect.
        /// </summary>
        public RotatedElement AlarmState;
        /// <summary>
        /// Stays -1 while no client-specific slot is held. Update, UpdateAngleLimits and
        /// GetUpdateRects write to AlarmState only when it is not -1.
        /// </summary>
        public int ClientDataIndex;
        /// <summary>
        /// Needle value from the previous update, copied from AlarmState.Threshold before that is
        /// replaced. HasAlarmInRange compares it with CurrentValue.
        /// </summary>
        public float LastAngleLow;
        /// <summary>
        /// Needle value from the latest update, as GetMinimumValue returned it.
        /// </summary>
        public float CurrentValue;
        /// <summary>
        /// Marker value from the previous update, copied from AlarmState.Rotation before that is
        /// replaced.
        /// </summary>
        public float LastAngleHigh;
        /// <summary>
        /// Marker value from the latest update, as GetMarkerValue returned it.
        /// </summary>
        public float MarkerValue;
        /// <summary>
        /// Result of HasAlarmInRange, stored by GetUpdateRects. While it is true DrawElement forces
        /// a full redraw.
        /// </summary>
        public bool NeedsUpdate;
        /// <summary>
        /// Read from the anti-aliasing setting in Initialize. Any positive value grows the needle
        /// rects by one pixel and shortens the hubs by two.
        /// </summary>
        public int RangeCount;
        /// <summary>
        /// __init sets each ArrowPath field to refer to its own ArrowSegment.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2 ArrowSegmentA;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPaintable ArrowPathA;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2 ArrowSegmentB;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPaintable ArrowPathB;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2 ArrowSegmentC;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPaintable ArrowPathC;
        /// <summary>
        /// The single observer registered by Subscribe, null until then.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IObserver Target;
        /// <summary>
        /// Array created with three slots in __init and copied entry by entry in __MOVE.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPaintable[] CopyBuffer;
        /// <summary>
        /// 0 normally, and 2 while the first layout runs with Source not yet bounded. In state 2
        /// GetTickSize uses BaseRect.Extra1 directly.
        /// </summary>
        public short UpdateState;
        /// <summary>
        /// Configured rectangle, which this class never modifies. Hit tests, element info and
        /// GetCompleteSurroundingRect use it, and Initialize rebuilds BaseRect from it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint OriginalRect;
        /// <summary>
        /// Scale settings: value limits, major and minor steps, border width, the tick style in
        /// StartValue (1 and 2 give square ticks), colour and show flags.
        /// </summary>
        public MeterStyle2 Range;
        /// <summary>
        /// Label geometry and font: Width, Height, Mode, the Element font, and the label and
        /// caption texts.
        /// </summary>
        public MeterElement3 Layout;
        /// <summary>
        /// Range table. Data.Label.Index is the number of ranges, and Segments hold RangeBegin,
        /// RangeEnd and Color. Data.IsEnabled switches to colour-scale mode, and Data.IsReady
        /// affects range visibility.
        /// </summary>
        public MeterHolder Data2;

        /// <summary>Internal constructor. Can be used to create an instance of the visualization element in non-OOP code (FBs etc.).</summary>
        /// <param name="GlobalContext">A valid context for the generated code.</param>
        public MeterElement6(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)  {
            // The cast throws InvalidCastException when the context is an IGlobalContext of
            // another type.
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            // Activate runs __init, so every field is reset whenever the element is activated.
            Activate(false, false, GlobalContext);
        }
        /// <summary>Initializes the instance variables for this instance. Creates internal copies instead of assigning references.</summary>
        /// <param name="GlobalContext">A valid context for the generated code.</param>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  {
            // The base class initialises its own fields first. Every field below then gets a fresh
            // object, so after construction no two instances share a sub-object.
            base.__init(GlobalContext);
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            ElementKind = 0;
            BaseRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            ValueLine = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            ScaleTick = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            MajorTickDimension = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            MinorTickDimension = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            MainArcLine = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            SecondaryArcLine = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            // Both label patterns are created from MeterThresholds.LowLimit, so they start out
            // equal.
            MinLabelText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(globalContext.Visuelemmeter.MeterThresholds.LowLimit);
            MaxLabelText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(globalContext.Visuelemmeter.MeterThresholds.LowLimit);
            ScaleLabelOne = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
            ScaleLabelTwo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
            CenterValue = 0F;
            CenterRange = 0F;
            ScaleFactor = 0F;
            MajorTickCount = 0;
            MinorTickCount = 0;
            MajorTickStep = 0F;
            MinorTickStep = 0F;
            ValuePerTick = 0F;
            NeedleCenter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CartesianPoint(GlobalContext);
            InnerRadius = 0;
            OuterRadius = 0;
            NeedleArm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolarVector(GlobalContext);
            // Both tables start empty. ApplyLayout must build them before DrawPointer reads them
            // on the integer path.
            MajorTickPoints = new ArcScaleMeter(GlobalContext);
            MinorTickPoints = new ArcScaleMeter(GlobalContext);
            CurrentAngle = 0;
            CurrentOffset = 0;
            PaintPath = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
            PaintData = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape(GlobalContext);
            IsHighPrecision = false;
            ClipRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            ValueText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            Source = new MeterElement7(GlobalContext);
            TextBuilderInstance = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable(GlobalContext);
            IsStaticState = false;
            // -1 means no client slot is assigned; several methods test for it.
            ClientIndex = -1;
            OffsetY = 0;
            OffsetX = 0;
            RangeRectA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            RangeRectB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            RangeRectC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            RangeRectD = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            NeedsRepaint = false;
            IsDirty = false;
            WasClipped = false;
            ScaleArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            CenterArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            HasChanged = false;
            IsShadowed = false;
            StyleIndex = 0;
            ScaleUnitText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            ChecksumState = 0;
            AlarmState = new RotatedElement(GlobalContext);
            ClientDataIndex = -1;
            LastAngleLow = 0F;
            CurrentValue = 0F;
            LastAngleHigh = 0F;
            MarkerValue = 0F;
            NeedsUpdate = false;
            RangeCount = 0;
            ArrowSegmentA = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2(GlobalContext);
            // Each path field aliases the segment created just before it, so a change made through
            // either name reaches the same object.
            ArrowPathA = ArrowSegmentA;
            ArrowSegmentB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2(GlobalContext);
            ArrowPathB = ArrowSegmentB;
            ArrowSegmentC = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2(GlobalContext);
            ArrowPathC = ArrowSegmentC;
            Target = null;
            // Three slots.
            CopyBuffer = __Predefined.__ArrayCopy.__CREATE_34(new int[] { 3 }, GlobalContext);
            UpdateState = 0;
            OriginalRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            Range = new MeterStyle2(GlobalContext);
            Layout = new MeterElement3(GlobalContext);
            Data2 = new MeterHolder(GlobalContext);
        }
        /// <summary>Returns a deep copy of this instance.</summary>
        /// <param name="GlobalContext">A valid context for the generated code.</param>
        /// <returns>Deep copy of this instance.</returns>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            // The constructor runs __init through Activate, and __MOVE then overwrites every field
            // from this instance, so no copied member keeps its default.
            MeterElement6 __pvi_0 = new MeterElement6(GlobalContext);
            __pvi_0.__MOVE(this, GlobalContext);
            return __pvi_0;
        }
        /// <summary>Copies the contents from 'obj' to the instance. The internal variables are copied instead of being assigned by reference.</summary>
        /// <param name="obj">A valid instance of 'MeterElement6' from which the contents are to be copied.</param>
        /// <param name="GlobalContext">A valid context for the generated code.</param>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  {
            // The cast throws InvalidCastException when obj is not a MeterElement6.
            MeterElement6 __p = (MeterElement6) obj;
            // Data, Visualisation and Owner are taken by reference, so the copy renders into the
            // same client data as the source.
            Data = __p.Data;
            Visualisation = __p.Visualisation;
            Owner = __p.Owner;
            Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)__p.Toggle.__getDeepCopy(GlobalContext);
            ElementKind = __p.ElementKind;
            BaseRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)__p.BaseRect.__getDeepCopy(GlobalContext);
            ValueLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)__p.ValueLine.__getDeepCopy(GlobalContext);
            ScaleTick = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)__p.ScaleTick.__getDeepCopy(GlobalContext);
            MajorTickDimension = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)__p.MajorTickDimension.__getDeepCopy(GlobalContext);
            MinorTickDimension = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)__p.MinorTickDimension.__getDeepCopy(GlobalContext);
            MainArcLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)__p.MainArcLine.__getDeepCopy(GlobalContext);
            SecondaryArcLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)__p.SecondaryArcLine.__getDeepCopy(GlobalContext);
            // String members are copied into the target's existing string objects rather than
            // replaced by the source's objects.
            MinLabelText.__MOVE(__p.MinLabelText);
            MaxLabelText.__MOVE(__p.MaxLabelText);
            ScaleLabelOne = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)__p.ScaleLabelOne.__getDeepCopy(GlobalContext);
            ScaleLabelTwo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)__p.ScaleLabelTwo.__getDeepCopy(GlobalContext);
            // These numeric and flag fields are value types, so plain assignment copies them.
            CenterValue = (float)__p.CenterValue;
            CenterRange = (float)__p.CenterRange;
            ScaleFactor = (float)__p.ScaleFactor;
            MajorTickCount = __p.MajorTickCount;
            MinorTickCount = __p.MinorTickCount;
            MajorTickStep = (float)__p.MajorTickStep;
            MinorTickStep = (float)__p.MinorTickStep;
            ValuePerTick = (float)__p.ValuePerTick;
            NeedleCenter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CartesianPoint)__p.NeedleCenter.__getDeepCopy(GlobalContext);
            InnerRadius = __p.InnerRadius;
            OuterRadius = __p.OuterRadius;
            NeedleArm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolarVector)__p.NeedleArm.__getDeepCopy(GlobalContext);
            MajorTickPoints = (ArcScaleMeter)__p.MajorTickPoints.__getDeepCopy(GlobalContext);
            MinorTickPoints = (ArcScaleMeter)__p.MinorTickPoints.__getDeepCopy(GlobalContext);
            CurrentAngle = __p.CurrentAngle;
            CurrentOffset = __p.CurrentOffset;
            PaintPath = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)__p.PaintPath.__getDeepCopy(GlobalContext);
            PaintData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape)__p.PaintData.__getDeepCopy(GlobalContext);
            IsHighPrecision = __p.IsHighPrecision;
            ClipRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__p.ClipRect.__getDeepCopy(GlobalContext);
            ValueText.__MOVE(__p.ValueText);
            Source = (MeterElement7)__p.Source.__getDeepCopy(GlobalContext);
            TextBuilderInstance = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable)__p.TextBuilderInstance.__getDeepCopy(GlobalContext);
            IsStaticState = __p.IsStaticState;
            ClientIndex = __p.ClientIndex;
            OffsetY = __p.OffsetY;
            OffsetX = __p.OffsetX;
            RangeRectA = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__p.RangeRectA.__getDeepCopy(GlobalContext);
            RangeRectB = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__p.RangeRectB.__getDeepCopy(GlobalContext);
            RangeRectC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__p.RangeRectC.__getDeepCopy(GlobalContext);
            RangeRectD = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)__p.RangeRectD.__getDeepCopy(GlobalContext);
            NeedsRepaint = __p.NeedsRepaint;
            IsDirty = __p.IsDirty;
            WasClipped = __p.WasClipped;
            ScaleArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__p.ScaleArea.__getDeepCopy(GlobalContext);
            CenterArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)__p.CenterArea.__getDeepCopy(GlobalContext);
            HasChanged = __p.HasChanged;
            IsShadowed = __p.IsShadowed;
            StyleIndex = __p.StyleIndex;
            ScaleUnitText.__MOVE(__p.ScaleUnitText);
            ChecksumState = __p.ChecksumState;
            // AlarmState, the arrow paths and Target are shared with the source, not copied. The
            // copies stay linked to the original's objects.
            AlarmState = __p.AlarmState;
            ClientDataIndex = __p.ClientDataIndex;
            LastAngleLow = (float)__p.LastAngleLow;
            CurrentValue = (float)__p.CurrentValue;
            LastAngleHigh = (float)__p.LastAngleHigh;
            MarkerValue = (float)__p.MarkerValue;
            NeedsUpdate = __p.NeedsUpdate;
            RangeCount = __p.RangeCount;
            ArrowSegmentA = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)__p.ArrowSegmentA.__getDeepCopy(GlobalContext);
            // ArrowPathA is taken from the source, so it refers to the source's segment rather
            // than to the newly copied ArrowSegmentA.
            ArrowPathA = __p.ArrowPathA;
            ArrowSegmentB = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)__p.ArrowSegmentB.__getDeepCopy(GlobalContext);
            ArrowPathB = __p.ArrowPathB;
            ArrowSegmentC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)__p.ArrowSegmentC.__getDeepCopy(GlobalContext);
            ArrowPathC = __p.ArrowPathC;
            Target = __p.Target;
            // The entries are copied into this instance's own three-slot array, which must already
            // exist from __init.
            __Predefined.__ArrayCopy.__MOVE(__p.CopyBuffer, CopyBuffer, GlobalContext);
            UpdateState = __p.UpdateState;
            OriginalRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)__p.OriginalRect.__getDeepCopy(GlobalContext);
            Range = (MeterStyle2)__p.Range.__getDeepCopy(GlobalContext);
            Layout = (MeterElement3)__p.Layout.__getDeepCopy(GlobalContext);
            Data2 = (MeterHolder)__p.Data2.__getDeepCopy(GlobalContext);
        }
        /// <summary>
        /// Every activation resets the element through __init, whatever isInitial and isRetain say.
        /// The result is always false.
        /// </summary>
        public override bool Activate(bool isInitial, bool isRetain, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  {
            __init(GlobalContext);
            bool __Activate_result = false;
            return __Activate_result;
        }
        /// <summary>
        /// Returns 0. ApplyLayout uses it as the frame colour of the marker arc.
        /// </summary>
        public virtual long GetZeroChecksum(IGlobalContext GlobalContext)  {
            long __GetZeroChecksum_result = 0;
            long value = 0;
            __GetZeroChecksum_result = value & 0xFFFFFFFF;
            return __GetZeroChecksum_result;
        }
        /// <summary>
        /// Returns the side of the square that the dial is laid out in. ApplyLayout,
        /// DrawBackground, DrawCaptionLabel and Initialize all take their sizes from it.
        /// </summary>
        public virtual short GetTickSize(IGlobalContext GlobalContext)  {
            short __GetTickSize_result = 0;
            float width = 1F;
            float height = 0F;
            float size = 0F;
            // During the first layout pass (UpdateState 2) the element width is used directly,
            // because Source has not been bounded yet.
            if (UpdateState == 2) {
                __GetTickSize_result = BaseRect.Extra1;
            } else {
                width = (float) Source.GetWidth(GlobalContext);
                height = (float) Source.GetHeight(GlobalContext);
                // Fits the tick area to the Source aspect ratio. When the rect is relatively wider
                // than Source, the size is derived from the height. Example: Extra1 200, Extra2
                // 100, Source 400x100: 200*400 > 100*100, so size = 100*100/400 = 25. Otherwise
                // Extra1 is used as is.
                if (BaseRect.Extra1 * width > BaseRect.Extra2 * height) {
                    // This branch needs the left-hand product to be the larger one. For
                    // non-negative sizes that requires a width above 0, so the divisor is never
                    // zero here.
                    size = (float) (height * BaseRect.Extra2 / width);
                } else {
                    size = (float) BaseRect.Extra1;
                }
                // The size is truncated toward zero by the int cast and then narrowed to 16 bits,
                // so 24.9 becomes 24.
                __GetTickSize_result = __Predefined.__ConversionFunctions.DINT_TO_INT((int) size);
            }
            return __GetTickSize_result;
        }
        /// <summary>
        /// Returns 0. When the scale is enabled, Update maps this value to the needle angle, and
        /// IsRangeVisible tests ranges against it.
        /// </summary>
        public virtual float GetMinimumValue(IGlobalContext GlobalContext)  {
            float __GetMinimumValue_result = 0F;
            return __GetMinimumValue_result;
        }
        /// <summary>
        /// Builds a 32-bit checksum over every range bound, then MinValue, MaxValue, MajorStep and
        /// MinorStep. Each VisuFctAddChecksum call takes the previous checksum as input.
        /// GetUpdateRects compares the result with AlarmState.Timestamp to detect a change in any
        /// of these.
        /// </summary>
        public virtual long ComputeRangeChecksum(IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            long checksum = 0;
            short index = 0;
            // With no ranges defined, only the four scale parameters enter the checksum.
            if (Data2.Data.Label.Index > 0) {
                index = 0;
                for (;!(index > Data2.Data.Label.Index - 1);index++) {
                    // Range bounds are scaled by one million and truncated to an integer before
                    // being added. Changes smaller than 1e-6 therefore do not alter the checksum.
                    // Each step is masked to 32 bits.
                    checksum = globalContext.Visuelembase.VisuFctAddChecksum(__Predefined.__ConversionFunctions.LREAL_TO_UDINT(Data2.Data.Label.Segments[index].RangeBegin * 1000000F), checksum, GlobalContext) & 0xFFFFFFFF;
                    checksum = globalContext.Visuelembase.VisuFctAddChecksum(__Predefined.__ConversionFunctions.LREAL_TO_UDINT(Data2.Data.Label.Segments[index].RangeEnd * 1000000F), checksum, GlobalContext) & 0xFFFFFFFF;
                }
            }
            checksum = globalContext.Visuelembase.VisuFctAddChecksum(__Predefined.__ConversionFunctions.LREAL_TO_UDINT(Range.MinValue * 1000000F), checksum, GlobalContext) & 0xFFFFFFFF;
            checksum = globalContext.Visuelembase.VisuFctAddChecksum(__Predefined.__ConversionFunctions.LREAL_TO_UDINT(Range.MaxValue * 1000000F), checksum, GlobalContext) & 0xFFFFFFFF;
            checksum = globalContext.Visuelembase.VisuFctAddChecksum(__Predefined.__ConversionFunctions.LREAL_TO_UDINT(Range.MajorStep * 1000000F), checksum, GlobalContext) & 0xFFFFFFFF;
            checksum = globalContext.Visuelembase.VisuFctAddChecksum(__Predefined.__ConversionFunctions.LREAL_TO_UDINT(Range.MinorStep * 1000000F), checksum, GlobalContext) & 0xFFFFFFFF;
            return checksum;
        }
        /// <summary>
        /// Does nothing on deactivation. Client data is given back through ReleaseClientData
        /// instead.
        /// </summary>
        public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        /// <summary>
        /// Always returns false.
        /// </summary>
        public override bool Destruct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  {
            bool __Destruct_result = false;
            return __Destruct_result;
        }
        /// <summary>
        /// Builds a fresh empty string on each call, so Initialize can copy it into ValueText
        /// without sharing an instance.
        /// </summary>
        public virtual __Predefined.__IecString GetEmptyLabel(IGlobalContext GlobalContext)  {
            __Predefined.__IecString __GetEmptyLabel_result = new __Predefined.__IecString();
            __Predefined.__IecString label = new __Predefined.__IecString();
            __GetEmptyLabel_result.__MOVE(label);
            return __GetEmptyLabel_result;
        }
        /// <summary>
        /// Unlike GetSurroundingRect, this works from OriginalRect. For rotated dials it therefore
        /// returns the configured box rather than the enlarged BaseRect.
        /// </summary>
        public override IVisuStructSimpleRectangle GetCompleteSurroundingRect(IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            IVisuStructSimpleRectangle __GetCompleteSurroundingRect_result = new cmpvisuhandler.VisuRectangle(GlobalContext);
            visuelembase.ChildSlots slots = new visuelembase.ChildSlots(GlobalContext);
            globalContext.Visuelembase.ShapeToRectangle(OriginalRect, slots, GlobalContext);
            __GetCompleteSurroundingRect_result = globalContext.Visuelembase.RegionToRect(slots, GlobalContext);
            return __GetCompleteSurroundingRect_result;
        }
        /// <summary>
        /// Only one observer is kept; a later call replaces the earlier one.
        /// </summary>
        public virtual void Subscribe(visuelembase.IObserver observer, IGlobalContext GlobalContext)  {
            Target = observer;
        }
        /// <summary>
        /// Returns 0, so by default Initialize sets OffsetX and OffsetY to 0 for every rotated
        /// layout.
        /// </summary>
        public virtual short GetZeroOffset(IGlobalContext GlobalContext)  {
            short __GetZeroOffset_result = 0;
            short value = 0;
            __GetZeroOffset_result = value;
            return __GetZeroOffset_result;
        }
        /// <summary>
        /// Reports whether the element needs painting. Through handled and fullRedraw it also tells
        /// DrawElement which kind of redraw to do. handled is always set to true, so DrawElement
        /// always treats a painted pass as at least a partial redraw.
        /// </summary>
        public virtual bool CheckVisibility(long paintFlags, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper handled, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper fullRedraw, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __CheckVisibility_result = false;
            visuelembase.ShapePoint rect = new visuelembase.ShapePoint(GlobalContext);
            visuelembase.ChildSlots bounds = new visuelembase.ChildSlots(GlobalContext);
            // look is a fresh ElementLook, so InflateRegion receives its initial Version value.
            visuelembase.ElementLook look = new visuelembase.ElementLook(GlobalContext);
            // For rotated quarter and half dials, BaseRect holds the full circle. This derives the
            // visible part by shifting the origin and halving the matching dimensions. Example:
            // 90..0 keeps the right half of the width and the top half of the height.
            if (IsRotated(GlobalContext)) {
                rect = (visuelembase.ShapePoint) BaseRect.__getDeepCopy(GlobalContext);
                rect.X = (short)(rect.X - OffsetX);
                rect.Y = (short)(rect.Y - OffsetY);
                if (GetStartAngle(GlobalContext) == 90 & GetEndAngle(GlobalContext) == 0) {
                    rect.X = (short)(rect.X + rect.Extra1 / 2);
                    rect.Extra2 = (short)(rect.Extra2 / 2);
                    rect.Extra1 = (short)(rect.Extra1 / 2);
                } else if (GetStartAngle(GlobalContext) == 180 & GetEndAngle(GlobalContext) == 90) {
                    rect.Extra2 = (short)(rect.Extra2 / 2);
                    rect.Extra1 = (short)(rect.Extra1 / 2);
                } else if (GetStartAngle(GlobalContext) == 270 & GetEndAngle(GlobalContext) == 180) {
                    rect.Y = (short)(rect.Y + rect.Extra2 / 2);
                    rect.Extra2 = (short)(rect.Extra2 / 2);
                    rect.Extra1 = (short)(rect.Extra1 / 2);
                } else if (GetStartAngle(GlobalContext) == 360 & GetEndAngle(GlobalContext) == 270) {
                    rect.X = (short)(rect.X + rect.Extra1 / 2);
                    rect.Y = (short)(rect.Y + rect.Extra2 / 2);
                    rect.Extra2 = (short)(rect.Extra2 / 2);
                    rect.Extra1 = (short)(rect.Extra1 / 2);
                } else if (GetStartAngle(GlobalContext) == 360 & GetEndAngle(GlobalContext) == 180) {
                    rect.Y = (short)(rect.Y + rect.Extra2 / 2);
                    rect.Extra2 = (short)(rect.Extra2 / 2);
                } else if (GetStartAngle(GlobalContext) == 270 & GetEndAngle(GlobalContext) == 90) {
                    rect.Extra1 = (short)(rect.Extra1 / 2);
                } else if (GetStartAngle(GlobalContext) == 90 & GetEndAngle(GlobalContext) == -90) {
                    rect.X = (short)(rect.X + rect.Extra1 / 2);
                    rect.Extra1 = (short)(rect.Extra1 / 2);
                }
                // ComputeBounds turns the corner-and-size rect into corner points in bounds.
                ComputeBounds(rect, bounds, GlobalContext);
            } else {
                ComputeBounds(BaseRect, bounds, GlobalContext);
            }
            // The bounds are grown before the redraw test, so pixels at the edge of the dial count
            // as part of it.
            globalContext.Visuelembase.InflateRegion(bounds, look.Version, GlobalContext);
            // Visible when the surrounding area test hits, or when the renderer reports the bounds
            // as needing redraw. A hit of the area test also requests a full redraw.
            __CheckVisibility_result = HitTestArea(GlobalContext) || Data.GlobalData.ChartMath.DrawRegion(bounds, Data, GlobalContext);
            fullRedraw.value = HitTestArea(GlobalContext);
            handled.value = true;
            return __CheckVisibility_result;
        }
        /// <summary>
        /// The cast throws InvalidCastException unless clientData is a ClientData2. The result is
        /// always false.
        /// </summary>
        public override bool SetClientData(IVisuStructClientData clientData, IGlobalContext GlobalContext)  {
            bool __SetClientData_result = false;
            Data = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) clientData;
            return __SetClientData_result;
        }
        /// <summary>
        /// Draws one needle through DrawByMode and then, if asked, records its bounds. The same
        /// colour scheme is passed as both fill and frame colours. The result is always false.
        /// </summary>
        public virtual bool DrawArcSegment(visuelembase.VisualElement renderer, visuelembase.RenderTarget target, bool computeBounds, short outerLength, short innerLength, short size, float angle, bool hidden, visuelembase.FilledColorScheme colors, short flags, float startValue, float endValue, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle previousBounds, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            // The colour scheme is copied so the renderer cannot alter the caller's scheme.
            colors = (visuelembase.FilledColorScheme) colors.__getDeepCopy(GlobalContext);
            bool __DrawArcSegment_result = false;
            // PaintPath, NeedleCenter, ScaleArea and CenterArea are handed to DrawByMode.
            // ComputeBoundingRect then reads PaintPath, so the bounds reflect the path this call
            // leaves there.
            globalContext.Visuelembase.Commands.Drawer.DrawByMode(PaintPath, renderer, target, Data, computeBounds, outerLength, innerLength, size, NeedleCenter, angle, hidden, startValue, endValue, ScaleArea, CenterArea, colors, colors, true, flags, StyleIndex, globalContext.Visuelemmeter.MeterBuffers.Handlers, 1F, GlobalContext);
            // Update passes true and DrawElement passes false, so the stored needle rects always
            // come from Update.
            if (computeBounds) {
                ComputeBoundingRect(bounds, previousBounds, GlobalContext);
            }
            return __DrawArcSegment_result;
        }
        public virtual float GetMarkerValue(IGlobalContext GlobalContext)  {
            float __GetMarkerValue_result = 0F;
            return __GetMarkerValue_result;
        }
        public override short ElementInfo(IVisu_StructElementInfo info, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            short __ElementInfo_result = 0;
            // For the matching info request, a registered client index marks the alarm state
            // active.
            if (globalContext.Visuelembase.InfoCodeSet.yy == ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info).RequestedInfo) {
                if (!(ClientDataIndex == -1)) {
                    AlarmState.IsActive = true;
                }
            }
            IntWrapper indexWrapper = new IntWrapper(ClientIndex);
            // rect refers to OriginalRect itself, not to a copy, so HandleElementInfo sees the
            // configured box.
            visuelembase.ShapePoint rect = OriginalRect;
            // HandleElementInfo may change the client index, so it is read back from the wrapper.
            short infoResult = globalContext.Visuelembase.HandleElementInfo(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) info), false, false, null, this, indexWrapper, rect, GlobalContext);
            ClientIndex = indexWrapper.value;
            __ElementInfo_result = infoResult;
            return __ElementInfo_result;
        }
        public virtual visuelembase.ChildSlots BuildIndicatorQuad(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint first, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint second, short size, IGlobalContext GlobalContext)  {
            // Both points are copied first, so the caller's points stay unchanged.
            first = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) first.__getDeepCopy(GlobalContext);
            second = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) second.__getDeepCopy(GlobalContext);
            visuelembase.ChildSlots __BuildIndicatorQuad_result = new visuelembase.ChildSlots(GlobalContext);
            visuelembase.ChildSlots quad = new visuelembase.ChildSlots(GlobalContext);
            // A square of side size centred on one of the two points. The first point is used with
            // Divisions 1, the second otherwise, matching the end where the ticks sit. Corners run
            // top-left, top-right, bottom-right, bottom-left. Example: centre (50,50) and size 6
            // give (47,47), (53,47), (53,53), (47,53).
            if (Range.Divisions == 1) {
                quad.Items[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) first.__getDeepCopy(GlobalContext);
            } else {
                quad.Items[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) second.__getDeepCopy(GlobalContext);
            }
            // size / 2 is integer division, so an odd size puts one pixel more on the right and
            // bottom. For example, size 5 around x 50 spans 48 to 53.
            quad.Items[0].X = (short)(quad.Items[0].X - size / 2);
            quad.Items[0].Y = (short)(quad.Items[0].Y - size / 2);
            quad.Items[1] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) quad.Items[0].__getDeepCopy(GlobalContext);
            quad.Items[1].X = (short)(quad.Items[1].X + size);
            quad.Items[2] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) quad.Items[1].__getDeepCopy(GlobalContext);
            quad.Items[2].Y = (short)(quad.Items[1].Y + size);
            quad.Items[3] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) quad.Items[0].__getDeepCopy(GlobalContext);
            quad.Items[3].Y = (short)(quad.Items[3].Y + size);
            __BuildIndicatorQuad_result = (visuelembase.ChildSlots) quad.__getDeepCopy(GlobalContext);
            return __BuildIndicatorQuad_result;
        }
        /// <summary>
        /// Returns 0. DrawBackground uses it as the marker hub percentage, which makes the marker's
        /// outer length 0 by default.
        /// </summary>
        public virtual short GetSecondaryOffset(IGlobalContext GlobalContext)  {
            short __GetSecondaryOffset_result = 0;
            short value = 0;
            __GetSecondaryOffset_result = value;
            return __GetSecondaryOffset_result;
        }
        /// <summary>
        /// Always returns false.
        /// </summary>
        public virtual bool ReleaseClientData(bool retain, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __ReleaseClientData_result = false;
            // Client data is released only when not retained and when client-specific data is in
            // use. The index is then set back to -1.
            if ((!(retain) & globalContext.Visuelembase.Commands.IsRunning)) {
                if (!(ClientDataIndex == -1)) {
                    globalContext.Visuelembase.Commands.Pump.Release(ClientDataIndex, GlobalContext);
                    ClientDataIndex = -1;
                }
            }
            return __ReleaseClientData_result;
        }
        /// <summary>
        /// Decides whether a label box overlaps the needle. It is true when area touches
        /// RangeRectC, or touches RangeRectA grown by one pixel when RangeCount is positive. area
        /// is copied, so the caller's box is left untouched.
        /// </summary>
        public virtual bool CheckRedraw(visuelembase.ChildSlots area, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            area = (visuelembase.ChildSlots) area.__getDeepCopy(GlobalContext);
            bool __CheckRedraw_result = false;
            cmpvisuhandler.VisuRectangle rect = new cmpvisuhandler.VisuRectangle(GlobalContext);
            __CheckRedraw_result = false;
            if (RangeCount > 0) {
                rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) RangeRectA.__getDeepCopy(GlobalContext);
                globalContext.Visuelembase.DeflateRect(rect, -1, -1, -1, -1, GlobalContext);
            } else {
                rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) RangeRectA.__getDeepCopy(GlobalContext);
            }
            if ((globalContext.Visuelembase.RectTouchesRedrawArea(area, RangeRectC, GlobalContext) | globalContext.Visuelembase.RectTouchesRedrawArea(area, rect, GlobalContext))) {
                __CheckRedraw_result = true;
            }
            return __CheckRedraw_result;
        }
        /// <summary>
        /// Returns quadrant 1..4, counter-clockwise from +x with y up, for an angle in radians.
        /// Angles on the x axis (|sin| &lt; 1e-7) are ambiguous. upperFirst assigns them to
        /// quadrant 2 or 4, otherwise to 3 or 1. Example: pi with upperFirst gives 2; 0 without it
        /// gives 1.
        /// </summary>
        public virtual short GetQuadrant(float angle, bool upperFirst, IGlobalContext GlobalContext)  {
            short __GetQuadrant_result = 0;
            float sine = 0F;
            float cosine = 0F;
            bool onAxis = false;
            sine = (float) System.Math.Sin(angle);
            cosine = (float) System.Math.Cos(angle);
            onAxis = System.Math.Abs(sine) < 0.0000001F;
            if (onAxis) {
                if (upperFirst) {
                    if (cosine < 0) {
                        __GetQuadrant_result = 2;
                    } else {
                        __GetQuadrant_result = 4;
                    }
                } else {
                    if (cosine < 0) {
                        __GetQuadrant_result = 3;
                    } else {
                        __GetQuadrant_result = 1;
                    }
                }
            } else {
                // Example: 2.0 radians has sine 0.91 and cosine -0.42, which gives quadrant 2.
                if (sine >= 0 & cosine >= 0) {
                    __GetQuadrant_result = 1;
                } else if (sine >= 0 & cosine < 0) {
                    __GetQuadrant_result = 2;
                } else if (sine <= 0 & cosine < 0) {
                    // Only angles with |sine| of at least 1e-7 reach these tests, so the zero
                    // shared by both sine comparisons never decides the result.
                    __GetQuadrant_result = 3;
                } else {
                    // The remaining case is a negative sine with a non-negative cosine. For
                    // example, -0.5 radians gives 4.
                    __GetQuadrant_result = 4;
                }
            }
            return __GetQuadrant_result;
        }
        /// <summary>
        /// Returns 51. ApplyLayout scales InnerRadius by this value over 50.
        /// </summary>
        public virtual short GetDefaultWidth(IGlobalContext GlobalContext)  {
            short __GetDefaultWidth_result = 0;
            short value = 0;
            value = 51;
            __GetDefaultWidth_result = value;
            return __GetDefaultWidth_result;
        }
        /// <summary>
        /// Returns Constants2.Mask8192 limited to 32 bits. DrawElement ORs it into the text flags
        /// for the value text.
        /// </summary>
        public virtual long GetChecksumBase(IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            long __GetChecksumBase_result = 0;
            long value = 0;
            value = globalContext.Visuelembase.Constants2.Mask8192 & 0xFFFFFFFF;
            __GetChecksumBase_result = value & 0xFFFFFFFF;
            return __GetChecksumBase_result;
        }
        /// <summary>
        /// Float counterpart of BuildIndicatorQuad, used on the high-precision path. size / 2 is
        /// still integer division before the conversion, so size 5 gives corners 2 to the left and
        /// 3 to the right of the chosen point.
        /// </summary>
        public virtual visuelembase.PointQuad BuildIndicatorPoints(visuelembase.Point2D first, visuelembase.Point2D second, short size, IGlobalContext GlobalContext)  {
            first = (visuelembase.Point2D) first.__getDeepCopy(GlobalContext);
            second = (visuelembase.Point2D) second.__getDeepCopy(GlobalContext);
            visuelembase.PointQuad __BuildIndicatorPoints_result = new visuelembase.PointQuad(GlobalContext);
            visuelembase.PointQuad quad = new visuelembase.PointQuad(GlobalContext);
            if (Range.Divisions == 1) {
                quad.points[0] = (visuelembase.Point2D) first.__getDeepCopy(GlobalContext);
            } else {
                quad.points[0] = (visuelembase.Point2D) second.__getDeepCopy(GlobalContext);
            }
            quad.points[0].X = (float)(quad.points[0].X - size / 2);
            quad.points[0].Y = (float)(quad.points[0].Y - size / 2);
            quad.points[1] = (visuelembase.Point2D) quad.points[0].__getDeepCopy(GlobalContext);
            quad.points[1].X = (float)(quad.points[1].X + size);
            quad.points[2] = (visuelembase.Point2D) quad.points[1].__getDeepCopy(GlobalContext);
            quad.points[2].Y = (float)(quad.points[1].Y + size);
            quad.points[3] = (visuelembase.Point2D) quad.points[0].__getDeepCopy(GlobalContext);
            quad.points[3].Y = (float)(quad.points[3].Y + size);
            __BuildIndicatorPoints_result = (visuelembase.PointQuad) quad.__getDeepCopy(GlobalContext);
            return __BuildIndicatorPoints_result;
        }
        /// <summary>
        /// Returns at once when the Toggle flag is set. isUpdateOnly is never true here, so
        /// painting depends on the PaintsInThisPass decision for paintFlags and the static state.
        /// </summary>
        public virtual bool DrawElement(long paintFlags, bool offscreen, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __DrawElement_result = false;
            visuelembase.IExtendedElementHandler handler = null;
            visuelembase.IExtendedElementHandler activeHandler = null;
            visuelembase.VisualElement renderer = null;
            visuelembase.ChildSlots bounds = new visuelembase.ChildSlots(GlobalContext);
            visuelembase.RenderTarget target = null;
            long textFlags = 0;
            visuelembase.ElementLayer layer = new visuelembase.ElementLayer(GlobalContext);
            visuelembase.ShapePoint rect = new visuelembase.ShapePoint(GlobalContext);
            bool fullPointer = false;
            bool fullRedraw = false;
            bool partialRedraw = false;
            __Predefined.__IecString textNamespace = null;
            bool drawText = true;
            bool drawScale = true;
            bool painted = false;
            bool isUpdateOnly = false;
            // A set Toggle flag skips painting before the paint pass is even checked.
            if (Toggle.IsEnabled) {
                return __DrawElement_result;
            }
            if (globalContext.Visuelembase.PaintsInThisPass(paintFlags, IsStaticState, GlobalContext) | isUpdateOnly & IsAlwaysUpdate(GlobalContext)) {
                if (!(IsAlwaysUpdate(GlobalContext)) & isUpdateOnly) {
                    return __DrawElement_result;
                }
                // Everything is drawn into the client's paint buffer.
                target = Data.PaintBuffer;
                // The visible box is derived in the same way as in CheckVisibility. Here it only
                // positions the value text.
                if (IsRotated(GlobalContext)) {
                    rect = (visuelembase.ShapePoint) BaseRect.__getDeepCopy(GlobalContext);
                    rect.X = (short)(rect.X - OffsetX);
                    rect.Y = (short)(rect.Y - OffsetY);
                    if (GetStartAngle(GlobalContext) == 90 & GetEndAngle(GlobalContext) == 0) {
                        rect.X = (short)(rect.X + rect.Extra1 / 2);
                        rect.Extra2 = (short)(rect.Extra2 / 2);
                        rect.Extra1 = (short)(rect.Extra1 / 2);
                    } else if (GetStartAngle(GlobalContext) == 180 & GetEndAngle(GlobalContext) == 90) {
                        rect.Extra2 = (short)(rect.Extra2 / 2);
                        rect.Extra1 = (short)(rect.Extra1 / 2);
                    } else if (GetStartAngle(GlobalContext) == 270 & GetEndAngle(GlobalContext) == 180) {
                        rect.Y = (short)(rect.Y + rect.Extra2 / 2);
                        rect.Extra2 = (short)(rect.Extra2 / 2);
                        rect.Extra1 = (short)(rect.Extra1 / 2);
                    } else if (GetStartAngle(GlobalContext) == 360 & GetEndAngle(GlobalContext) == 270) {
                        rect.X = (short)(rect.X + rect.Extra1 / 2);
                        rect.Y = (short)(rect.Y + rect.Extra2 / 2);
                        rect.Extra2 = (short)(rect.Extra2 / 2);
                        rect.Extra1 = (short)(rect.Extra1 / 2);
                    } else if (GetStartAngle(GlobalContext) == 360 & GetEndAngle(GlobalContext) == 180) {
                        rect.Y = (short)(rect.Y + rect.Extra2 / 2);
                        rect.Extra2 = (short)(rect.Extra2 / 2);
                    } else if (GetStartAngle(GlobalContext) == 270 & GetEndAngle(GlobalContext) == 90) {
                        rect.Extra1 = (short)(rect.Extra1 / 2);
                    } else if (GetStartAngle(GlobalContext) == 90 & GetEndAngle(GlobalContext) == -90) {
                        rect.X = (short)(rect.X + rect.Extra1 / 2);
                        rect.Extra1 = (short)(rect.Extra1 / 2);
                    }
                    ComputeBounds(rect, bounds, GlobalContext);
                } else {
                    ComputeBounds(BaseRect, bounds, GlobalContext);
                }
                // The value text goes on layer 1 with no offset.
                layer.Layer = 1;
                layer.Offset = 0;
                textFlags = ((textFlags | GetChecksumBase(GlobalContext))) & 0xFFFFFFFF;
                // Off-screen painting goes through Source. On-screen painting goes through the
                // chart renderer, which also serves as renderer for the background.
                if (offscreen) {
                    handler = Source;
                } else {
                    handler = Data.GlobalData.ChartMath;
                    renderer = Data.GlobalData.ChartMath;
                }
                activeHandler = handler;
                BoolWrapper handledWrapper = new BoolWrapper(false);
                BoolWrapper fullRedrawWrapper = new BoolWrapper(false);
                // visible decides only whether the value text is drawn. The scale is repainted
                // according to the two wrapper results.
                bool visible = CheckVisibility(paintFlags, handledWrapper, fullRedrawWrapper, GlobalContext);
                partialRedraw = handledWrapper.value;
                fullRedraw = fullRedrawWrapper.value;
                if (visible) {
                    if (!(offscreen)) {
                        // drawText is always true here, so only an empty ValueText suppresses the
                        // text.
                        if (drawText & !(globalContext.Stringutils.IsTextEmpty(ValueText.value, GlobalContext))) {
                            textFlags = ((textFlags | globalContext.Visuelembase.Constants2.FourLong)) & 0xFFFFFFFF;
                            textNamespace = globalContext.Visuelemmeter.MeterBuffers.Text;
                            // While IsAutoScale is false, as it is in this class, the text
                            // namespace is taken from the visualisation instead of
                            // MeterBuffers.Text.
                            if (!(IsAutoScale(GlobalContext))) {
                                textNamespace = new __Predefined.__IecString(Visualisation.GetNamespace((IGlobalContext) GlobalContext));
                            }
                            Data.GlobalData.ChartMath.DrawTextWithRange(textNamespace, ValueText, bounds, textFlags, layer, 0, GetDefaultChecksum(GlobalContext), true, Data, target, GlobalContext);
                        }
                    }
                }
                // Any range entered or left since the last update forces a full redraw, so range
                // colours are repainted.
                if (NeedsUpdate) {
                    fullRedraw = true;
                }
                if (fullRedraw) {
                    if (drawScale) {
                        // On the high-precision path the ranges are rendered as float polygons
                        // straight into Data.PaintBuffer. Otherwise the active handler draws
                        // integer polygons.
                        if ((IsHighPrecision)) {
                            DrawArcRanges(GlobalContext);
                        } else {
                            DrawRanges(activeHandler, target, GlobalContext);
                        }
                        // NeedsRepaint is held true during this DrawPointer call so that the scale
                        // labels are printed, and cleared after it.
                        NeedsRepaint = true;
                        DrawPointer(activeHandler, target, true, GlobalContext);
                        NeedsRepaint = false;
                        // Minor ticks are drawn only when Range.ShowScale is set. Major ticks and
                        // labels came from the DrawPointer call just above.
                        if (Range.ShowScale) {
                            DrawTicks(activeHandler, target, GlobalContext);
                        }
                        // The inner arc is drawn when Range.ShowNeedle is set, and the outer arc
                        // when Range.Transparent is set.
                        DrawMarkers(activeHandler, target, InnerRadius, Range.ShowNeedle, GlobalContext);
                        DrawMarkers(activeHandler, target, OuterRadius, Range.Transparent, GlobalContext);
                    }
                    // The needles are skipped off-screen because renderer is set only for
                    // on-screen painting and stays null otherwise.
                    if (!(offscreen)) {
                        DrawBackground(renderer, target, false, GlobalContext);
                    }
                    // The caption is drawn in both modes through the active handler.
                    DrawCaptionLabel(activeHandler, target, GlobalContext);
                    painted = true;
                } else {
                    if (partialRedraw) {
                        // A partial redraw repaints the scale only when the needle is hidden or
                        // the fill exceeds 100%. Otherwise only the pointer and labels are
                        // refreshed when they are flagged.
                        if ((IsNeedleHidden(GlobalContext) | GetFullPercentage(GlobalContext) > 100) & drawScale) {
                            if ((IsHighPrecision)) {
                                DrawArcRanges(GlobalContext);
                            } else {
                                DrawRanges(activeHandler, target, GlobalContext);
                            }
                            if (Range.ShowScale) {
                                DrawTicks(activeHandler, target, GlobalContext);
                            }
                            DrawMarkers(activeHandler, target, InnerRadius, Range.ShowNeedle, GlobalContext);
                            DrawMarkers(activeHandler, target, OuterRadius, Range.Transparent, GlobalContext);
                        }
                        // Runs when labels are pending, when the needle rects changed, or when the
                        // scale was repainted above. In the last case fullPointer also redraws the
                        // major ticks over the fresh scale.
                        if ((NeedsRepaint | HasChanged | IsNeedleHidden(GlobalContext) | GetFullPercentage(GlobalContext) > 100) & drawScale) {
                            if (IsNeedleHidden(GlobalContext) | GetFullPercentage(GlobalContext) > 100) {
                                fullPointer = true;
                            }
                            DrawPointer(activeHandler, target, fullPointer, GlobalContext);
                            // The labels are now printed, so the request is cleared. HasChanged is
                            // left as it is.
                            NeedsRepaint = false;
                        }
                    }
                }
                // The background and caption are drawn last whenever anything was repainted, so
                // they sit on top of the scale. The painted flag prevents drawing them twice after
                // a full redraw.
                if ((fullRedraw | partialRedraw) & !(painted)) {
                    if (!(offscreen)) {
                        DrawBackground(renderer, target, false, GlobalContext);
                    }
                    DrawCaptionLabel(activeHandler, target, GlobalContext);
                }
            }
            return __DrawElement_result;
        }
        /// <summary>
        /// Runs per client. If the client is not eligible by ald, nothing is invalidated.
        /// </summary>
        public override bool GetUpdateRects(short clientId, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __GetUpdateRects_result = false;
            visuelembase.VisuElement2 element = null;
            long counter = 0;
            long checksum = 0;
            cmpvisuhandler.VisuRectangle rect = new cmpvisuhandler.VisuRectangle(GlobalContext);
            cmpvisuhandler.VisuRectangle updated = new cmpvisuhandler.VisuRectangle(GlobalContext);
            // IsUpdateRequired uses the client id and Commands.Counter to decide whether this
            // client needs new rects in this round.
            if (!(globalContext.Visuelembase.IsUpdateRequired(clientId, globalContext.Visuelembase.Commands.Counter, GlobalContext))) {
                return __GetUpdateRects_result;
            }
            if (!(ClientDataIndex == -1)) {
                // The checksum covers the range bounds and the scale parameters. Any change
                // relayouts the element, updates it and clears the renderer buffers, so a changed
                // configuration takes effect without re-initialisation.
                checksum = ComputeRangeChecksum(GlobalContext) & 0xFFFFFFFF;
                // AlarmState.Timestamp holds the checksum of the configuration that was last laid
                // out.
                if (!(checksum == AlarmState.Timestamp)) {
                    AlarmState.Timestamp = checksum & 0xFFFFFFFF;
                    ApplyLayout(null, null, GlobalContext);
                    Update(GlobalContext);
                    ShortWrapper flagsWrapper = new ShortWrapper();
                    flagsWrapper.value = Data.Flags;
                    // Visu_FctSetByteFlag is called with 2 on a copy of Data.Flags, and the result
                    // is written back to Data.Flags.
                    globalContext.Visuelembase.Visu_FctSetByteFlag(flagsWrapper, 2, GlobalContext);
                    Data.Flags = flagsWrapper.value;
                    globalContext.Visuelembase.SetClientRedraw(Data, true, GlobalContext);
                    Data.GlobalData.ChartMath.ClearBuffers(GlobalContext);
                }
            }
            // The update counter combines the needle angle and the marker angle. A change in
            // either, or a range transition, invalidates the needle regions.
            counter = GetUpdateCounter(GlobalContext) & 0xFFFFFFFF;
            // Per-client record. Flags stores the counter last reported to this client, and Bounds
            // the needle rect last invalidated for it.
            element = Data.Info.Items[clientId];
            // Computed once per call and kept in the field, so DrawElement can force a full redraw
            // for the same transition.
            NeedsUpdate = HasAlarmInRange(GlobalContext);
            if ((!(counter == element.Flags) | NeedsUpdate)) {
                if (NeedsUpdate) {
                    // A range transition invalidates the whole element rectangle.
                    rect = (cmpvisuhandler.VisuRectangle) GetSurroundingRect(GlobalContext);
                    rect = Data.GlobalData.ChartMath.CloneBounds(rect, GlobalContext);
                    Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
                }
                rect = Data.GlobalData.ChartMath.CloneBounds(RangeRectA, GlobalContext);
                // If the clone differs from RangeRectA while labels are pending, the needle is
                // marked as changed, so DrawPointer reprints the labels.
                bool unchanged = globalContext.Visuelembase.RectsEqual(rect, RangeRectA, GlobalContext);
                if ((!(unchanged) & NeedsRepaint)) {
                    HasChanged = true;
                }
                // With RangeCount set, the needle region is grown by one pixel on each side (gnl
                // with -1) before being invalidated.
                if (RangeCount > 0) {
                    rect = (cmpvisuhandler.VisuRectangle) RangeRectA.__getDeepCopy(GlobalContext);
                    globalContext.Visuelembase.DeflateRect(rect, -1, -1, -1, -1, GlobalContext);
                    updated = (cmpvisuhandler.VisuRectangle) rect.__getDeepCopy(GlobalContext);
                    rect = Data.GlobalData.ChartMath.CloneBounds(rect, GlobalContext);
                } else {
                    updated = (cmpvisuhandler.VisuRectangle) RangeRectA.__getDeepCopy(GlobalContext);
                    rect = Data.GlobalData.ChartMath.CloneBounds(RangeRectA, GlobalContext);
                }
                Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
                // The previous needle rect of this client is invalidated only when the new one
                // differs, so the old needle position is erased. The new rect is then stored for
                // the next comparison.
                if (!(ReferenceEquals(element.Bounds, globalContext.Visuelembase.Constants2.NullObject))) {
                    bool sameRect = globalContext.Visuelembase.RectsEqual(element.Bounds, updated, GlobalContext);
                    if (!(sameRect)) {
                        rect = Data.GlobalData.ChartMath.CloneBounds(element.Bounds, GlobalContext);
                        Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
                        element.Bounds = (cmpvisuhandler.VisuRectangle) updated.__getDeepCopy(GlobalContext);
                    }
                }
                // The marker regions are handled only when the alarm is enabled, with RangeRectB
                // in place of RangeRectA.
                if (IsAlarmEnabled(GlobalContext)) {
                    rect = Data.GlobalData.ChartMath.CloneBounds(RangeRectB, GlobalContext);
                    bool unchangedAlarm = globalContext.Visuelembase.RectsEqual(rect, RangeRectB, GlobalContext);
                    if ((!(unchangedAlarm) & NeedsRepaint)) {
                        HasChanged = true;
                    }
                    if (RangeCount > 0) {
                        rect = (cmpvisuhandler.VisuRectangle) RangeRectB.__getDeepCopy(GlobalContext);
                        globalContext.Visuelembase.DeflateRect(rect, -1, -1, -1, -1, GlobalContext);
                        updated = (cmpvisuhandler.VisuRectangle) rect.__getDeepCopy(GlobalContext);
                        rect = Data.GlobalData.ChartMath.CloneBounds(rect, GlobalContext);
                    } else {
                        updated = (cmpvisuhandler.VisuRectangle) RangeRectB.__getDeepCopy(GlobalContext);
                        rect = Data.GlobalData.ChartMath.CloneBounds(RangeRectB, GlobalContext);
                    }
                    Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
                    // Without client-specific data there is no stored marker rect, so no separate
                    // old marker position is invalidated.
                    if (!(ClientDataIndex == -1)) {
                        bool sameAlarmRect = globalContext.Visuelembase.RectsEqual(AlarmState.Style, updated, GlobalContext);
                        if (!(sameAlarmRect)) {
                            rect = Data.GlobalData.ChartMath.CloneBounds(AlarmState.Style, GlobalContext);
                            Data.GlobalData.Canvas.Invalidate(rect, GlobalContext);
                            AlarmState.Style = (cmpvisuhandler.VisuRectangle) updated.__getDeepCopy(GlobalContext);
                        }
                    }
                }
                // The counter is stored only after all regions have been invalidated. The same
                // state is then not reported again to this client.
                element.Flags = counter & 0xFFFFFFFF;
            }
            return __GetUpdateRects_result;
        }
        /// <summary>
        /// Returns 0. DrawBackground passes it as the marker's drawing flags.
        /// </summary>
        public virtual short GetMaxOffset(IGlobalContext GlobalContext)  {
            short __GetMaxOffset_result = 0;
            short value = 0;
            __GetMaxOffset_result = value;
            return __GetMaxOffset_result;
        }
        /// <summary>
        /// Returns a copy of the 3D-scale style key. ApplyLayout passes it as the first argument of
        /// the shadow setting lookup.
        /// </summary>
        public virtual __Predefined.__IecString GetCaptionText(IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            __Predefined.__IecString __GetCaptionText_result = new __Predefined.__IecString();
            __Predefined.__IecString caption = new __Predefined.__IecString();
            caption.__MOVE(globalContext.Visuelembase.StyleKeys.ElementMeterCommon3DScale);
            __GetCaptionText_result.__MOVE(caption);
            return __GetCaptionText_result;
        }
        /// <summary>
        /// Builds the float polygon for an arc of the given radius into PaintData. The screen-space
        /// vertices go into MeterBuffers.Elements and their count into PaintData.kind. The angles
        /// come in two forms: startAngle and endAngle as ToRadians results, and startDegrees and
        /// endDegrees in degrees for the equality and more-than-90 tests. The result is always
        /// false.
        /// </summary>
        public virtual bool DrawFullCircle(float startAngle, float endAngle, short radius, float startDegrees, float endDegrees, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __DrawFullCircle_result = false;
            short endQuadrant = 0;
            short startQuadrant = 0;
            bool sameQuadrant = false;
            visuelembase.Point2D current = new visuelembase.Point2D(GlobalContext);
            visuelembase.Point2D startPoint = new visuelembase.Point2D(GlobalContext);
            visuelembase.Point2D endPoint = new visuelembase.Point2D(GlobalContext);
            RadialPointer pointer = new RadialPointer(GlobalContext);
            float angle = 0F;
            float ratio = 0F;
            short step = 0;
            short position = 0;
            bool endBelow = false;
            bool endOnAxis = false;
            bool done = false;
            bool flip = false;
            bool reversed = false;
            bool passed = false;
            bool leftQuadrant = false;
            bool firstPass = false;
            // The polygon refers to the shared Elements buffer, so it must be rendered before
            // another method writes to that buffer.
            PaintData.vertices = globalContext.Visuelemmeter.MeterBuffers.Elements;
            pointer.SetRadius2(radius, GlobalContext);
            PaintData.kind = 0;
            // High-precision counterpart of DrawSegmentSweep. It builds PaintData in float
            // vertices. Each step sets x = centre + position and recovers the angle as
            // acos(position / radius).
            if (((startAngle == endAngle) & (startDegrees == endDegrees))) {
                return __DrawFullCircle_result;
            }
            // The quadrants are computed with upperFirst true, so an end angle on the x axis
            // counts toward the upper half.
            startQuadrant = GetQuadrant((float) startAngle, true, GlobalContext);
            endQuadrant = GetQuadrant((float) endAngle, true, GlobalContext);
            if (startQuadrant == endQuadrant) {
                // A gap of more than 90 degrees within one quadrant, such as start 10 and end -280
                // degrees, means the arc runs almost all the way round. The ends are then swapped
                // and quadrants recomputed with upperFirst false.
                if (System.Math.Abs(startDegrees - endDegrees) > 90) {
                    reversed = true;
                    startAngle = (float) ToRadians((float) endDegrees, GlobalContext);
                    endAngle = (float) ToRadians((float) startDegrees, GlobalContext);
                    startQuadrant = GetQuadrant((float) startAngle, false, GlobalContext);
                    endQuadrant = GetQuadrant((float) endAngle, false, GlobalContext);
                } else {
                    sameQuadrant = true;
                }
            }
            // PolarToPointMirrored gives the start point relative to the centre. It is moved into
            // screen space and stored as the first vertex only for reversed walks.
            pointer.PolarToPointMirrored((float) startAngle, true, current, GlobalContext);
            current.X = (float)(current.X + NeedleCenter.GetX(GlobalContext));
            current.Y = (float)(NeedleCenter.GetY(GlobalContext) - current.Y);
            if (reversed) {
                globalContext.Visuelemmeter.MeterBuffers.Elements[(int) PaintData.kind] = (visuelembase.Point2D) current.__getDeepCopy(GlobalContext);
                PaintData.kind = (short)(PaintData.kind + 1);
            }
            pointer.PolarToPointMirrored((float) startAngle, true, startPoint, GlobalContext);
            angle = (float) startAngle;
            // A start in the upper half, or on the axis, walks toward +x, and a start in the lower
            // half toward -x. Reversed walks invert this.
            if ((float) System.Math.Sin(startAngle) > -0.0000001F) {
                step = 1;
            } else {
                step = -1;
            }
            if (reversed) {
                step *= -1;
            }
            pointer.PolarToPointMirrored((float) endAngle, true, endPoint, GlobalContext);
            // endBelow and endOnAxis choose the stop test. A forward walk with a lower-half end
            // stops once x has fallen to the end x, one with an upper-half end once x has risen to
            // it, and an end on the axis only on exact equality.
            endBelow = (float) System.Math.Sin(endAngle) <= -0.0000001F;
            endOnAxis = System.Math.Abs((float) System.Math.Sin(endAngle)) < 0.0000001F;
            // The walk steps through integer x positions relative to the centre, beginning at the
            // start point's rounded x.
            position = __Predefined.__ConversionFunctions.REAL_TO_INT((float) startPoint.X);
            flip = step == -1;
            if (reversed) {
                flip = step == 1;
            }
            // current is recomputed with plain PolarToPoint and becomes the first point of the
            // walk.
            pointer.PolarToPoint((float) startAngle, current, GlobalContext);
            done = false;
            firstPass = true;
            if (reversed) {
                passed = false;
                leftQuadrant = false;
                // Each pass stores the current point, advances x by one step, recovers the angle
                // as acos(x / radius) and rebuilds the point, with flip choosing the upper or
                // lower half.
                while (!(done)) {
                    current.X = (float)(current.X + NeedleCenter.GetX(GlobalContext));
                    current.Y = (float)(NeedleCenter.GetY(GlobalContext) - current.Y);
                    globalContext.Visuelemmeter.MeterBuffers.Elements[(int) PaintData.kind] = (visuelembase.Point2D) current.__getDeepCopy(GlobalContext);
                    PaintData.kind = (short)(PaintData.kind + 1);
                    // The turn check runs before x advances, which keeps |x| within the radius and
                    // the ratio given to Acos within -1..1.
                    if ((short) System.Math.Abs(position + step) > pointer.GetRadius(GlobalContext)) {
                        step *= -1;
                        if (startQuadrant == 2) {
                            startQuadrant = 3;
                        } else if (startQuadrant == 4) {
                            startQuadrant = 1;
                        }
                    }
                    // A rounded x equal to the centre's x means the walk is crossing the vertical
                    // axis.
                    if (__Predefined.__ConversionFunctions.REAL_TO_INT((float) current.X) == __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext))) {
                        if (startQuadrant == 1) {
                            startQuadrant = 2;
                        } else if (startQuadrant == 3) {
                            startQuadrant = 4;
                        }
                    }
                    position += step;
                    ratio = (float) ((float) position / (float) pointer.GetRadius(GlobalContext));
                    angle = (float) System.Math.Acos(ratio);
                    if (!(passed)) {
                        if (!(endQuadrant == startQuadrant)) {
                            leftQuadrant = true;
                        }
                        if (leftQuadrant) {
                            if (endQuadrant == startQuadrant) {
                                passed = true;
                            }
                        }
                    }
                    flip = step == 1;
                    pointer.PolarToPointFlipped((float) angle, radius, flip, current, GlobalContext);
                    if ((endQuadrant == startQuadrant & passed)) {
                        if (endBelow) {
                            done = current.X >= endPoint.X;
                        } else {
                            done = current.X <= endPoint.X;
                        }
                    } else if (endOnAxis) {
                        done = current.X == endPoint.X;
                    }
                }
            } else {
                while (!(done)) {
                    if (firstPass) {
                        firstPass = false;
                        if (endQuadrant == startQuadrant) {
                            if (endBelow) {
                                done = current.X <= endPoint.X;
                            } else {
                                done = current.X >= endPoint.X;
                            }
                        } else if (endOnAxis) {
                            done = current.X == endPoint.X;
                        }
                    }
                    current.X = (float)(current.X + NeedleCenter.GetX(GlobalContext));
                    current.Y = (float)(NeedleCenter.GetY(GlobalContext) - current.Y);
                    globalContext.Visuelemmeter.MeterBuffers.Elements[(int) PaintData.kind] = (visuelembase.Point2D) current.__getDeepCopy(GlobalContext);
                    PaintData.kind = (short)(PaintData.kind + 1);
                    // For a same-quadrant walk the turn and axis tracking is skipped, so the walk
                    // keeps its direction until the stop test fires.
                    if (!(sameQuadrant)) {
                        if ((short) System.Math.Abs(position + step) > pointer.GetRadius(GlobalContext)) {
                            step *= -1;
                            if (startQuadrant == 3) {
                                startQuadrant = 2;
                            } else if (startQuadrant == 1) {
                                startQuadrant = 4;
                            }
                        }
                        if (__Predefined.__ConversionFunctions.REAL_TO_INT((float) current.X) == __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext))) {
                            if (startQuadrant == 2) {
                                startQuadrant = 1;
                            } else if (startQuadrant == 4) {
                                startQuadrant = 3;
                            }
                        }
                    }
                    // If the first-pass test already found the end, no further step is taken and
                    // the loop ends after storing the start point.
                    if (!(done)) {
                        position += step;
                        ratio = (float) ((float) position / (float) pointer.GetRadius(GlobalContext));
                        angle = (float) System.Math.Acos(ratio);
                        flip = step == -1;
                        pointer.PolarToPointFlipped((float) angle, radius, flip, current, GlobalContext);
                        if (endQuadrant == startQuadrant) {
                            if (endBelow) {
                                done = current.X <= endPoint.X;
                            } else {
                                done = current.X >= endPoint.X;
                            }
                        } else if (endOnAxis) {
                            done = current.X == endPoint.X;
                        }
                    }
                }
            }
            // Drops the last walked vertex (when more than one exists) and appends the exact end
            // angle point.
            if (PaintData.kind > 1) {
                PaintData.kind = (short)(PaintData.kind - 1);
            }
            // The exact end point is computed with PolarToPoint, moved into screen space and
            // appended.
            pointer.PolarToPoint((float) endAngle, current, GlobalContext);
            current.X = (float)(current.X + NeedleCenter.GetX(GlobalContext));
            current.Y = (float)(NeedleCenter.GetY(GlobalContext) - current.Y);
            globalContext.Visuelemmeter.MeterBuffers.Elements[(int) PaintData.kind] = (visuelembase.Point2D) current.__getDeepCopy(GlobalContext);
            PaintData.kind = (short)(PaintData.kind + 1);
            return __DrawFullCircle_result;
        }
        /// <summary>
        /// Draws the minor ticks in the scale band and skips any that fall on a major tick. Each
        /// tick is a two-point line or, for tick styles 1 and 2, a small square, drawn once or,
        /// when shadowed, twice. The result is always false.
        /// </summary>
        public virtual bool DrawTicks(visuelembase.IExtendedElementHandler handler, visuelembase.RenderTarget target, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __DrawTicks_result = false;
            short outerLength = 0;
            short innerLength = 0;
            float degrees = 0F;
            short index = 0;
            short step = 0;
            short searchIndex = 0;
            cmpvisuhandler.VisuPoint innerPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint outerPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            float radians = 0F;
            bool found = false;
            ArcScaleMeter outerScale = new ArcScaleMeter(GlobalContext);
            ArcScaleMeter innerScale = new ArcScaleMeter(GlobalContext);
            RadialPointer outerPointer = new RadialPointer(GlobalContext);
            RadialPointer innerPointer = new RadialPointer(GlobalContext);
            visuelembase.Point2D innerPrecise = new visuelembase.Point2D(GlobalContext);
            visuelembase.Point2D outerPrecise = new visuelembase.Point2D(GlobalContext);
            visuelembase.ChildSlots quad = new visuelembase.ChildSlots(GlobalContext);
            visuelembase.PointQuad preciseQuad = new visuelembase.PointQuad(GlobalContext);
            short thickness = 0;
            short style = 0;
            bool reduced = false;
            bool shifted = false;
            visuelembase.FilledColorScheme colors = new visuelembase.FilledColorScheme(GlobalContext);
            short rangeIndex = 0;
            short nextRange = 0;
            long baseColor = 0;
            // The ticks start from the full band, and the branch below shortens them.
            outerLength = OuterRadius;
            innerLength = InnerRadius;
            // Inset used for square-style ticks. Example: border width 6 gives 6/3+2 = 4 pixels.
            thickness = (short)(Range.BorderWidth / 3 + 2);
            // With Divisions 1 the minor ticks start at the inner radius and extend outward by
            // (outer-inner)/MeterFactors.Gain. Otherwise they hang inward from the outer radius by the same
            // length.
            if (Range.Divisions == 1) {
                outerLength = __Predefined.__ConversionFunctions.DINT_TO_INT((int) ((OuterRadius - InnerRadius) / globalContext.Visuelemmeter.MeterFactors.Gain + InnerRadius));
                innerLength = InnerRadius;
                if (Range.StartValue == 1 | Range.StartValue == 2) {
                    outerLength += thickness;
                    innerLength += thickness;
                }
            } else {
                innerLength = __Predefined.__ConversionFunctions.DINT_TO_INT((int) (OuterRadius - (OuterRadius - InnerRadius) / globalContext.Visuelemmeter.MeterFactors.Gain));
                outerLength = OuterRadius;
                if (Range.StartValue == 1 | Range.StartValue == 2) {
                    // Both ends move inward by the inset, so square ticks stay inside the band.
                    // With Divisions 1 they move outward from the inner radius instead.
                    outerLength -= thickness;
                    innerLength -= thickness;
                }
            }
            // The high-precision path uses RadialPointer for float points. Otherwise ArcScaleMeter
            // tables give integer points.
            if (IsHighPrecision) {
                outerPointer.SetRadius(outerLength, GlobalContext);
                innerPointer.SetRadius(innerLength, GlobalContext);
            } else {
                outerScale.SetRadius(outerLength, GlobalContext);
                innerScale.SetRadius(innerLength, GlobalContext);
            }
            // The loop counts toward the signed tick count: upward for a positive count, downward
            // for a negative one.
            if (!(MajorTickCount < 0)) {
                step = 1;
            } else {
                step = -1;
            }
            index = 0;
            // Caches the angle of every major tick in the shared mda table so minor ticks can
            // detect overlap. step*index keeps the slot index non-negative when the count is
            // negative. The table must hold |MajorTickCount|+1 entries, up to 2001.
            for (;step >= 0 & index <= MajorTickCount | step < 0 & index >= MajorTickCount;index += step) {
                globalContext.Visuelemmeter.MeterBuffers.Values[step * index] = (float)(GetStartAngle(GlobalContext) + index * MajorTickStep);
            }
            if (!(MinorTickCount < 0)) {
                step = 1;
            } else {
                step = -1;
            }
            index = 0;
            // The minor ticks use the same loop shape, over MinorTickCount.
            for (;step >= 0 & index <= MinorTickCount | step < 0 & index >= MinorTickCount;index += step) {
                degrees = (float)(GetStartAngle(GlobalContext) + index * MinorTickStep);
                radians = (float) ToRadians((float) degrees, GlobalContext);
                found = false;
                searchIndex = 0;
                // A minor tick within 0.5 degrees of a major tick is skipped, so the major tick is
                // not overdrawn.
                while (!(found) & searchIndex <= System.Math.Abs(MajorTickCount)) {
                    // Example: with start 225, major step -27 and minor step -5.4, minor index 5
                    // gives 198. That is within 0.5 of major index 1, so the minor tick is
                    // skipped.
                    if (System.Math.Abs(degrees - globalContext.Visuelemmeter.MeterBuffers.Values[searchIndex]) < 0.5F) {
                        found = true;
                    } else {
                        searchIndex++;
                    }
                }
                if (!(found)) {
                    if ((IsHighPrecision)) {
                        // The inner end goes to Elements[0] and the outer end to Elements[1],
                        // which makes PaintData a two-vertex polygon.
                        innerPointer.PolarToPoint((float) radians, innerPrecise, GlobalContext);
                        innerPrecise.X = (float)(innerPrecise.X + NeedleCenter.GetX(GlobalContext));
                        innerPrecise.Y = (float)(NeedleCenter.GetY(GlobalContext) - innerPrecise.Y);
                        globalContext.Visuelemmeter.MeterBuffers.Elements[0] = (visuelembase.Point2D) innerPrecise.__getDeepCopy(GlobalContext);
                        outerPointer.PolarToPoint((float) radians, outerPrecise, GlobalContext);
                        outerPrecise.X = (float)(outerPrecise.X + NeedleCenter.GetX(GlobalContext));
                        outerPrecise.Y = (float)(NeedleCenter.GetY(GlobalContext) - outerPrecise.Y);
                        globalContext.Visuelemmeter.MeterBuffers.Elements[1] = (visuelembase.Point2D) outerPrecise.__getDeepCopy(GlobalContext);
                        PaintData.kind = 2;
                        PaintData.vertices = globalContext.Visuelemmeter.MeterBuffers.Elements;
                    } else {
                        // The integer ends go to Handlers[0] and Handlers[1], and PaintPath is set
                        // to them with Count 2.
                        innerScale.SetPointFromAngle((float) radians, innerPoint, GlobalContext);
                        innerPoint.X = (short)(innerPoint.X + __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext)));
                        innerPoint.Y = (short)(__Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetY(GlobalContext)) - innerPoint.Y);
                        outerScale.SetPointFromAngle((float) radians, outerPoint, GlobalContext);
                        outerPoint.X = (short)(outerPoint.X + __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext)));
                        outerPoint.Y = (short)(__Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetY(GlobalContext)) - outerPoint.Y);
                        globalContext.Visuelemmeter.MeterBuffers.Handlers[0] = (cmpvisuhandler.VisuPoint) innerPoint.__getDeepCopy(GlobalContext);
                        globalContext.Visuelemmeter.MeterBuffers.Handlers[1] = (cmpvisuhandler.VisuPoint) outerPoint.__getDeepCopy(GlobalContext);
                        PaintPath.Count = 2;
                        PaintPath.Points = globalContext.Visuelemmeter.MeterBuffers.Handlers;
                    }
                    // A fresh copy for each tick keeps colour and brightness changes local to that
                    // tick.
                    colors = (visuelembase.FilledColorScheme) ValueLine.__getDeepCopy(GlobalContext);
                    baseColor = Range.ColorArgb & 0xFFFFFFFF;
                    // With per-range tick colouring, each tick takes the colour of the range that
                    // contains its value. The search starts at nextRange.
                    if (Data2.Data.IsEnabled) {
                        rangeIndex = nextRange;
                        ShortWrapper rangeWrapper = new ShortWrapper(nextRange);
                        // With useMinorStep true, the tick's value is MinValue + index *
                        // Range.MinorStep. For example, min 0, minor step 5 and index 3 test 15
                        // against the ranges.
                        long rangeColor = FindRangeColor(index, rangeIndex, Range.ColorArgb, true, rangeWrapper, GlobalContext);
                        nextRange = rangeWrapper.value;
                        colors.PrimaryColor = rangeColor & 0xFFFFFFFF;
                        colors.SecondaryColor = colors.PrimaryColor & 0xFFFFFFFF;
                        // The range colour is darkened in the same way that ApplyLayout darkens
                        // ValueLine.PrimaryColor. The first pass therefore draws dark, and the
                        // second pass draws the plain baseColor.
                        if (IsShadowed) {
                            colors.PrimaryColor = globalContext.Visuelembase.AdjustBrightness(colors.PrimaryColor, 80, GlobalContext) & 0xFFFFFFFF;
                        }
                        baseColor = colors.SecondaryColor & 0xFFFFFFFF;
                    }
                    if (Range.StartValue == 1 | Range.StartValue == 2) {
                        // thickness is reused here as the square size. The inset computed at the
                        // start has already been applied to the tick lengths.
                        reduced = false;
                        // For square ticks the pen is narrowed by the tick thickness and restored
                        // after drawing. The subtract and add must stay paired, because
                        // MinorTickDimension persists across calls.
                        if (MinorTickDimension.Version > 3) {
                            // Example: Version 9 gives thickness 9/3+1 = 4, so the pen is 5 during
                            // the draw and 9 again afterward. Versions up to 3 keep the pen and
                            // use thickness 1.
                            thickness = (short)(MinorTickDimension.Version / 3 + 1);
                            reduced = true;
                        } else {
                            thickness = 1;
                        }
                        if (reduced) {
                            MinorTickDimension.Version = (short)(MinorTickDimension.Version - thickness);
                        }
                        // Tick style 1 is drawn with style 2, and tick style 2 with style 0.
                        if (Range.StartValue == 1) {
                            style = 2;
                        } else {
                            style = 0;
                        }
                        if ((IsHighPrecision)) {
                            // BuildIndicatorPoints centres the square on one of the two tick ends,
                            // chosen by Range.Divisions.
                            preciseQuad = BuildIndicatorPoints(innerPrecise, outerPrecise, thickness, GlobalContext);
                            Data.GlobalData.ChartMath.RenderDisplayed(preciseQuad, style, MinorTickDimension, colors, true, Data, target, true, GlobalContext);
                        } else {
                            quad = BuildIndicatorQuad(innerPoint, outerPoint, thickness, GlobalContext);
                            handler.DrawRegionEdges(quad, style, MinorTickDimension, colors, true, Data, target, GlobalContext);
                        }
                        if (reduced) {
                            MinorTickDimension.Version = (short)(MinorTickDimension.Version + thickness);
                        }
                        if (IsShadowed) {
                            shifted = false;
                            // The shadow pass narrows the pen by the reduction plus 2 only when
                            // the result stays at least 1. Otherwise it narrows by 2. The matching
                            // restore uses the same flag.
                            if ((reduced & 1 <= MinorTickDimension.Version - thickness - 2)) {
                                // Example: Version 9 and thickness 4 give 9-4-2 = 3, which is at
                                // least 1, so the shadow pen is 3.
                                MinorTickDimension.Version = (short)(MinorTickDimension.Version - thickness - 2);
                                shifted = true;
                            } else {
                                MinorTickDimension.Version = (short)(MinorTickDimension.Version - 2);
                            }
                            colors.PrimaryColor = baseColor & 0xFFFFFFFF;
                            if ((IsHighPrecision)) {
                                Data.GlobalData.ChartMath.RenderDisplayed(preciseQuad, style, MinorTickDimension, colors, true, Data, target, true, GlobalContext);
                            } else {
                                handler.DrawRegionEdges(quad, style, MinorTickDimension, colors, true, Data, target, GlobalContext);
                            }
                            if (shifted) {
                                MinorTickDimension.Version = (short)(MinorTickDimension.Version + thickness + 2);
                            } else {
                                MinorTickDimension.Version = (short)(MinorTickDimension.Version + 2);
                            }
                            // Leaves the colour darkened, matching the colour used for the first
                            // pass of the next tick.
                            colors.PrimaryColor = globalContext.Visuelembase.AdjustBrightness(baseColor, 80, GlobalContext) & 0xFFFFFFFF;
                        }
                    } else {
                        // Line-style ticks draw the two-point path built above.
                        if ((IsHighPrecision)) {
                            Data.GlobalData.ChartMath.RenderPolygonPath(PaintData, 1, MinorTickDimension, colors, true, false, Data, target, GlobalContext);
                        } else {
                            handler.DrawPolygonEdges(PaintPath, 1, MinorTickDimension, colors, true, false, Data, target, GlobalContext);
                        }
                        if (IsShadowed) {
                            // The shadow pass narrows the pen by 2 and adds the 2 back afterward,
                            // so Version is unchanged from one tick to the next.
                            MinorTickDimension.Version = (short)(MinorTickDimension.Version - 2);
                            colors.PrimaryColor = baseColor & 0xFFFFFFFF;
                            if ((IsHighPrecision)) {
                                // The two end points are written back into the shared buffer
                                // first, so the second pass draws from the same points as the
                                // first.
                                globalContext.Visuelemmeter.MeterBuffers.Elements[0] = (visuelembase.Point2D) innerPrecise.__getDeepCopy(GlobalContext);
                                globalContext.Visuelemmeter.MeterBuffers.Elements[1] = (visuelembase.Point2D) outerPrecise.__getDeepCopy(GlobalContext);
                                Data.GlobalData.ChartMath.RenderPolygonPath(PaintData, 1, MinorTickDimension, colors, true, false, Data, target, GlobalContext);
                            } else {
                                globalContext.Visuelemmeter.MeterBuffers.Handlers[0] = (cmpvisuhandler.VisuPoint) innerPoint.__getDeepCopy(GlobalContext);
                                globalContext.Visuelemmeter.MeterBuffers.Handlers[1] = (cmpvisuhandler.VisuPoint) outerPoint.__getDeepCopy(GlobalContext);
                                handler.DrawPolygonEdges(PaintPath, 1, MinorTickDimension, colors, true, false, Data, target, GlobalContext);
                            }
                            MinorTickDimension.Version = (short)(MinorTickDimension.Version + 2);
                            colors.PrimaryColor = globalContext.Visuelembase.AdjustBrightness(baseColor, 80, GlobalContext) & 0xFFFFFFFF;
                        }
                    }
                }
            }
            return __DrawTicks_result;
        }
        /// <summary>
        /// Returns false. IsAlwaysUpdate returns this value.
        /// </summary>
        public virtual bool HasPendingLayout(IGlobalContext GlobalContext)  {
            bool __HasPendingLayout_result = false;
            bool value = false;
            value = false;
            __HasPendingLayout_result = value;
            return __HasPendingLayout_result;
        }
        /// <summary>
        /// Derives every layout value from Range, Layout, the style settings and the tick size: pen
        /// sizes and colours, the angle map, tick counts and steps, the needle centre, the radii,
        /// the label arm and the tick lookup tables. It returns true only when it switched to the
        /// first-pass measurement mode, and Initialize answers that with a second call.
        /// </summary>
        public virtual bool ApplyLayout(IVisualisationIEC visualisation, visuelembase.ShapePoint origin, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __ApplyLayout_result = false;
            short size = 0;
            short angleRange = 0;
            float valueRange = 0F;
            sbyte sign = 0;
            short labelWidth = 0;
            short labelHeight = 0;
            bool relayout = false;
            short radiusDiff = 0;
            float radiusOffset = 0F;
            int percent = 0;
            float ratio = 0F;
            int count = 0;
            long status = 0;
            __Predefined.__IecString text = null;
            __Predefined.__IecString key = new __Predefined.__IecString();
            short labelSize = 0;
            int settings = 0;
            // The visualisation is replaced only when an object other than the shared null object
            // is passed.
            if (!(ReferenceEquals(visualisation, globalContext.Visuelembase.Constants2.NullObject))) {
                Visualisation = visualisation;
            }
            // Bit 2 of the runtime setting switches on floating-point (high precision) drawing.
            // Once set, it is never cleared here.
            settings = globalContext.Visuelembase.Commands.SettingsManager.GetDintValue(globalContext.Visuelembase.VariableNames.FeatureFlagKey.GetString(), 0, GlobalContext);
            // The setting is read as unsigned and tested against the value 4. For example, a
            // setting of 5 turns high precision on and 3 does not.
            if ((__Predefined.__ConversionFunctions.DINT_TO_UDINT(settings) & 4L) != 0L) {
                IsHighPrecision = true;
            }
            // Range.ShowLabels gives the default shadow setting. A successful settings lookup that
            // returns exactly "TRUE" or "FALSE" overrides it; any other text keeps the default.
            IsShadowed = Range.ShowLabels;
            key.__MOVE(__GlobalContext.FalseText);
            LongWrapper statusWrapper = new LongWrapper();
            statusWrapper.value = status;
            // The shadow setting is read from the style section named by GetCaptionText, with
            // FalseText as the key. The status comes back through the wrapper.
            string value = globalContext.Visuelembase.Commands.Style.GetString(GetCaptionText(GlobalContext).GetString(), key.GetString(), statusWrapper, GlobalContext);
            status = statusWrapper.value;
            text = new __Predefined.__IecString(value);
            if (status == globalContext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0) {
                if (text.Equals((object) "TRUE")) {
                    IsShadowed = true;
                } else if (text.Equals((object) "FALSE")) {
                    IsShadowed = false;
                }
            }
            // Border widths below 1 are treated as 1. Minor ticks are one step thinner than major
            // ones, but never thinner than 1.
            size = Range.BorderWidth;
            if (size < 1) {
                size = 1;
            }
            // Example: BorderWidth 3 gives major 3 and minor 2. BorderWidth 0 or 1 gives 1 for
            // both.
            MajorTickDimension.Version = size;
            if (size == 1) {
                MinorTickDimension.Version = size;
            } else {
                MinorTickDimension.Version = (short)(size - 1);
            }
            // Square styles store the scale colour as the tick frame colour. Line styles set line
            // width 2 on both pens instead.
            if ((Range.StartValue == 1 | Range.StartValue == 2)) {
                ValueLine.SecondaryColor = Range.ColorArgb & 0xFFFFFFFF;
            } else {
                MajorTickDimension.LineWidth = 2;
                MinorTickDimension.LineWidth = 2;
            }
            // Shadowed ticks are drawn twice. The first pass uses a 2px wider pen in the darkened
            // colour (Fq 80), the second the normal width in the base colour. This leaves a dark
            // edge.
            if (IsShadowed) {
                // Example: size 3 gives major 5 and minor 2+1 = 3. Size 1 gives major 3 and minor
                // 1+2 = 3.
                MajorTickDimension.Version = (short)(size + 2);
                if (MinorTickDimension.Version == 1) {
                    MinorTickDimension.Version = (short)(MinorTickDimension.Version + 2);
                } else {
                    MinorTickDimension.Version = (short)(MinorTickDimension.Version + 1);
                }
                ValueLine.PrimaryColor = globalContext.Visuelembase.AdjustBrightness(Range.ColorArgb, 80, GlobalContext) & 0xFFFFFFFF;
            } else {
                ValueLine.PrimaryColor = Range.ColorArgb & 0xFFFFFFFF;
                MajorTickDimension.Version = size;
            }
            key.__MOVE(__GlobalContext.ClassicStyleName);
            LongWrapper styleWrapper = new LongWrapper();
            styleWrapper.value = status;
            // The arrow design is read under the ElementMeterCommonArrowDesign key. The status
            // from the first lookup is the wrapper's starting value.
            value = globalContext.Visuelembase.Commands.Style.GetString(globalContext.Visuelembase.StyleKeys.ElementMeterCommonArrowDesign.GetString(), key.GetString(), styleWrapper, GlobalContext);
            status = styleWrapper.value;
            text = new __Predefined.__IecString(value);
            // The style setting switches between index 0 and 1 only for the exact texts shown. If
            // the lookup fails, element kind 8 forces index 1.
            if (status == globalContext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0) {
                if (text.Equals((object) "CLASSIC")) {
                    StyleIndex = 0;
                } else if (text.Equals((object) "MODERN")) {
                    StyleIndex = 1;
                }
            } else {
                if (ElementKind == 8) {
                    StyleIndex = 1;
                }
            }
            MainArcLine.SecondaryColor = GetStartChecksum(GlobalContext) & 0xFFFFFFFF;
            // In style 1 the main arc is filled with its frame colour.
            if (StyleIndex == 1) {
                MainArcLine.PrimaryColor = MainArcLine.SecondaryColor & 0xFFFFFFFF;
            }
            SecondaryArcLine.SecondaryColor = GetZeroChecksum(GlobalContext) & 0xFFFFFFFF;
            if (StyleIndex == 1) {
                SecondaryArcLine.PrimaryColor = SecondaryArcLine.SecondaryColor & 0xFFFFFFFF;
            }
            // With the default angles of 0 the range is 0, so ScaleFactor and both tick steps come
            // out as 0.
            angleRange = (short)(GetEndAngle(GlobalContext) - GetStartAngle(GlobalContext));
            valueRange = (float)(Range.MaxValue - Range.MinValue);
            // CenterValue is the middle angle of the arc and CenterRange is the middle value.
            // ScaleAngle pivots on these two.
            CenterValue = (float)((GetEndAngle(GlobalContext) + GetStartAngle(GlobalContext)) / 2f);
            CenterRange = (float)((Range.MaxValue + Range.MinValue) / 2f);
            // This sign follows the value range. It is reassigned below from the major count.
            if (valueRange >= 0) {
                sign = 1;
            } else {
                sign = -1;
            }
            // Degrees of needle travel per unit of process value. The divisor is floored at 1e-8
            // so that equal min and max cannot divide by zero. The sign follows the value range,
            // so an inverted range (max below min) turns the needle the other way. Example: start
            // 225, end -45, min 0, max 100 gives angleRange -270 and ScaleFactor -2.7.
            ScaleFactor = (float)(angleRange / (float) System.Math.Max(0.00000001F, (float) System.Math.Abs(valueRange)) * sign);
            // ratio is valueRange / MajorStep, so a negative value range or a negative step gives
            // a negative count.
            ratio = (float)(valueRange / Range.MajorStep);
            count = __Predefined.__ConversionFunctions.REAL_TO_DINT((float) ratio);
            if (!(count < 0)) {
                sign = 1;
            } else {
                sign = -1;
            }
            // The number of major intervals is rounded from valueRange / MajorStep and clamped to
            // 1..2000. It keeps the sign of the ratio, so loops over it must count downward when
            // it is negative. Example: range 100 with step 10 gives 10; step 0.01 would give
            // 10000, clamped to 2000.
            MajorTickCount = (short)(__Predefined.__ConversionFunctions.DINT_TO_INT(System.Math.Min(System.Math.Max(1, System.Math.Abs(count)), 2000)) * sign);
            // A minor step of (near) zero disables minor ticks. MinorTickStep is then left at its
            // previous value.
            if (System.Math.Abs(Range.MinorStep) < 0.00000001F) {
                MinorTickCount = 0;
            } else {
                ratio = (float)(valueRange / Range.MinorStep);
                count = __Predefined.__ConversionFunctions.REAL_TO_DINT((float) ratio);
                // The minor count gets a lower bound of 1 but no upper clamp. It reuses the sign
                // computed from the major ratio, not from its own ratio.
                MinorTickCount = (short)(__Predefined.__ConversionFunctions.DINT_TO_INT(System.Math.Max(1, System.Math.Abs(count))) * sign);
                // Example: start 225, end -45, a value range of 100 and MinorStep 2 give 50
                // intervals of -5.4 degrees.
                MinorTickStep = (float)((float)(GetEndAngle(GlobalContext) - GetStartAngle(GlobalContext)) / (float) MinorTickCount);
            }
            // Degrees between adjacent major ticks. Example: -270 degrees over 10 intervals gives
            // -27 degrees per tick.
            MajorTickStep = (float)((float)(GetEndAngle(GlobalContext) - GetStartAngle(GlobalContext)) / (float) MajorTickCount);
            // Value represented by one major interval. Tick labels are MinValue + index *
            // ValuePerTick, so 100 over 10 intervals labels every 10 units.
            ValuePerTick = (float) (valueRange / MajorTickCount);
            // The first layout while Source is unbounded switches GetTickSize to raw-rect mode
            // (UpdateState 2). It also reports a relayout, so the caller runs ApplyLayout a second
            // time.
            if (!(Source.IsBounded) & UpdateState == 0) {
                UpdateState = 2;
                relayout = true;
            }
            // When an origin other than the shared null object is passed, BaseRect is moved to it
            // plus the rotation offsets.
            if (!(ReferenceEquals(origin, globalContext.Visuelembase.Constants2.NullObject))) {
                BaseRect.X = (short)(origin.X + OffsetX);
                BaseRect.Y = (short)(origin.Y + OffsetY);
            }
            size = GetTickSize(GlobalContext);
            // The needle pivots at the centre of a size x size square anchored at the top-left of
            // BaseRect.
            NeedleCenter.SetXY((float)(BaseRect.X + size * 0.5f), (float)(BaseRect.Y + size * 0.5f), GlobalContext);
            // Example: a Layout of 40x14 gives 42 and 15, so labelSize is 42.
            labelWidth = (short)(Layout.Width + 2);
            labelHeight = (short)(Layout.Height + 1);
            // The larger of the padded label width and height decides how far outside the scale
            // the labels sit.
            labelSize = System.Math.Max(labelWidth, labelHeight);
            if (Layout.Mode == 1) {
                // Mode 1 puts both radii inside the square. Example: size 200 gives outer 100 and
                // inner 76. Other modes give outer 71 (0.356*200) and inner 49 (71/1.44).
                OuterRadius = __Predefined.__ConversionFunctions.DINT_TO_INT((int) (size / 2d));
                InnerRadius = __Predefined.__ConversionFunctions.DINT_TO_INT((int) (size / 2.6));
            } else {
                OuterRadius = __Predefined.__ConversionFunctions.DINT_TO_INT((int) (0.356 * size));
                InnerRadius = __Predefined.__ConversionFunctions.DINT_TO_INT((int) (OuterRadius / 1.44));
            }
            radiusDiff = (short)(OuterRadius - InnerRadius);
            // The band percentage comes from GetDefaultInt.
            percent = GetDefaultInt(GlobalContext);
            // Band thickness as a fraction of the radius difference, where percent 50 means the
            // full difference. GetDefaultInt returns 0 here, so the offset is 0 unless a subclass
            // overrides it.
            radiusOffset = (float)((float) radiusDiff * (float) percent / 50d);
            // The inner radius is scaled by GetDefaultWidth/50. With the default 51 this gives
            // 76*51/50 = 77 under integer division.
            InnerRadius = (short)(InnerRadius * GetDefaultWidth(GlobalContext) / 50);
            // The outer radius is rebuilt from the scaled inner radius plus the band. It is then
            // shrunk to 97% and rounded. Example: 77 + 0 gives 77, and 77*0.97 = 74.69 rounds to
            // 75.
            OuterRadius = (short)(InnerRadius + __Predefined.__ConversionFunctions.REAL_TO_INT((float) radiusOffset));
            OuterRadius = __Predefined.__ConversionFunctions.REAL_TO_INT((float) (OuterRadius * 0.97f));
            if (Layout.Mode == 1) {
                // Label radius. GetCenterPercent 50 cancels the correction term; each percent
                // above 50 lengthens the arm by 1% of its base length. Mode 1 places labels inside
                // at 85% of the inner radius. Other modes place them outside the outer radius,
                // pushed out by the label size.
                NeedleArm.SetLength((float) (InnerRadius * 0.85f + (GetCenterPercent(GlobalContext) - 50) * (InnerRadius * 0.85f / 100d)), GlobalContext);
            } else {
                // Example: outer radius 75, labelSize 42 and size 200 at the default percent 50
                // give 75 + 0.004*42*200/2 = 91.8.
                NeedleArm.SetLength((float) (OuterRadius + 0.004f * labelSize * size / 2f + (GetCenterPercent(GlobalContext) - 50) * (OuterRadius + 0.004f * labelSize * size / 2f) / 100f), GlobalContext);
            }
            // Styles 1 and 2 draw ticks as filled squares. Their lookup tables are pulled inward
            // by the border width so the squares stay within the band.
            if (Range.StartValue == 1 | Range.StartValue == 2) {
                MajorTickPoints.BuildTable((short)(InnerRadius + Range.BorderWidth), GlobalContext);
                MinorTickPoints.BuildTable((short)(OuterRadius - Range.BorderWidth), GlobalContext);
            } else {
                MajorTickPoints.BuildTable(InnerRadius, GlobalContext);
                MinorTickPoints.BuildTable(OuterRadius, GlobalContext);
            }
            // The relayout pass paints once off-screen through Source, then marks Source as
            // bounded and returns UpdateState to 0. Later layouts therefore use the measured
            // Source size. This only happens when client data is already attached.
            if (relayout & !(ReferenceEquals(Data, globalContext.Visuelembase.Constants2.NullObject))) {
                // Update computes the needle state before the off-screen paint through Source.
                Update(GlobalContext);
                DrawElement((long) 3, true, GlobalContext);
                Source.IsBounded = true;
                UpdateState = 0;
            }
            __ApplyLayout_result = relayout;
            return __ApplyLayout_result;
        }
        public virtual float ScaleAngle(float value, IGlobalContext GlobalContext)  {
            float __ScaleAngle_result = 0F;
            // Maps a process value to an angle in degrees by rotating about the midpoints computed
            // in ApplyLayout. Example: with CenterValue 90, CenterRange 50 and ScaleFactor -2.7,
            // value 75 maps to 90 + 25 * -2.7 = 22.5 degrees.
            __ScaleAngle_result = (float) (CenterValue + ((value - CenterRange) * ScaleFactor));
            return __ScaleAngle_result;
        }
        /// <summary>
        /// Decides whether DrawRanges and DrawArcRanges draw range index. visible starts true, so
        /// the limit test always runs.
        /// </summary>
        public virtual bool IsRangeVisible(short index, IGlobalContext GlobalContext)  {
            bool __IsRangeVisible_result = false;
            bool visible = true;
            bool forced = false;
            float lower = 0F;
            float upper = 0F;
            // index must be below Data2.Data.Label.Index, and both callers loop only over that
            // span.
            lower = (float) Data2.Data.Label.Segments[index].RangeBegin;
            upper = (float) Data2.Data.Label.Segments[index].RangeEnd;
            if (visible) {
                // A range is drawn only if at least one bound lies inside the scale. When the
                // scale is enabled and mjr is off, it is also drawn when it contains the minimum
                // value. When the alarm is enabled and the range was not forced, it is also drawn
                // when it contains the marker value. Ranges of zero width are always hidden.
                visible = Range.MinValue <= lower & lower <= Range.MaxValue | Range.MinValue <= upper & upper <= Range.MaxValue;
            }
            if (visible) {
                if (IsScaleEnabled(GlobalContext)) {
                    // With the scale enabled, IsReady alone makes the range visible, and forced
                    // then keeps the marker test below from running.
                    visible = Data2.Data.IsReady;
                    forced = visible;
                    if (!(visible)) {
                        visible = lower <= GetMinimumValue(GlobalContext) & GetMinimumValue(GlobalContext) <= upper;
                    }
                }
                if ((!(visible) & IsAlarmEnabled(GlobalContext)) && !(forced)) {
                    visible = lower <= GetMarkerValue(GlobalContext) & GetMarkerValue(GlobalContext) <= upper;
                }
            }
            if (visible) {
                visible = System.Math.Abs(lower - upper) > 0.0000001F;
            }
            __IsRangeVisible_result = visible;
            return __IsRangeVisible_result;
        }
        /// <summary>
        /// Fills each visible range as a band between InnerRadius and OuterRadius, using integer
        /// lookup tables, and draws it through handler in the range's colour. Each band is one
        /// polygon in PaintPath over the shared Handlers buffer. The result is always false.
        /// </summary>
        public virtual bool DrawRanges(visuelembase.IExtendedElementHandler handler, visuelembase.RenderTarget target, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __DrawRanges_result = false;
            short index = 0;
            float startDegrees = 0F;
            float endDegrees = 0F;
            ArcScaleMeter innerScale = new ArcScaleMeter(GlobalContext);
            ArcScaleMeter outerScale = new ArcScaleMeter(GlobalContext);
            cmpvisuhandler.VisuPoint startPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint endPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            short position = 0;
            short step = 0;
            cmpvisuhandler.VisuPoint current = new cmpvisuhandler.VisuPoint(GlobalContext);
            bool flip = false;
            visuelembase.FilledColorScheme colors = new visuelembase.FilledColorScheme(GlobalContext);
            float lower = 0F;
            float upper = 0F;
            float swap = 0F;
            bool upperHalf = false;
            bool lowerHalf = false;
            float radians = 0F;
            bool done = false;
            bool endBelow = false;
            short endQuadrant = 0;
            short startQuadrant = 0;
            bool endOnAxis = false;
            bool reversed = false;
            bool passed = false;
            bool leftQuadrant = false;
            bool sameQuadrant = false;
            // Skipped when ranges are shown as a coloured scale (mjs); DrawMarkers colours the arc
            // instead.
            if (Data2.Data.IsEnabled) {
                return __DrawRanges_result;
            }
            if (Data2.Data.Label.Index > 0) {
                // Fresh tables at the band radii are built on every call, separate from
                // MajorTickPoints and MinorTickPoints.
                innerScale.BuildTable(InnerRadius, GlobalContext);
                outerScale.BuildTable(OuterRadius, GlobalContext);
                PaintPath.Points = globalContext.Visuelemmeter.MeterBuffers.Handlers;
                index = 0;
                for (;!(index > Data2.Data.Label.Index - 1);index++) {
                    if (IsRangeVisible(index, GlobalContext)) {
                        sameQuadrant = false;
                        lower = (float) Data2.Data.Label.Segments[index].RangeBegin;
                        upper = (float) Data2.Data.Label.Segments[index].RangeEnd;
                        // The range is clamped to the scale limits and ordered before being mapped
                        // to angles.
                        if (lower < Range.MinValue) {
                            lower = (float) Range.MinValue;
                        }
                        if (upper > Range.MaxValue) {
                            upper = (float) Range.MaxValue;
                        }
                        if (upper < lower) {
                            swap = (float) upper;
                            upper = (float) lower;
                            lower = (float) swap;
                        }
                        // Example: with ScaleFactor -2.7, CenterValue 90 and CenterRange 50, the
                        // range 20..40 maps to 171 and 117 degrees.
                        startDegrees = (float) ScaleAngle((float) lower, GlobalContext);
                        endDegrees = (float) ScaleAngle((float) upper, GlobalContext);
                        radians = (float) ToRadians((float) startDegrees, GlobalContext);
                        startQuadrant = GetQuadrant((float) radians, true, GlobalContext);
                        radians = (float) ToRadians((float) endDegrees, GlobalContext);
                        endQuadrant = GetQuadrant((float) radians, true, GlobalContext);
                        if (startQuadrant == endQuadrant) {
                            if (System.Math.Abs(startDegrees - endDegrees) > 90) {
                                reversed = true;
                                startDegrees = (float) ScaleAngle((float) upper, GlobalContext);
                                endDegrees = (float) ScaleAngle((float) lower, GlobalContext);
                                // The quadrants are recomputed from the end angle's radians for
                                // both start and end here, not from the swapped start.
                                startQuadrant = GetQuadrant((float) radians, false, GlobalContext);
                                endQuadrant = GetQuadrant((float) radians, false, GlobalContext);
                            } else {
                                sameQuadrant = true;
                            }
                        }
                        upperHalf = true;
                        lowerHalf = true;
                        // Each range becomes one closed polygon. The inner arc is walked from
                        // start to end and the outer arc from end back to start; the fill then
                        // covers the band between them.
                        PaintPath.Count = 0;
                        radians = (float) ToRadians((float) startDegrees, GlobalContext);
                        // The first vertex is the exact start point on the inner arc, taken from
                        // the upper half.
                        innerScale.SelectVisiblePoint((float) radians, upperHalf, current, GlobalContext);
                        AdvancePoint(current, GlobalContext);
                        globalContext.Visuelemmeter.MeterBuffers.Handlers[(int) PaintPath.Count] = (cmpvisuhandler.VisuPoint) current.__getDeepCopy(GlobalContext);
                        PaintPath.Count = (short)(PaintPath.Count + 1);
                        radians = (float) ToRadians((float) startDegrees, GlobalContext);
                        innerScale.SelectVisiblePoint((float) radians, upperHalf, startPoint, GlobalContext);
                        // A start in the upper half, or on the axis, walks toward +x, and one in
                        // the lower half toward -x. A reversed band inverts this.
                        if ((float) System.Math.Sin(radians) > -0.0000001F) {
                            step = 1;
                        } else {
                            step = -1;
                        }
                        if (reversed) {
                            step *= -1;
                        }
                        radians = (float) ToRadians((float) endDegrees, GlobalContext);
                        innerScale.SelectVisiblePoint((float) radians, lowerHalf, endPoint, GlobalContext);
                        endBelow = (float) System.Math.Sin(radians) <= -0.0000001F;
                        endQuadrant = GetQuadrant((float) radians, true, GlobalContext);
                        endOnAxis = System.Math.Abs((float) System.Math.Sin(radians)) < 0.0000001F;
                        // position is the start x relative to the centre. SetTablePoint returns
                        // the arc point at that x, with flip choosing which of the circle's two
                        // points for that x is used.
                        position = startPoint.X;
                        flip = step == -1;
                        if (reversed) {
                            flip = step == 1;
                        }
                        innerScale.SetTablePoint(position, flip, current, GlobalContext);
                        done = false;
                        passed = false;
                        leftQuadrant = false;
                        // Each pass moves current into screen space and appends it. It then
                        // handles a turn at the left or right extreme and a crossing of the
                        // vertical axis, and moves x by one.
                        while (!(done)) {
                            AdvancePoint(current, GlobalContext);
                            globalContext.Visuelemmeter.MeterBuffers.Handlers[(int) PaintPath.Count] = (cmpvisuhandler.VisuPoint) current.__getDeepCopy(GlobalContext);
                            PaintPath.Count = (short)(PaintPath.Count + 1);
                            if (reversed) {
                                if ((short) System.Math.Abs(position + step) > innerScale.GetRadius(GlobalContext)) {
                                    step *= -1;
                                    if (startQuadrant == 2) {
                                        startQuadrant = 3;
                                    } else if (startQuadrant == 4) {
                                        startQuadrant = 1;
                                    }
                                }
                                if (current.X == __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext))) {
                                    if (startQuadrant == 1) {
                                        startQuadrant = 2;
                                    } else if (startQuadrant == 3) {
                                        startQuadrant = 4;
                                    }
                                }
                            } else {
                                // A same-quadrant band that reaches the extreme ends its inner
                                // walk there instead of turning over.
                                if ((short) System.Math.Abs(position + step) > innerScale.GetRadius(GlobalContext)) {
                                    if (sameQuadrant) {
                                        done = true;
                                        continue;
                                    }
                                    step *= -1;
                                    if (startQuadrant == 3) {
                                        startQuadrant = 2;
                                    } else if (startQuadrant == 1) {
                                        startQuadrant = 4;
                                    }
                                }
                                if (current.X == __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext))) {
                                    if (startQuadrant == 2) {
                                        startQuadrant = 1;
                                    } else if (startQuadrant == 4) {
                                        startQuadrant = 3;
                                    }
                                }
                            }
                            position += step;
                            if (reversed) {
                                if (!(passed)) {
                                    if (!(endQuadrant == startQuadrant)) {
                                        leftQuadrant = true;
                                    }
                                    if (leftQuadrant) {
                                        if (endQuadrant == startQuadrant) {
                                            passed = true;
                                        }
                                    }
                                }
                            }
                            flip = step == -1;
                            if (reversed) {
                                flip = step == 1;
                            }
                            innerScale.SetTablePoint(position, flip, current, GlobalContext);
                            // A forward walk stops once x reaches the end x from the proper side.
                            // A reversed walk stops only after passed is set. An end on the axis
                            // needs exact equality of x.
                            if ((endQuadrant == startQuadrant & !(reversed))) {
                                if (endBelow) {
                                    done = current.X <= endPoint.X;
                                } else {
                                    done = current.X >= endPoint.X;
                                }
                            } else if ((endQuadrant == startQuadrant & passed)) {
                                if (endBelow) {
                                    done = current.X >= endPoint.X;
                                } else {
                                    done = current.X <= endPoint.X;
                                }
                            } else if (endOnAxis) {
                                done = current.X == endPoint.X;
                            }
                        }
                        // The last walked pixel is replaced with the exact end point on the inner
                        // radius, followed by the end point on the outer radius.
                        PaintPath.Count = (short)(PaintPath.Count - 1);
                        radians = (float) ToRadians((float) endDegrees, GlobalContext);
                        innerScale.SelectVisiblePoint((float) radians, lowerHalf, current, GlobalContext);
                        AdvancePoint(current, GlobalContext);
                        globalContext.Visuelemmeter.MeterBuffers.Handlers[(int) PaintPath.Count] = (cmpvisuhandler.VisuPoint) current.__getDeepCopy(GlobalContext);
                        PaintPath.Count = (short)(PaintPath.Count + 1);
                        // The outer end point follows at once, so the band's edge at the end angle
                        // is a straight radial segment.
                        outerScale.SelectVisiblePoint((float) radians, lowerHalf, current, GlobalContext);
                        AdvancePoint(current, GlobalContext);
                        globalContext.Visuelemmeter.MeterBuffers.Handlers[(int) PaintPath.Count] = (cmpvisuhandler.VisuPoint) current.__getDeepCopy(GlobalContext);
                        PaintPath.Count = (short)(PaintPath.Count + 1);
                        radians = (float) ToRadians((float) endDegrees, GlobalContext);
                        outerScale.SelectVisiblePoint((float) radians, lowerHalf, startPoint, GlobalContext);
                        // The outer arc is walked backward, so the initial x direction is inverted
                        // relative to the inner arc.
                        if ((float) System.Math.Sin(radians) > -0.0000001F) {
                            step = -1;
                        } else {
                            step = 1;
                        }
                        if (reversed) {
                            step *= -1;
                        }
                        // The outer walk ends at the start angle, so its stop tests use the start
                        // point on the outer arc.
                        radians = (float) ToRadians((float) startDegrees, GlobalContext);
                        outerScale.SelectVisiblePoint((float) radians, upperHalf, endPoint, GlobalContext);
                        endBelow = (float) System.Math.Sin(radians) <= -0.0000001F;
                        // The outer walk classifies its end with upperFirst false for forward
                        // bands and true for reversed ones. The inner walk always used true.
                        if (reversed) {
                            endQuadrant = GetQuadrant((float) radians, true, GlobalContext);
                        } else {
                            endQuadrant = GetQuadrant((float) radians, false, GlobalContext);
                        }
                        endOnAxis = System.Math.Abs((float) System.Math.Sin(radians)) < 0.0000001F;
                        position = startPoint.X;
                        flip = step == 1;
                        if (reversed) {
                            flip = step == -1;
                        }
                        outerScale.SetTablePoint(position, flip, current, GlobalContext);
                        done = false;
                        passed = false;
                        leftQuadrant = false;
                        while (!(done)) {
                            AdvancePoint(current, GlobalContext);
                            globalContext.Visuelemmeter.MeterBuffers.Handlers[(int) PaintPath.Count] = (cmpvisuhandler.VisuPoint) current.__getDeepCopy(GlobalContext);
                            PaintPath.Count = (short)(PaintPath.Count + 1);
                            if (reversed) {
                                if ((short) System.Math.Abs(position + step) > outerScale.GetRadius(GlobalContext)) {
                                    step *= -1;
                                    if (startQuadrant == 3) {
                                        startQuadrant = 2;
                                    } else if (startQuadrant == 1) {
                                        startQuadrant = 4;
                                    }
                                }
                                if (current.X == __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext))) {
                                    if (startQuadrant == 2) {
                                        startQuadrant = 1;
                                    } else if (startQuadrant == 4) {
                                        startQuadrant = 3;
                                    }
                                }
                            } else {
                                if ((short) System.Math.Abs(position + step) > outerScale.GetRadius(GlobalContext)) {
                                    if (sameQuadrant) {
                                        done = true;
                                        continue;
                                    }
                                    step *= -1;
                                    if (startQuadrant == 2) {
                                        startQuadrant = 3;
                                    } else if (startQuadrant == 4) {
                                        startQuadrant = 1;
                                    }
                                }
                                if (current.X == __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext))) {
                                    if (startQuadrant == 1) {
                                        startQuadrant = 2;
                                    } else if (startQuadrant == 3) {
                                        startQuadrant = 4;
                                    }
                                }
                            }
                            position += step;
                            if (reversed) {
                                if (!(passed)) {
                                    if (!(endQuadrant == startQuadrant)) {
                                        leftQuadrant = true;
                                    }
                                    if (leftQuadrant) {
                                        if (endQuadrant == startQuadrant) {
                                            passed = true;
                                        }
                                    }
                                }
                            }
                            flip = step == 1;
                            if (reversed) {
                                flip = step == -1;
                            }
                            outerScale.SetTablePoint(position, flip, current, GlobalContext);
                            if ((endQuadrant == startQuadrant & !(reversed))) {
                                if (endBelow) {
                                    done = current.X >= endPoint.X;
                                } else {
                                    done = current.X <= endPoint.X;
                                }
                            } else if ((endQuadrant == startQuadrant & passed)) {
                                if (endBelow) {
                                    done = current.X <= endPoint.X;
                                } else {
                                    done = current.X >= endPoint.X;
                                }
                            } else if (endOnAxis) {
                                done = current.X == endPoint.X;
                            }
                        }
                        // Closes the polygon with the exact start point on the outer radius.
                        PaintPath.Count = (short)(PaintPath.Count - 1);
                        radians = (float) ToRadians((float) startDegrees, GlobalContext);
                        outerScale.SelectVisiblePoint((float) radians, upperHalf, current, GlobalContext);
                        AdvancePoint(current, GlobalContext);
                        globalContext.Visuelemmeter.MeterBuffers.Handlers[(int) PaintPath.Count] = (cmpvisuhandler.VisuPoint) current.__getDeepCopy(GlobalContext);
                        PaintPath.Count = (short)(PaintPath.Count + 1);
                        // The band is filled and framed in the range's own colour.
                        colors.SecondaryColor = Data2.Data.Label.Segments[index].Color & 0xFFFFFFFF;
                        colors.PrimaryColor = Data2.Data.Label.Segments[index].Color & 0xFFFFFFFF;
                        handler.DrawPolygonEdges(PaintPath, 0, ScaleTick, colors, true, false, Data, target, GlobalContext);
                    }
                }
                colors.SecondaryColor = globalContext.Visuelemmeter.MeterPalette.White & 0xFFFFFFFF;
                colors.PrimaryColor = globalContext.Visuelemmeter.MeterPalette.Black & 0xFFFFFFFF;
            }
            return __DrawRanges_result;
        }
        /// <summary>
        /// Rebuilds the geometry from OriginalRect and runs the layout. BaseRect is shaped for
        /// rotation first and Source is initialised. ApplyLayout then runs, twice when it asks for
        /// it, and only after that are the clip rect and hub squares derived from BaseRect and
        /// NeedleCenter. The result is always false.
        /// </summary>
        public override bool Initialize(IVisualisationIEC visualisation, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __Initialize_result = false;
            bool relayout = false;
            cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
            short centerSize = 0;
            float swap = 0F;
            short index = 0;
            ElementKind = globalContext.Visuelembase.GetVisuMode(GlobalContext);
            // BaseRect is rebuilt from OriginalRect on every call, so repeated initialisation does
            // not stack the enlargements below.
            BaseRect = (visuelembase.ShapePoint) OriginalRect.__getDeepCopy(GlobalContext);
            ValueText.__MOVE(GetEmptyLabel(GlobalContext));
            // Rotated dials other than half circles need a square box. The larger side is cut to
            // the smaller.
            if (IsRotated(GlobalContext)) {
                // Example: a 120x80 box on a dial that is not a half circle becomes 80x80.
                if (!(GetStartAngle(GlobalContext) - GetEndAngle(GlobalContext) == 180)) {
                    if (BaseRect.Extra2 > BaseRect.Extra1) {
                        BaseRect.Extra2 = BaseRect.Extra1;
                    } else if (BaseRect.Extra1 > BaseRect.Extra2) {
                        BaseRect.Extra1 = BaseRect.Extra2;
                    }
                }
                // A quarter dial is stored as the full circle: size doubled and the origin shifted
                // so the visible quarter lands in the original box. Example: 90..0 with a 100x100
                // box gives 200x200 at X-100. The offsets undo this shift when drawing.
                if (GetStartAngle(GlobalContext) == 90 & GetEndAngle(GlobalContext) == 0) {
                    BaseRect.Extra2 = (short)(BaseRect.Extra2 * 2);
                    BaseRect.Extra1 = (short)(BaseRect.Extra1 * 2);
                    BaseRect.X = (short)(BaseRect.X - BaseRect.Extra1 / 2);
                    OffsetX = GetZeroOffset(GlobalContext);
                    OffsetY = (short)(-GetZeroOffset(GlobalContext));
                } else if (GetStartAngle(GlobalContext) == 180 & GetEndAngle(GlobalContext) == 90) {
                    // The 180..90 quarter keeps its origin, so the visible quarter is the top-left
                    // of the doubled box.
                    BaseRect.Extra2 = (short)(BaseRect.Extra2 * 2);
                    BaseRect.Extra1 = (short)(BaseRect.Extra1 * 2);
                    OffsetX = (short)(-GetZeroOffset(GlobalContext));
                    OffsetY = (short)(-GetZeroOffset(GlobalContext));
                } else if (GetStartAngle(GlobalContext) == 270 & GetEndAngle(GlobalContext) == 180) {
                    // For the 270..180 quarter the origin moves up by half of the doubled height.
                    BaseRect.Extra2 = (short)(BaseRect.Extra2 * 2);
                    BaseRect.Extra1 = (short)(BaseRect.Extra1 * 2);
                    BaseRect.Y = (short)(BaseRect.Y - BaseRect.Extra2 / 2);
                    OffsetX = (short)(-GetZeroOffset(GlobalContext));
                    OffsetY = GetZeroOffset(GlobalContext);
                } else if (GetStartAngle(GlobalContext) == 360 & GetEndAngle(GlobalContext) == 270) {
                    // For the 360..270 quarter the origin moves both up and left by half of the
                    // doubled size.
                    BaseRect.Extra2 = (short)(BaseRect.Extra2 * 2);
                    BaseRect.Extra1 = (short)(BaseRect.Extra1 * 2);
                    BaseRect.Y = (short)(BaseRect.Y - BaseRect.Extra2 / 2);
                    BaseRect.X = (short)(BaseRect.X - BaseRect.Extra1 / 2);
                    OffsetX = GetZeroOffset(GlobalContext);
                    OffsetY = GetZeroOffset(GlobalContext);
                } else if (GetStartAngle(GlobalContext) == 180 & GetEndAngle(GlobalContext) == 0) {
                    // A half circle needs width = 2*height. The dimension that is too large is
                    // reduced to fit.
                    if (BaseRect.Extra1 / 2 < BaseRect.Extra2) {
                        // Example: a 200x150 box becomes 200x100, and a 200x80 box becomes 160x80.
                        BaseRect.Extra2 = (short)(BaseRect.Extra1 / 2);
                    } else {
                        BaseRect.Extra1 = (short)(BaseRect.Extra2 * 2);
                    }
                    OffsetY = (short)(-GetZeroOffset(GlobalContext));
                } else if (GetStartAngle(GlobalContext) == 360 & GetEndAngle(GlobalContext) == 180) {
                    if (BaseRect.Extra1 / 2 < BaseRect.Extra2) {
                        BaseRect.Extra2 = (short)(BaseRect.Extra1 / 2);
                    } else {
                        BaseRect.Extra1 = (short)(BaseRect.Extra2 * 2);
                    }
                    // For the lower half the box is moved up by its height and then doubled, so
                    // the hidden upper half lies above the element.
                    BaseRect.Y = (short)(BaseRect.Y - BaseRect.Extra2);
                    BaseRect.Extra2 = (short)(BaseRect.Extra2 * 2);
                    OffsetY = GetZeroOffset(GlobalContext);
                } else if (GetStartAngle(GlobalContext) == 270 & GetEndAngle(GlobalContext) == 90) {
                    // Example: 150x200 becomes 200x200, and 80x200 becomes 160x160.
                    if (BaseRect.Extra2 / 2 < BaseRect.Extra1) {
                        BaseRect.Extra1 = BaseRect.Extra2;
                    } else {
                        BaseRect.Extra2 = (short)(BaseRect.Extra1 * 2);
                        BaseRect.Extra1 = BaseRect.Extra2;
                    }
                    OffsetX = (short)(-GetZeroOffset(GlobalContext));
                } else if (GetStartAngle(GlobalContext) == 90 & GetEndAngle(GlobalContext) == -90) {
                    // The 90..-90 half is sized the same way as the 270..90 half.
                    if (BaseRect.Extra2 / 2 < BaseRect.Extra1) {
                        BaseRect.Extra1 = BaseRect.Extra2;
                    } else {
                        BaseRect.Extra2 = (short)(BaseRect.Extra1 * 2);
                        BaseRect.Extra1 = BaseRect.Extra2;
                    }
                    // The 90..-90 half also moves the origin left by half of the new width.
                    BaseRect.X = (short)(BaseRect.X - BaseRect.Extra1 / 2);
                    OffsetX = GetZeroOffset(GlobalContext);
                }
            }
            // Source must be initialised before ApplyLayout, which reads its bounded flag and
            // size.
            Source.Initialize(GlobalContext);
            relayout = ApplyLayout(visualisation, BaseRect, GlobalContext);
            // A relayout reported by the first pass means the off-screen measurement has changed
            // the sizes, so the layout is computed again.
            if ((relayout)) {
                ApplyLayout(visualisation, BaseRect, GlobalContext);
            }
            // centerSize is the tick size scaled by MeterFactors.Tolerance. DrawCaptionLabel uses
            // the same product to place the caption.
            centerSize = __Predefined.__ConversionFunctions.DINT_TO_INT((int) (GetTickSize(GlobalContext) * globalContext.Visuelemmeter.MeterFactors.Tolerance));
            topLeft.X = BaseRect.X;
            topLeft.Y = BaseRect.Y;
            bottomRight.X = (short)(BaseRect.X + BaseRect.Extra1);
            bottomRight.Y = (short)(BaseRect.Y + BaseRect.Extra2);
            // ClipRect receives BaseRect's corners after any enlargement.
            globalContext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, ClipRect, GlobalContext);
            // CenterArea is a square of half-size centerSize around the needle pivot, with corners
            // in the slot order given by the Mdc indices. The top-left corner is rounded by +0.5.
            CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.First].X = __Predefined.__ConversionFunctions.DINT_TO_INT((int) (NeedleCenter.GetX(GlobalContext) - centerSize + 0.5F));
            CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.First].Y = __Predefined.__ConversionFunctions.DINT_TO_INT((int) (NeedleCenter.GetY(GlobalContext) - centerSize + 0.5F));
            CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.Third].X = __Predefined.__ConversionFunctions.DINT_TO_INT((int) (NeedleCenter.GetX(GlobalContext) + centerSize));
            CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.Third].Y = __Predefined.__ConversionFunctions.DINT_TO_INT((int) (NeedleCenter.GetY(GlobalContext) + centerSize));
            CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.Fourth].X = CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.First].X;
            CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.Fourth].Y = CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.Third].Y;
            CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.Second].X = CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.Third].X;
            CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.Second].Y = CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.First].Y;
            // ScaleArea is CenterArea inset by one pixel on every side.
            ScaleArea.Items[globalContext.Visuelemmeter.MeterIndexes.First].X = (short)(CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.First].X + 1);
            ScaleArea.Items[globalContext.Visuelemmeter.MeterIndexes.First].Y = (short)(CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.First].Y + 1);
            ScaleArea.Items[globalContext.Visuelemmeter.MeterIndexes.Second].X = (short)(CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.Second].X - 1);
            ScaleArea.Items[globalContext.Visuelemmeter.MeterIndexes.Second].Y = (short)(CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.Second].Y + 1);
            ScaleArea.Items[globalContext.Visuelemmeter.MeterIndexes.Third].X = (short)(CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.Third].X - 1);
            ScaleArea.Items[globalContext.Visuelemmeter.MeterIndexes.Third].Y = (short)(CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.Third].Y - 1);
            ScaleArea.Items[globalContext.Visuelemmeter.MeterIndexes.Fourth].X = (short)(CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.Fourth].X + 1);
            ScaleArea.Items[globalContext.Visuelemmeter.MeterIndexes.Fourth].Y = (short)(CenterArea.Items[globalContext.Visuelemmeter.MeterIndexes.Fourth].Y - 1);
            // Registers client data only when client-specific data is in use (zl) and none is held
            // yet.
            if ((ClientDataIndex == -1 & globalContext.Visuelembase.Commands.IsRunning)) {
                ClientDataIndex = 0;
                if (ClientDataIndex == -1) {
                    globalContext.Visuelembase.LogMessage(new __Predefined.__IecString(75, "Visu.VisuFbElemMeterBase.Initialize: Registering clientspecific data failed"), globalContext.Cmplog.EventFlags.FlagC, GlobalContext);
                }
            }
            index = 0;
            // Normalises every range so that lxb <= lxc. The range checks further down test
            // against lxb as the lower bound.
            for (;!(index > Data2.Data.Label.Index - 1);index++) {
                if (Data2.Data.Label.Segments[index].RangeBegin > Data2.Data.Label.Segments[index].RangeEnd) {
                    swap = (float) Data2.Data.Label.Segments[index].RangeBegin;
                    Data2.Data.Label.Segments[index].RangeBegin = (float) Data2.Data.Label.Segments[index].RangeEnd;
                    Data2.Data.Label.Segments[index].RangeEnd = (float) swap;
                }
            }
            // The configured count is truncated to 16 bits.
            RangeCount = __Predefined.__ConversionFunctions.DINT_TO_UINT(globalContext.Visuelembase.Commands.SettingsManager.GetDintValue(globalContext.Visuelembase.VariableNames.AntiAliasingKey.GetString(), 0, GlobalContext)) & 0xFFFF;
            return __Initialize_result;
        }
        /// <summary>
        /// Returns 0, as GetEndAngle does. With equal start and end angles the arc spans 0 degrees.
        /// </summary>
        public virtual short GetStartAngle(IGlobalContext GlobalContext)  {
            short __GetStartAngle_result = 0;
            short value = 0;
            __GetStartAngle_result = value;
            return __GetStartAngle_result;
        }
        /// <summary>
        /// Returns 0. ApplyLayout uses it as the frame colour of the needle, and in style 1 also as
        /// its fill.
        /// </summary>
        public virtual long GetStartChecksum(IGlobalContext GlobalContext)  {
            long __GetStartChecksum_result = 0;
            long value = 0;
            __GetStartChecksum_result = value & 0xFFFFFFFF;
            return __GetStartChecksum_result;
        }
        /// <summary>
        /// Returns false. Update then keeps the needle at the middle angle, and IsRangeVisible
        /// skips the IsReady test.
        /// </summary>
        public virtual bool IsScaleEnabled(IGlobalContext GlobalContext)  {
            bool __IsScaleEnabled_result = false;
            return __IsScaleEnabled_result;
        }
        /// <summary>
        /// Converts a point relative to the needle centre, with y up, to screen coordinates, where
        /// y grows downward.
        /// </summary>
        public virtual void AdvancePoint(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)  {
            // Example: centre (100,100) and relative point (10,20) give screen point (110,80).
            point.X = (short)(point.X + __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext)));
            point.Y = (short)(__Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetY(GlobalContext)) - point.Y);
        }
        /// <summary>
        /// Draws the needle, and the marker when the alarm is enabled, through DrawArcSegment at
        /// the current angles. computeBounds lets Update record the needle rects. DrawElement
        /// passes false, so repaints reuse the stored rects. The result is always false.
        /// </summary>
        public virtual bool DrawBackground(visuelembase.VisualElement renderer, visuelembase.RenderTarget target, bool computeBounds, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __DrawBackground_result = false;
            short outerLength = 0;
            short innerLength = 0;
            short size = 0;
            float startValue = 0F;
            float endValue = 0F;
            float angle = 0F;
            visuelembase.FilledColorScheme colors = new visuelembase.FilledColorScheme(GlobalContext);
            short percent = 0;
            bool hidden = false;
            short flags = 0;
            // The needle hub spans 97% of the inner radius, scaled by the fill percentage. Its
            // inner edge sits at 75% of that. Example: inner radius 77 gives 74, and with 100%
            // fill the inner edge is at 55.
            outerLength = __Predefined.__ConversionFunctions.DINT_TO_INT((int) (InnerRadius * 0.97));
            outerLength = (short)(outerLength * GetFullPercentage(GlobalContext) / 100);
            innerLength = __Predefined.__ConversionFunctions.DINT_TO_INT((int) (outerLength * 0.75));
            size = GetTickSize(GlobalContext);
            // Example: InnerRadius 77 and size 200 give 77 + 200/180f, about 78.1.
            startValue = (float)(InnerRadius + size / 180f);
            endValue = (float)((OuterRadius - InnerRadius) / globalContext.Visuelemmeter.MeterFactors.Gain + InnerRadius * 1.03f);
            // CurrentAngle is stored in whole degrees and converted here.
            angle = (float) ToRadians(CurrentAngle, GlobalContext);
            // With ranges shown and the needle visible, the hub is shortened by 2 pixels.
            if (RangeCount > 0 & !(IsNeedleHidden(GlobalContext))) {
                outerLength -= 2;
            }
            percent = GetFullPercentage(GlobalContext);
            colors = (visuelembase.FilledColorScheme) MainArcLine.__getDeepCopy(GlobalContext);
            hidden = IsNeedleHidden(GlobalContext);
            // The flags come from GetFlagsDefault, which returns 0 in this class.
            flags = GetFlagsDefault(GlobalContext);
            // Draws the needle. Its old and new bounds go into RangeRectA and RangeRectC, which
            // GetUpdateRects and HitTestArea read.
            DrawArcSegment(renderer, target, computeBounds, outerLength, innerLength, size, (float) angle, hidden, colors, flags, startValue, endValue, RangeRectA, RangeRectC, GlobalContext);
            if (IsAlarmEnabled(GlobalContext)) {
                // The marker repeats the needle layout with CurrentOffset, the GetSecondaryOffset
                // percentage and the GetMaxOffset flags. It is never hidden.
                angle = (float) ToRadians(CurrentOffset, GlobalContext);
                percent = GetSecondaryOffset(GlobalContext);
                colors = (visuelembase.FilledColorScheme) SecondaryArcLine.__getDeepCopy(GlobalContext);
                hidden = false;
                flags = GetMaxOffset(GlobalContext);
                outerLength = __Predefined.__ConversionFunctions.DINT_TO_INT((int) (InnerRadius * 0.97));
                outerLength = (short)(outerLength * GetSecondaryOffset(GlobalContext) / 100);
                innerLength = __Predefined.__ConversionFunctions.DINT_TO_INT((int) (outerLength * 0.75));
                // Unlike the needle, the marker is shortened whenever RangeCount is positive,
                // whatever the hidden state.
                if (RangeCount > 0) {
                    outerLength -= 2;
                }
                // The marker uses RangeRectB and RangeRectD for the same purpose.
                DrawArcSegment(renderer, target, computeBounds, outerLength, innerLength, size, (float) angle, hidden, colors, flags, 0F, 0F, RangeRectB, RangeRectD, GlobalContext);
            }
            return __DrawBackground_result;
        }
        /// <summary>
        /// Always returns null.
        /// </summary>
        public override char[] GetText(IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            char[] __GetText_result = null;
            __GetText_result = null;
            return __GetText_result;
        }
        /// <summary>
        /// Draws the arc at radius as an open path with ScaleTick. It is drawn either whole in
        /// Range.ColorArgb or, in colour-scale mode with ranges, as alternating gap and range
        /// sections. Nothing is drawn when visible is false. The result is always false.
        /// </summary>
        public virtual bool DrawMarkers(visuelembase.IExtendedElementHandler handler, visuelembase.RenderTarget target, short radius, bool visible, IGlobalContext GlobalContext)  {
            bool __DrawMarkers_result = false;
            float startAngle = 0F;
            float endAngle = 0F;
            bool drawWhole = false;
            float startDegrees = 0F;
            float endDegrees = 0F;
            visuelembase.FilledColorScheme colors = new visuelembase.FilledColorScheme(GlobalContext);
            float lower = 0F;
            float upper = 0F;
            float swap = 0F;
            short index = 0;
            float position = 0F;
            float lowerDegrees = 0F;
            float upperDegrees = 0F;
            bool finished = false;
            // These angles are used for the whole-arc case. The section loop overwrites them.
            startAngle = (float) ToRadians(GetStartAngle(GlobalContext), GlobalContext);
            endAngle = (float) ToRadians(GetEndAngle(GlobalContext), GlobalContext);
            if (visible) {
                drawWhole = true;
                if (Data2.Data.IsEnabled) {
                    if (Data2.Data.Label.Index > 0) {
                        drawWhole = false;
                        index = 0;
                        finished = false;
                        position = (float) Range.MinValue;
                        // Walks along the scale in value order. Gaps between ranges are drawn in
                        // the default colour and each range in its own colour. A final gap runs
                        // from the last range to MaxValue. The ranges must be sorted by lower
                        // bound for the gaps to come out right.
                        while (!(finished)) {
                            // Example: a scale of 0..100 with ranges 20..40 and 60..80 draws 0..20
                            // in the default colour, 20..40, 40..60 in the default colour, 60..80,
                            // and then 80 to the end angle.
                            if (index < Data2.Data.Label.Index) {
                                lower = (float) Data2.Data.Label.Segments[index].RangeBegin;
                                upper = (float) Data2.Data.Label.Segments[index].RangeEnd;
                                if (upper < lower) {
                                    swap = (float) upper;
                                    upper = (float) lower;
                                    lower = (float) swap;
                                }
                                lowerDegrees = (float) ScaleAngle((float) lower, GlobalContext);
                                upperDegrees = (float) ScaleAngle((float) upper, GlobalContext);
                            } else {
                                finished = true;
                                lowerDegrees = GetEndAngle(GlobalContext);
                                lower = (float) Range.MaxValue;
                            }
                            // When a range starts at or before the current position, it is drawn
                            // and the position jumps to its upper bound. Otherwise the gap up to
                            // its lower bound is drawn first, and the same range is examined again
                            // on the next loop.
                            if (position < lower | finished) {
                                startAngle = (float) ToRadians((float) ScaleAngle((float) position, GlobalContext), GlobalContext);
                                endAngle = (float) ToRadians((float) lowerDegrees, GlobalContext);
                                startDegrees = (float) ScaleAngle((float) position, GlobalContext);
                                endDegrees = (float) ScaleAngle((float) lower, GlobalContext);
                                position = (float) lower;
                                colors.PrimaryColor = Range.ColorArgb & 0xFFFFFFFF;
                            } else {
                                // A range drawn here starts at its own lower bound, even when it
                                // overlaps the previous range.
                                startAngle = (float) ToRadians((float) lowerDegrees, GlobalContext);
                                endAngle = (float) ToRadians((float) upperDegrees, GlobalContext);
                                position = (float) upper;
                                colors.PrimaryColor = Data2.Data.Label.Segments[index].Color & 0xFFFFFFFF;
                                startDegrees = (float) lowerDegrees;
                                endDegrees = (float) upperDegrees;
                                index++;
                            }
                            // Sections always use the integer sweep, whatever IsHighPrecision
                            // says.
                            DrawSegmentSweep((float) startAngle, (float) endAngle, radius, (float) startDegrees, (float) endDegrees, GlobalContext);
                            // ValueA is set only for the duration of the draw and then cleared.
                            ScaleTick.ValueA = 1;
                            handler.DrawPolygonEdges(PaintPath, 1, ScaleTick, colors, true, false, Data, target, GlobalContext);
                            ScaleTick.ValueA = 0;
                        }
                    }
                }
                // Without per-range colouring, the whole arc from start angle to end angle is
                // drawn in the scale colour.
                if (drawWhole) {
                    colors.PrimaryColor = Range.ColorArgb & 0xFFFFFFFF;
                    ScaleTick.ValueA = 1;
                    if ((IsHighPrecision)) {
                        DrawFullCircle((float) startAngle, (float) endAngle, radius, GetStartAngle(GlobalContext), GetEndAngle(GlobalContext), GlobalContext);
                        Data.GlobalData.ChartMath.RenderPolygonPath(PaintData, 1, ScaleTick, colors, true, false, Data, target, GlobalContext);
                    } else {
                        DrawSegmentSweep((float) startAngle, (float) endAngle, radius, GetStartAngle(GlobalContext), GetEndAngle(GlobalContext), GlobalContext);
                        handler.DrawPolygonEdges(PaintPath, 1, ScaleTick, colors, true, false, Data, target, GlobalContext);
                    }
                    ScaleTick.ValueA = 0;
                }
            }
            return __DrawMarkers_result;
        }
        /// <summary>
        /// Example: 180 degrees returns MeterDefaults.Ratio itself, and 90 returns half of it.
        /// </summary>
        public virtual float ToRadians(float degrees, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            float __ToRadians_result = 0F;
            // Converts degrees to radians by multiplying degrees/180 by the erj constant.
            __ToRadians_result = (float) (globalContext.Visuelemmeter.MeterDefaults.Ratio * (degrees / 180.0));
            return __ToRadians_result;
        }
        /// <summary>
        /// Returns 0.
        /// </summary>
        public virtual short GetBorderWidth(IGlobalContext GlobalContext)  {
            short __GetBorderWidth_result = 0;
            short value = 0;
            __GetBorderWidth_result = value;
            return __GetBorderWidth_result;
        }
        /// <summary>
        /// Returns 0 for every value.
        /// </summary>
        public virtual float GetLabelOffset(float value, IGlobalContext GlobalContext)  {
            float __GetLabelOffset_result = 0F;
            return __GetLabelOffset_result;
        }
        /// <summary>
        /// Draws ScaleLabelOne.Caption in the Layout.Element font, inside a box below the needle
        /// hub. The result is always false.
        /// </summary>
        public virtual bool DrawCaptionLabel(visuelembase.IExtendedElementHandler handler, visuelembase.RenderTarget target, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __DrawCaptionLabel_result = false;
            short size = 0;
            short centerX = 0;
            short centerY = 0;
            short offset = 0;
            short spanX = ((short) (Layout.Width * 2));
            short spanY = ((short) (Layout.Height / 2));
            visuelembase.ChildSlots area = new visuelembase.ChildSlots(GlobalContext);
            // Skipped when no caption text is set.
            if (!(ReferenceEquals(globalContext.Visuelembase.Constants2.NullObject, ScaleLabelOne.Caption))) {
                size = GetTickSize(GlobalContext);
                // Example: size 200 with GetMidPercent 60 gives an offset of 20. The default of 50
                // gives 0.
                offset = (short)((GetMidPercent(GlobalContext) - 50) * size / 100);
                centerX = __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext));
                // The caption box is centred horizontally under the hub, spanning 4 label widths
                // by 1 label height. It sits below the hub by the hub half-size, half a label
                // height and the mid-percent offset.
                centerY = (short)(__Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetY(GlobalContext)) + __Predefined.__ConversionFunctions.DINT_TO_INT((int) (size * globalContext.Visuelemmeter.MeterFactors.Tolerance)) + __Predefined.__ConversionFunctions.DINT_TO_INT(Layout.Height / 2) + offset);
                area.Items[globalContext.Visuelemmeter.MeterIndexes.First].X = (short)(centerX - spanX);
                area.Items[globalContext.Visuelemmeter.MeterIndexes.First].Y = (short)(centerY - spanY);
                area.Items[globalContext.Visuelemmeter.MeterIndexes.Third].X = (short)(centerX + spanX);
                area.Items[globalContext.Visuelemmeter.MeterIndexes.Third].Y = (short)(centerY + spanY);
                area.Items[globalContext.Visuelemmeter.MeterIndexes.Fourth].X = (short)(centerX - spanX);
                area.Items[globalContext.Visuelemmeter.MeterIndexes.Fourth].Y = (short)(centerY + spanY);
                area.Items[globalContext.Visuelemmeter.MeterIndexes.Second].X = (short)(centerX + spanX);
                area.Items[globalContext.Visuelemmeter.MeterIndexes.Second].Y = (short)(centerY - spanY);
                handler.DrawCharText(area, Layout.Element, ScaleLabelOne.Caption, globalContext.Visuelembase.Commands.IsPaused, (long) 5, true, Data, target, GlobalContext);
            }
            return __DrawCaptionLabel_result;
        }
        /// <summary>
        /// Returns false, so this class skips the rotated-dial handling in Initialize,
        /// CheckVisibility and DrawElement.
        /// </summary>
        public virtual bool IsRotated(IGlobalContext GlobalContext)  {
            bool __IsRotated_result = false;
            bool value = false;
            __IsRotated_result = value;
            return __IsRotated_result;
        }
        /// <summary>
        /// Copies rect, then passes its top-left corner and its top-left plus size to
        /// SetRectangleCorners, which fills bounds. Example: X 10, Y 20, Extra1 100 and Extra2 50
        /// give corners (10,20) and (110,70). The result is always false.
        /// </summary>
        public virtual bool ComputeBounds(visuelembase.ShapePoint rect, visuelembase.ChildSlots bounds, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            rect = (visuelembase.ShapePoint) rect.__getDeepCopy(GlobalContext);
            bool __ComputeBounds_result = false;
            cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
            topLeft.X = rect.X;
            topLeft.Y = rect.Y;
            bottomRight.X = (short)(rect.X + rect.Extra1);
            bottomRight.Y = (short)(rect.Y + rect.Extra2);
            globalContext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, bounds, GlobalContext);
            return __ComputeBounds_result;
        }
        /// <summary>
        /// Returns 0.
        /// </summary>
        public virtual short GetEndAngle(IGlobalContext GlobalContext)  {
            short __GetEndAngle_result = 0;
            short value = 0;
            __GetEndAngle_result = value;
            return __GetEndAngle_result;
        }
        /// <summary>
        /// Returns the same Data object, not a copy.
        /// </summary>
        public override IVisuStructClientData GetClientData(IGlobalContext GlobalContext)  {
            IVisuStructClientData __GetClientData_result = null;
            __GetClientData_result = Data;
            return __GetClientData_result;
        }
        /// <summary>
        /// Builds an integer arc path of the given radius into PaintPath over the shared Handlers
        /// buffer. It walks one pixel of x at a time through an ArcScaleMeter table. The ends come
        /// as radians and as degrees, and the degrees drive the equality and more-than-90 tests.
        /// The result is always false.
        /// </summary>
        public virtual bool DrawSegmentSweep(float startAngle, float endAngle, short radius, float startDegrees, float endDegrees, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __DrawSegmentSweep_result = false;
            short endQuadrant = 0;
            short startQuadrant = 0;
            bool sameQuadrant = false;
            cmpvisuhandler.VisuPoint startPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint endPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint current = new cmpvisuhandler.VisuPoint(GlobalContext);
            ArcScaleMeter scale = new ArcScaleMeter(GlobalContext);
            short step = 0;
            short position = 0;
            bool endBelow = false;
            bool endOnAxis = false;
            bool done = false;
            bool flip = false;
            bool reversed = false;
            bool passed = false;
            bool leftQuadrant = false;
            bool firstPass = false;
            PaintPath.Points = globalContext.Visuelemmeter.MeterBuffers.Handlers;
            // A new table is built at this radius on every call.
            scale.BuildTable(radius, GlobalContext);
            PaintPath.Count = 0;
            // A zero-length arc produces an empty path (Count 0).
            if (((startAngle == endAngle) & (startDegrees == endDegrees))) {
                return __DrawSegmentSweep_result;
            }
            startQuadrant = GetQuadrant((float) startAngle, true, GlobalContext);
            endQuadrant = GetQuadrant((float) endAngle, true, GlobalContext);
            // Start and end in the same quadrant but more than 90 degrees apart means the arc runs
            // the long way round. The endpoints are swapped and the walk goes in the opposite
            // direction.
            if (startQuadrant == endQuadrant) {
                if (System.Math.Abs(startDegrees - endDegrees) > 90) {
                    reversed = true;
                    startAngle = (float) ToRadians((float) endDegrees, GlobalContext);
                    endAngle = (float) ToRadians((float) startDegrees, GlobalContext);
                    startQuadrant = GetQuadrant((float) startAngle, false, GlobalContext);
                    endQuadrant = GetQuadrant((float) endAngle, false, GlobalContext);
                } else {
                    sameQuadrant = true;
                }
            }
            scale.SelectVisiblePoint((float) startAngle, true, current, GlobalContext);
            AdvancePoint(current, GlobalContext);
            // Only a reversed sweep stores the exact start point first. A forward sweep begins
            // with the point computed below.
            if (reversed) {
                globalContext.Visuelemmeter.MeterBuffers.Handlers[(int) PaintPath.Count] = (cmpvisuhandler.VisuPoint) current.__getDeepCopy(GlobalContext);
                PaintPath.Count = (short)(PaintPath.Count + 1);
            }
            scale.SelectVisiblePoint((float) startAngle, true, startPoint, GlobalContext);
            // The walk moves one pixel in x per step along the radius lookup table. Arcs starting
            // in the upper half move toward +x, those in the lower half toward -x. A reversed
            // sweep inverts this.
            if ((float) System.Math.Sin(startAngle) > -0.0000001F) {
                step = 1;
            } else {
                step = -1;
            }
            if (reversed) {
                step *= -1;
            }
            scale.SelectVisiblePoint((float) endAngle, true, endPoint, GlobalContext);
            endBelow = (float) System.Math.Sin(endAngle) <= -0.0000001F;
            endOnAxis = System.Math.Abs((float) System.Math.Sin(endAngle)) < 0.0000001F;
            // position is the start x relative to the centre, and flip chooses the half for the
            // table lookup.
            position = startPoint.X;
            flip = step == -1;
            if (reversed) {
                flip = step == 1;
            }
            // At the table edge (|x| equals the radius) the table cannot give a point, so the
            // exact angle point is used instead.
            if (System.Math.Abs(position) == System.Math.Abs(radius)) {
                scale.SelectVisiblePoint((float) startAngle, true, current, GlobalContext);
            } else {
                scale.SetTablePoint(position, flip, current, GlobalContext);
            }
            done = false;
            firstPass = true;
            if (reversed) {
                passed = false;
                leftQuadrant = false;
                while (!(done)) {
                    AdvancePoint(current, GlobalContext);
                    globalContext.Visuelemmeter.MeterBuffers.Handlers[(int) PaintPath.Count] = (cmpvisuhandler.VisuPoint) current.__getDeepCopy(GlobalContext);
                    PaintPath.Count = (short)(PaintPath.Count + 1);
                    // Passing beyond the radius in x means the arc turned over the left or right
                    // extreme. The direction flips and the tracked quadrant moves to the other
                    // half.
                    if ((short) System.Math.Abs(position + step) > scale.GetRadius(GlobalContext)) {
                        step *= -1;
                        if (startQuadrant == 2) {
                            startQuadrant = 3;
                        } else if (startQuadrant == 4) {
                            startQuadrant = 1;
                        }
                    }
                    // Crossing the vertical axis through the needle centre moves the tracked
                    // quadrant to its left or right neighbour.
                    if (current.X == __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext))) {
                        if (startQuadrant == 1) {
                            startQuadrant = 2;
                        } else if (startQuadrant == 3) {
                            startQuadrant = 4;
                        }
                    }
                    position += step;
                    // A reversed sweep can only finish after leaving the start quadrant and
                    // re-entering the end quadrant. Otherwise it would stop at once, since the two
                    // quadrants started equal.
                    if (!(passed)) {
                        if (!(endQuadrant == startQuadrant)) {
                            leftQuadrant = true;
                        }
                        if (leftQuadrant) {
                            if (endQuadrant == startQuadrant) {
                                passed = true;
                            }
                        }
                    }
                    flip = step == 1;
                    scale.SetTablePoint(position, flip, current, GlobalContext);
                    if ((endQuadrant == startQuadrant & passed)) {
                        if (endBelow) {
                            done = current.X >= endPoint.X;
                        } else {
                            done = current.X <= endPoint.X;
                        }
                    } else if (endOnAxis) {
                        done = current.X == endPoint.X;
                    }
                }
            } else {
                while (!(done)) {
                    // The first pass checks whether the start already lies at or past the end.
                    // Even then the start point is still emitted.
                    if (firstPass) {
                        firstPass = false;
                        if (endQuadrant == startQuadrant) {
                            if (endBelow) {
                                done = current.X <= endPoint.X;
                            } else {
                                done = current.X >= endPoint.X;
                            }
                        } else if (endOnAxis) {
                            done = current.X == endPoint.X;
                        }
                    }
                    AdvancePoint(current, GlobalContext);
                    globalContext.Visuelemmeter.MeterBuffers.Handlers[(int) PaintPath.Count] = (cmpvisuhandler.VisuPoint) current.__getDeepCopy(GlobalContext);
                    PaintPath.Count = (short)(PaintPath.Count + 1);
                    // For a same-quadrant sweep the turn and axis tracking is skipped, so the walk
                    // keeps its direction until the stop test fires.
                    if (!(sameQuadrant)) {
                        if ((short) System.Math.Abs(position + step) > scale.GetRadius(GlobalContext)) {
                            step *= -1;
                            if (startQuadrant == 3) {
                                startQuadrant = 2;
                            } else if (startQuadrant == 1) {
                                startQuadrant = 4;
                            }
                        }
                        if (current.X == __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext))) {
                            if (startQuadrant == 2) {
                                startQuadrant = 1;
                            } else if (startQuadrant == 4) {
                                startQuadrant = 3;
                            }
                        }
                    }
                    // If the first-pass test already found the end, no step is taken and the loop
                    // ends after storing the start point.
                    if (!(done)) {
                        position += step;
                        flip = step == -1;
                        scale.SetTablePoint(position, flip, current, GlobalContext);
                        if (endQuadrant == startQuadrant) {
                            if (endBelow) {
                                done = current.X <= endPoint.X;
                            } else {
                                done = current.X >= endPoint.X;
                            }
                        } else if (endOnAxis) {
                            done = current.X == endPoint.X;
                        }
                    }
                }
            }
            // The last walked point is replaced by the exact end point, so the path ends precisely
            // on the end angle rather than on the pixel grid.
            if (PaintPath.Count > 1) {
                PaintPath.Count = (short)(PaintPath.Count - 1);
            }
            scale.SelectVisiblePoint((float) endAngle, true, current, GlobalContext);
            AdvancePoint(current, GlobalContext);
            globalContext.Visuelemmeter.MeterBuffers.Handlers[(int) PaintPath.Count] = (cmpvisuhandler.VisuPoint) current.__getDeepCopy(GlobalContext);
            PaintPath.Count = (short)(PaintPath.Count + 1);
            return __DrawSegmentSweep_result;
        }
        /// <summary>
        /// High-precision counterpart of DrawRanges. Each visible range becomes a float polygon in
        /// PaintData, walked along the inner arc and back along the outer arc. ChartMath renders it
        /// straight into Data.PaintBuffer in the range colour. At each step the angle is recovered
        /// as acos(x / radius). The result is always false.
        /// </summary>
        public virtual bool DrawArcRanges(IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __DrawArcRanges_result = false;
            short index = 0;
            float startDegrees = 0F;
            float endDegrees = 0F;
            RadialPointer innerPointer = new RadialPointer(GlobalContext);
            RadialPointer outerPointer = new RadialPointer(GlobalContext);
            visuelembase.Point2D startPoint = new visuelembase.Point2D(GlobalContext);
            visuelembase.Point2D endPoint = new visuelembase.Point2D(GlobalContext);
            float angle = 0F;
            float ratio = 0F;
            short position = 0;
            short step = 0;
            visuelembase.Point2D current = new visuelembase.Point2D(GlobalContext);
            bool flip = false;
            visuelembase.FilledColorScheme colors = new visuelembase.FilledColorScheme(GlobalContext);
            float lower = 0F;
            float upper = 0F;
            float swap = 0F;
            float radians = 0F;
            bool done = false;
            bool endBelow = false;
            short endQuadrant = 0;
            short startQuadrant = 0;
            bool endOnAxis = false;
            bool reversed = false;
            bool passed = false;
            bool leftQuadrant = false;
            bool sameQuadrant = false;
            // As in DrawRanges, colour-scale mode returns at once.
            if (Data2.Data.IsEnabled) {
                return __DrawArcRanges_result;
            }
            if (Data2.Data.Label.Index > 0) {
                innerPointer.SetRadius2(InnerRadius, GlobalContext);
                outerPointer.SetRadius2(OuterRadius, GlobalContext);
                PaintData.vertices = globalContext.Visuelemmeter.MeterBuffers.Elements;
                index = 0;
                for (;!(index > Data2.Data.Label.Index - 1);index++) {
                    if (IsRangeVisible(index, GlobalContext)) {
                        sameQuadrant = false;
                        lower = (float) Data2.Data.Label.Segments[index].RangeBegin;
                        upper = (float) Data2.Data.Label.Segments[index].RangeEnd;
                        if (lower < Range.MinValue) {
                            lower = (float) Range.MinValue;
                        }
                        if (upper > Range.MaxValue) {
                            upper = (float) Range.MaxValue;
                        }
                        if (upper < lower) {
                            swap = (float) upper;
                            upper = (float) lower;
                            lower = (float) swap;
                        }
                        startDegrees = (float) ScaleAngle((float) lower, GlobalContext);
                        endDegrees = (float) ScaleAngle((float) upper, GlobalContext);
                        radians = (float) ToRadians((float) startDegrees, GlobalContext);
                        startQuadrant = GetQuadrant((float) radians, true, GlobalContext);
                        radians = (float) ToRadians((float) endDegrees, GlobalContext);
                        endQuadrant = GetQuadrant((float) radians, true, GlobalContext);
                        if (startQuadrant == endQuadrant) {
                            if (System.Math.Abs(startDegrees - endDegrees) > 90) {
                                reversed = true;
                                startDegrees = (float) ScaleAngle((float) upper, GlobalContext);
                                endDegrees = (float) ScaleAngle((float) lower, GlobalContext);
                                // The same quadrant recomputation happens here as in DrawRanges,
                                // from the end angle's radians for both values.
                                startQuadrant = GetQuadrant((float) radians, false, GlobalContext);
                                endQuadrant = GetQuadrant((float) radians, false, GlobalContext);
                            } else {
                                sameQuadrant = true;
                            }
                        }
                        PaintData.kind = 0;
                        radians = (float) ToRadians((float) startDegrees, GlobalContext);
                        innerPointer.PolarToPoint((float) radians, current, GlobalContext);
                        current.X = (float)(current.X + NeedleCenter.GetX(GlobalContext));
                        current.Y = (float)(NeedleCenter.GetY(GlobalContext) - current.Y);
                        globalContext.Visuelemmeter.MeterBuffers.Elements[(int) PaintData.kind] = (visuelembase.Point2D) current.__getDeepCopy(GlobalContext);
                        PaintData.kind = (short)(PaintData.kind + 1);
                        radians = (float) ToRadians((float) startDegrees, GlobalContext);
                        angle = (float) radians;
                        innerPointer.PolarToPoint((float) radians, startPoint, GlobalContext);
                        if ((float) System.Math.Sin(radians) > -0.0000001F) {
                            step = 1;
                        } else {
                            step = -1;
                        }
                        if (reversed) {
                            step *= -1;
                        }
                        radians = (float) ToRadians((float) endDegrees, GlobalContext);
                        innerPointer.PolarToPoint((float) radians, endPoint, GlobalContext);
                        endBelow = (float) System.Math.Sin(radians) <= -0.0000001F;
                        endQuadrant = GetQuadrant((float) radians, true, GlobalContext);
                        endOnAxis = System.Math.Abs((float) System.Math.Sin(radians)) < 0.0000001F;
                        // The x positions are still integers here; only the resulting points are
                        // floats.
                        position = __Predefined.__ConversionFunctions.REAL_TO_INT((float) startPoint.X);
                        flip = step == -1;
                        if (reversed) {
                            flip = step == 1;
                        }
                        innerPointer.PolarToPoint((float) ToRadians((float) startDegrees, GlobalContext), current, GlobalContext);
                        done = false;
                        passed = false;
                        leftQuadrant = false;
                        while (!(done)) {
                            current.X = (float)(current.X + NeedleCenter.GetX(GlobalContext));
                            current.Y = (float)(NeedleCenter.GetY(GlobalContext) - current.Y);
                            globalContext.Visuelemmeter.MeterBuffers.Elements[(int) PaintData.kind] = (visuelembase.Point2D) current.__getDeepCopy(GlobalContext);
                            PaintData.kind = (short)(PaintData.kind + 1);
                            if (reversed) {
                                if ((short) System.Math.Abs(position + step) > innerPointer.GetRadius(GlobalContext)) {
                                    step *= -1;
                                    if (startQuadrant == 2) {
                                        startQuadrant = 3;
                                    } else if (startQuadrant == 4) {
                                        startQuadrant = 1;
                                    }
                                }
                                if (__Predefined.__ConversionFunctions.REAL_TO_INT((float) current.X) == __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext))) {
                                    if (startQuadrant == 1) {
                                        startQuadrant = 2;
                                    } else if (startQuadrant == 3) {
                                        startQuadrant = 4;
                                    }
                                }
                            } else {
                                if ((short) System.Math.Abs(position + step) > innerPointer.GetRadius(GlobalContext)) {
                                    if (sameQuadrant) {
                                        done = true;
                                        continue;
                                    }
                                    step *= -1;
                                    if (startQuadrant == 3) {
                                        startQuadrant = 2;
                                    } else if (startQuadrant == 1) {
                                        startQuadrant = 4;
                                    }
                                }
                                if (__Predefined.__ConversionFunctions.REAL_TO_INT((float) current.X) == __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext))) {
                                    if (startQuadrant == 2) {
                                        startQuadrant = 1;
                                    } else if (startQuadrant == 4) {
                                        startQuadrant = 3;
                                    }
                                }
                            }
                            position += step;
                            ratio = (float) ((float) position / (float) innerPointer.GetRadius(GlobalContext));
                            angle = (float) System.Math.Acos(ratio);
                            if (reversed) {
                                if (!(passed)) {
                                    if (!(endQuadrant == startQuadrant)) {
                                        leftQuadrant = true;
                                    }
                                    if (leftQuadrant) {
                                        if (endQuadrant == startQuadrant) {
                                            passed = true;
                                        }
                                    }
                                }
                            }
                            flip = step == -1;
                            if (reversed) {
                                flip = step == 1;
                            }
                            // PolarToPointFlipped rebuilds the point at the recovered angle on
                            // InnerRadius, with flip choosing the half.
                            innerPointer.PolarToPointFlipped((float) angle, InnerRadius, flip, current, GlobalContext);
                            if ((endQuadrant == startQuadrant & !(reversed))) {
                                if (endBelow) {
                                    done = current.X <= endPoint.X;
                                } else {
                                    done = current.X >= endPoint.X;
                                }
                            } else if ((endQuadrant == startQuadrant & passed)) {
                                if (endBelow) {
                                    done = current.X >= endPoint.X;
                                } else {
                                    done = current.X <= endPoint.X;
                                }
                            } else if (endOnAxis) {
                                done = current.X == endPoint.X;
                            }
                        }
                        // Replaces the last inner vertex with the exact inner end point before
                        // switching to the outer radius.
                        PaintData.kind = (short)(PaintData.kind - 1);
                        radians = (float) ToRadians((float) endDegrees, GlobalContext);
                        innerPointer.PolarToPoint((float) radians, current, GlobalContext);
                        current.X = (float)(current.X + NeedleCenter.GetX(GlobalContext));
                        current.Y = (float)(NeedleCenter.GetY(GlobalContext) - current.Y);
                        globalContext.Visuelemmeter.MeterBuffers.Elements[(int) PaintData.kind] = (visuelembase.Point2D) current.__getDeepCopy(GlobalContext);
                        PaintData.kind = (short)(PaintData.kind + 1);
                        outerPointer.PolarToPoint((float) radians, current, GlobalContext);
                        current.X = (float)(current.X + NeedleCenter.GetX(GlobalContext));
                        current.Y = (float)(NeedleCenter.GetY(GlobalContext) - current.Y);
                        globalContext.Visuelemmeter.MeterBuffers.Elements[(int) PaintData.kind] = (visuelembase.Point2D) current.__getDeepCopy(GlobalContext);
                        PaintData.kind = (short)(PaintData.kind + 1);
                        radians = (float) ToRadians((float) endDegrees, GlobalContext);
                        outerPointer.PolarToPoint((float) radians, startPoint, GlobalContext);
                        if ((float) System.Math.Sin(radians) > -0.0000001F) {
                            step = -1;
                        } else {
                            step = 1;
                        }
                        if (reversed) {
                            step *= -1;
                        }
                        radians = (float) ToRadians((float) startDegrees, GlobalContext);
                        outerPointer.PolarToPoint((float) radians, endPoint, GlobalContext);
                        endBelow = (float) System.Math.Sin(radians) <= -0.0000001F;
                        if (reversed) {
                            endQuadrant = GetQuadrant((float) radians, true, GlobalContext);
                        } else {
                            endQuadrant = GetQuadrant((float) radians, false, GlobalContext);
                        }
                        endOnAxis = System.Math.Abs((float) System.Math.Sin(radians)) < 0.0000001F;
                        position = __Predefined.__ConversionFunctions.REAL_TO_INT((float) startPoint.X);
                        flip = step == 1;
                        if (reversed) {
                            flip = step == -1;
                        }
                        outerPointer.PolarToPoint((float) ToRadians((float) endDegrees, GlobalContext), current, GlobalContext);
                        done = false;
                        passed = false;
                        leftQuadrant = false;
                        while (!(done)) {
                            current.X = (float)(current.X + NeedleCenter.GetX(GlobalContext));
                            current.Y = (float)(NeedleCenter.GetY(GlobalContext) - current.Y);
                            globalContext.Visuelemmeter.MeterBuffers.Elements[(int) PaintData.kind] = (visuelembase.Point2D) current.__getDeepCopy(GlobalContext);
                            PaintData.kind = (short)(PaintData.kind + 1);
                            if (reversed) {
                                if ((short) System.Math.Abs(position + step) > outerPointer.GetRadius(GlobalContext)) {
                                    step *= -1;
                                    if (startQuadrant == 3) {
                                        startQuadrant = 2;
                                    } else if (startQuadrant == 1) {
                                        startQuadrant = 4;
                                    }
                                }
                                if (__Predefined.__ConversionFunctions.REAL_TO_INT((float) current.X) == __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext))) {
                                    if (startQuadrant == 2) {
                                        startQuadrant = 1;
                                    } else if (startQuadrant == 4) {
                                        startQuadrant = 3;
                                    }
                                }
                            } else {
                                if ((short) System.Math.Abs(position + step) > outerPointer.GetRadius(GlobalContext)) {
                                    if (sameQuadrant) {
                                        done = true;
                                        continue;
                                    }
                                    step *= -1;
                                    if (startQuadrant == 2) {
                                        startQuadrant = 3;
                                    } else if (startQuadrant == 4) {
                                        startQuadrant = 1;
                                    }
                                }
                                if (__Predefined.__ConversionFunctions.REAL_TO_INT((float) current.X) == __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext))) {
                                    if (startQuadrant == 1) {
                                        startQuadrant = 2;
                                    } else if (startQuadrant == 3) {
                                        startQuadrant = 4;
                                    }
                                }
                            }
                            position += step;
                            ratio = (float) ((float) position / (float) outerPointer.GetRadius(GlobalContext));
                            angle = (float) System.Math.Acos(ratio);
                            if (reversed) {
                                if (!(passed)) {
                                    if (!(endQuadrant == startQuadrant)) {
                                        leftQuadrant = true;
                                    }
                                    if (leftQuadrant) {
                                        if (endQuadrant == startQuadrant) {
                                            passed = true;
                                        }
                                    }
                                }
                            }
                            flip = step == 1;
                            if (reversed) {
                                flip = step == -1;
                            }
                            outerPointer.PolarToPointFlipped((float) angle, OuterRadius, flip, current, GlobalContext);
                            if ((endQuadrant == startQuadrant & !(reversed))) {
                                if (endBelow) {
                                    done = current.X >= endPoint.X;
                                } else {
                                    done = current.X <= endPoint.X;
                                }
                            } else if ((endQuadrant == startQuadrant & passed)) {
                                if (endBelow) {
                                    done = current.X <= endPoint.X;
                                } else {
                                    done = current.X >= endPoint.X;
                                }
                            } else if (endOnAxis) {
                                done = current.X == endPoint.X;
                            }
                        }
                        PaintData.kind = (short)(PaintData.kind - 1);
                        radians = (float) ToRadians((float) startDegrees, GlobalContext);
                        outerPointer.PolarToPoint((float) radians, current, GlobalContext);
                        current.X = (float)(current.X + NeedleCenter.GetX(GlobalContext));
                        current.Y = (float)(NeedleCenter.GetY(GlobalContext) - current.Y);
                        globalContext.Visuelemmeter.MeterBuffers.Elements[(int) PaintData.kind] = (visuelembase.Point2D) current.__getDeepCopy(GlobalContext);
                        PaintData.kind = (short)(PaintData.kind + 1);
                        colors.SecondaryColor = Data2.Data.Label.Segments[index].Color & 0xFFFFFFFF;
                        colors.PrimaryColor = Data2.Data.Label.Segments[index].Color & 0xFFFFFFFF;
                        // Renders into Data.PaintBuffer, whatever target DrawElement chose.
                        Data.GlobalData.ChartMath.RenderPolygonPath(PaintData, 0, ScaleTick, colors, true, false, Data, Data.PaintBuffer, GlobalContext);
                    }
                }
                colors.SecondaryColor = globalContext.Visuelemmeter.MeterPalette.White & 0xFFFFFFFF;
                colors.PrimaryColor = globalContext.Visuelemmeter.MeterPalette.Black & 0xFFFFFFFF;
            }
            return __DrawArcRanges_result;
        }
        /// <summary>
        /// Asks the canvas whether the element area needs repainting, given the current and
        /// previous needle rects. CheckVisibility uses the answer both for visibility and for the
        /// full-redraw flag.
        /// </summary>
        public virtual bool HitTestArea(IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __HitTestArea_result = false;
            cmpvisuhandler.VisuRectangle surrounding = new cmpvisuhandler.VisuRectangle(GlobalContext);
            cmpvisuhandler.VisuRectangle range = new cmpvisuhandler.VisuRectangle(GlobalContext);
            surrounding = (cmpvisuhandler.VisuRectangle) GetSurroundingRect(GlobalContext);
            surrounding = Data.GlobalData.ChartMath.CloneBounds(surrounding, GlobalContext);
            // With RangeCount set, the needle region is grown by one pixel on each side, as in
            // GetUpdateRects, so both tests cover the same area.
            if (RangeCount > 0) {
                range = (cmpvisuhandler.VisuRectangle) RangeRectA.__getDeepCopy(GlobalContext);
                globalContext.Visuelembase.DeflateRect(range, -1, -1, -1, -1, GlobalContext);
            } else {
                range = (cmpvisuhandler.VisuRectangle) RangeRectA.__getDeepCopy(GlobalContext);
            }
            __HitTestArea_result = Data.GlobalData.Canvas.PartNeedsRepaint(surrounding, range, RangeRectC, GlobalContext);
            return __HitTestArea_result;
        }
        /// <summary>
        /// Returns 50, which leaves the label arm in ApplyLayout at its base length.
        /// </summary>
        public virtual short GetCenterPercent(IGlobalContext GlobalContext)  {
            short __GetCenterPercent_result = 0;
            short value = 0;
            value = 50;
            __GetCenterPercent_result = value;
            return __GetCenterPercent_result;
        }
        /// <summary>
        /// Always returns null.
        /// </summary>
        public override char[] GetTooltip(IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            char[] __GetTooltip_result = null;
            __GetTooltip_result = null;
            return __GetTooltip_result;
        }
        public virtual bool HasRanges(IGlobalContext GlobalContext)  {
            bool __HasRanges_result = false;
            if (Data2.Data.IsEnabled) {
                __HasRanges_result = false;
                return __HasRanges_result;
            }
            // Ranges count only when some are defined, mjr is off and colour-scale mode (mjs) is
            // off.
            if (Data2.Data.Label.Index <= 0 | Data2.Data.IsReady) {
                __HasRanges_result = false;
            } else {
                __HasRanges_result = true;
            }
            return __HasRanges_result;
        }
        /// <summary>
        /// Example: a needle angle of 90 without the alarm gives counter 90.
        /// </summary>
        public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            long __GetUpdateCounter_result = 0;
            // The needle angle alone is the counter, unless the alarm is enabled, in which case
            // the marker angle is folded in as well.
            __GetUpdateCounter_result = __Predefined.__ConversionFunctions.INT_TO_UDINT(CurrentAngle) & 0xFFFFFFFF;
            if ((IsAlarmEnabled(GlobalContext))) {
                __GetUpdateCounter_result = globalContext.Visuelembase.VisuFctAddChecksum(__GetUpdateCounter_result, __Predefined.__ConversionFunctions.INT_TO_UDINT(CurrentOffset), GlobalContext) & 0xFFFFFFFF;
            }
            return __GetUpdateCounter_result;
        }
        /// <summary>
        /// A static element is passed to PaintsInThisPass in DrawElement, which decides whether it is repainted.
        /// </summary>
        public override bool SetStaticState(IGlobalContext GlobalContext)  {
            bool __SetStaticState_result = false;
            IsStaticState = true;
            return __SetStaticState_result;
        }
        public override bool ContainsPoint(IVisuStructPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            // The point is copied, so the caller's point is unchanged.
            point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) point).__getDeepCopy(GlobalContext);
            bool __ContainsPoint_result = false;
            visuelembase.ChildSlots region = new visuelembase.ChildSlots(GlobalContext);
            visuelembase.ChildSlots bounds = new visuelembase.ChildSlots(GlobalContext);
            // The hit test uses the unmodified OriginalRect, not the expanded BaseRect of rotated
            // dials.
            ComputeBounds(OriginalRect, bounds, GlobalContext);
            region = Data.GlobalData.ChartMath.GetRegionOffset(bounds, GlobalContext);
            __ContainsPoint_result = globalContext.Visuelembase.IsPointInRegion(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) point), region, GlobalContext);
            return __ContainsPoint_result;
        }
        /// <summary>
        /// Returns 0.
        /// </summary>
        public virtual short GetFlagsDefault(IGlobalContext GlobalContext)  {
            short __GetFlagsDefault_result = 0;
            short value = 0;
            __GetFlagsDefault_result = value;
            return __GetFlagsDefault_result;
        }
        /// <summary>
        /// Returns false, so DrawElement takes the text namespace from the visualisation.
        /// </summary>
        public virtual bool IsAutoScale(IGlobalContext GlobalContext)  {
            bool __IsAutoScale_result = false;
            bool value = false;
            value = false;
            __IsAutoScale_result = value;
            return __IsAutoScale_result;
        }
        /// <summary>
        /// Returns false. Partial redraws then repaint the scale only when GetFullPercentage
        /// exceeds 100, which it does not in this class.
        /// </summary>
        public virtual bool IsNeedleHidden(IGlobalContext GlobalContext)  {
            bool __IsNeedleHidden_result = false;
            bool value = false;
            __IsNeedleHidden_result = value;
            return __IsNeedleHidden_result;
        }
        /// <summary>
        /// Paints on screen. Off-screen painting happens only through the DrawElement call in
        /// ApplyLayout.
        /// </summary>
        public override bool Paint(long paintFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  {
            bool __Paint_result = false;
            __Paint_result = DrawElement(paintFlags, false, GlobalContext);
            return __Paint_result;
        }
        /// <summary>
        /// Returns false, so this class skips the marker needle, the marker rects and the marker
        /// checks.
        /// </summary>
        public virtual bool IsAlarmEnabled(IGlobalContext GlobalContext)  {
            bool __IsAlarmEnabled_result = false;
            return __IsAlarmEnabled_result;
        }
        /// <summary>
        /// Sets CurrentOffset, and MarkerValue when the alarm is enabled, for the marker needle.
        /// The result is always false.
        /// </summary>
        public virtual bool UpdateAngleLimits(IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __UpdateAngleLimits_result = false;
            // Example: start 225 and end -45 put the resting marker at 90 + 15 = 105 degrees.
            if (!(globalContext.Visuelembase.Commands.IsRunning)) {
                // Without client-specific data, the marker rests 15 degrees past the middle angle.
                CurrentOffset = (short)((GetStartAngle(GlobalContext) + GetEndAngle(GlobalContext)) / 2 + 15);
            }
            if ((IsAlarmEnabled(GlobalContext) & globalContext.Visuelembase.Commands.IsRunning)) {
                // The marker angle is rounded to whole degrees and clamped below.
                CurrentOffset = __Predefined.__ConversionFunctions.REAL_TO_INT((float) ScaleAngle((float) GetMarkerValue(GlobalContext), GlobalContext));
                MarkerValue = (float) GetMarkerValue(GlobalContext);
                if (!(ClientDataIndex == -1)) {
                    LastAngleHigh = (float) AlarmState.Rotation;
                    AlarmState.Rotation = (float) MarkerValue;
                }
                // Clamps the marker to the arc, with the same assumption that the start angle is
                // the larger.
                if (CurrentOffset > GetStartAngle(GlobalContext)) {
                    CurrentOffset = GetStartAngle(GlobalContext);
                } else if (CurrentOffset < GetEndAngle(GlobalContext)) {
                    CurrentOffset = GetEndAngle(GlobalContext);
                }
            }
            return __UpdateAngleLimits_result;
        }
        /// <summary>
        /// Returns 100, so the needle hub keeps its full 97% length.
        /// </summary>
        public virtual short GetFullPercentage(IGlobalContext GlobalContext)  {
            short __GetFullPercentage_result = 0;
            short value = 0;
            value = 100;
            __GetFullPercentage_result = value;
            return __GetFullPercentage_result;
        }
        /// <summary>
        /// Refreshes the label texts, computes the needle and marker angles, and records the needle
        /// rects by drawing with bounds. It also flags the labels for repainting when a label box
        /// touches the needle. GetUpdateRects and the relayout in ApplyLayout call it before
        /// painting. The result is always false.
        /// </summary>
        public override bool Update(IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __Update_result = false;
            IVisuTextTranslator translator = null;
            char[] languageText = null;
            visuelembase.RenderTarget target = null;
            visuelembase.VisualElement renderer = null;
            visuelembase.CartesianPoint labelPoint = new visuelembase.CartesianPoint(GlobalContext);
            short index = 0;
            short labelX = 0;
            short labelY = 0;
            short halfWidth = ((short) (Layout.Width / 2));
            short halfHeight = ((short) (Layout.Height / 2));
            visuelembase.ChildSlots labelArea = new visuelembase.ChildSlots(GlobalContext);
            float radians = 0F;
            short step = 0;
            // Visualisation must be set before this call, because the translator and the namespace
            // come from it.
            translator = Visualisation.GetTranslator(GlobalContext);
            ScaleLabelOne.Caption = Layout.Label.Chars;
            translator.GetLanguageText(ScaleLabelOne, (IVisuStructDynamicTexts) null, Visualisation.GetNamespace(GlobalContext), Layout.Label.Text.value, languageText, GlobalContext);
            ScaleLabelTwo.Caption = Layout.Caption.Chars;
            translator.GetLanguageText(ScaleLabelTwo, (IVisuStructDynamicTexts) null, Visualisation.GetNamespace(GlobalContext), Layout.Caption.Text.value, languageText, GlobalContext);
            // Without an enabled scale or client-specific data, the needle rests at the middle
            // angle.
            if (!(IsScaleEnabled(GlobalContext)) | !(globalContext.Visuelembase.Commands.IsRunning)) {
                // Example: start 225 and end -45 give 90.
                CurrentAngle = (short)((GetStartAngle(GlobalContext) + GetEndAngle(GlobalContext)) / 2);
            } else {
                // The needle value is mapped through ScaleAngle and rounded to whole degrees.
                CurrentAngle = __Predefined.__ConversionFunctions.REAL_TO_INT((float) ScaleAngle((float) GetMinimumValue(GlobalContext), GlobalContext));
                CurrentValue = (float) GetMinimumValue(GlobalContext);
                if (!(ClientDataIndex == -1)) {
                    // The previous value is kept in LastAngleLow before being replaced.
                    // HasAlarmInRange compares the two to detect range transitions.
                    LastAngleLow = (float) AlarmState.Threshold;
                    AlarmState.Threshold = (float) CurrentValue;
                }
            }
            // Clamps the needle to the arc. This assumes the start angle is the larger of the two
            // angles.
            if (CurrentAngle > GetStartAngle(GlobalContext)) {
                CurrentAngle = GetStartAngle(GlobalContext);
            } else if (CurrentAngle < GetEndAngle(GlobalContext)) {
                CurrentAngle = GetEndAngle(GlobalContext);
            }
            // The marker is computed after the needle, so both angles are ready when
            // DrawBackground draws them.
            UpdateAngleLimits(GlobalContext);
            // PaintPath is set back to the shared Handlers buffer before drawing.
            PaintPath.Points = globalContext.Visuelemmeter.MeterBuffers.Handlers;
            target = Data.PaintBuffer;
            renderer = Data.GlobalData.ChartMath;
            // The background is drawn with bounds computation so RangeRectA and RangeRectC hold
            // the current needle regions before the label check below.
            DrawBackground(renderer, target, true, GlobalContext);
            if (!(MajorTickCount < 0)) {
                step = 1;
            } else {
                step = -1;
            }
            index = 0;
            // The label boxes are placed exactly as DrawPointer places them, so the overlap test
            // matches what is printed later.
            for (;step >= 0 & index <= MajorTickCount | step < 0 & index >= MajorTickCount;index += step) {
                radians = (float) ToRadians((float) (GetStartAngle(GlobalContext) + index * MajorTickStep), GlobalContext);
                NeedleArm.SetAngle((float) radians, GlobalContext);
                labelPoint.SetFromPolar(NeedleArm, GlobalContext);
                labelX = (short)(__Predefined.__ConversionFunctions.REAL_TO_INT((float) labelPoint.GetX(GlobalContext)) + __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext)));
                labelY = (short)(__Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetY(GlobalContext)) - __Predefined.__ConversionFunctions.REAL_TO_INT((float) labelPoint.GetY(GlobalContext)));
                labelArea.Items[globalContext.Visuelemmeter.MeterIndexes.First].X = (short)(labelX - halfWidth);
                labelArea.Items[globalContext.Visuelemmeter.MeterIndexes.First].Y = (short)(labelY - halfHeight);
                labelArea.Items[globalContext.Visuelemmeter.MeterIndexes.Third].X = (short)(labelX + halfWidth);
                labelArea.Items[globalContext.Visuelemmeter.MeterIndexes.Third].Y = (short)(labelY + halfHeight);
                labelArea.Items[globalContext.Visuelemmeter.MeterIndexes.Fourth].X = (short)(labelX - halfWidth);
                labelArea.Items[globalContext.Visuelemmeter.MeterIndexes.Fourth].Y = (short)(labelY + halfHeight);
                labelArea.Items[globalContext.Visuelemmeter.MeterIndexes.Second].X = (short)(labelX + halfWidth);
                labelArea.Items[globalContext.Visuelemmeter.MeterIndexes.Second].Y = (short)(labelY - halfHeight);
                // A label box overlapping the needle region marks the labels for repainting.
                if (CheckRedraw(labelArea, GlobalContext)) {
                    NeedsRepaint = true;
                }
            }
            return __Update_result;
        }
        /// <summary>
        /// Scans the ranges, clamped to the scale limits, and returns true at the first range that
        /// the needle or marker value has entered or left since the last update.
        /// </summary>
        public virtual bool HasAlarmInRange(IGlobalContext GlobalContext)  {
            bool __HasAlarmInRange_result = false;
            float lower = 0F;
            float upper = 0F;
            bool lastInside = false;
            bool currentInside = false;
            short index = 0;
            float swap = 0F;
            bool lastMarkerInside = false;
            bool markerInside = false;
            // No ranges, colour-scale mode (mjs) and mjr all yield false.
            if (!(HasRanges(GlobalContext))) {
                __HasAlarmInRange_result = false;
                return __HasAlarmInRange_result;
            }
            if (Data2.Data.Label.Index > 0) {
                index = 0;
                for (;!(index > Data2.Data.Label.Index - 1);index++) {
                    lower = (float) Data2.Data.Label.Segments[index].RangeBegin;
                    upper = (float) Data2.Data.Label.Segments[index].RangeEnd;
                    if (lower < Range.MinValue) {
                        lower = (float) Range.MinValue;
                    }
                    if (upper > Range.MaxValue) {
                        upper = (float) Range.MaxValue;
                    }
                    if (upper < lower) {
                        swap = (float) upper;
                        upper = (float) lower;
                        lower = (float) swap;
                    }
                    // Reports whether the needle value, or the marker value when the alarm is
                    // enabled, has entered or left any range since the previous update. With the
                    // alarm enabled, a transition counts only when neither value was inside before
                    // (entering) or neither is inside now (leaving).
                    lastInside = lower <= LastAngleLow & LastAngleLow <= upper;
                    // Example: for range 20..40, a previous value of 10 and a current value of 25
                    // give lastInside false and currentInside true, so without the alarm the
                    // method returns true.
                    currentInside = lower <= CurrentValue & CurrentValue <= upper;
                    if (IsAlarmEnabled(GlobalContext)) {
                        lastMarkerInside = lower <= LastAngleHigh & LastAngleHigh <= upper;
                        markerInside = lower <= MarkerValue & MarkerValue <= upper;
                        if (!(lastInside) & !(lastMarkerInside) & (currentInside | markerInside)) {
                            __HasAlarmInRange_result = true;
                            return __HasAlarmInRange_result;
                        }
                        if ((lastInside | lastMarkerInside) & !(currentInside) & !(markerInside)) {
                            __HasAlarmInRange_result = true;
                            return __HasAlarmInRange_result;
                        }
                    } else {
                        if ((lastInside & !(currentInside)) | (!(lastInside) & currentInside)) {
                            __HasAlarmInRange_result = true;
                            return __HasAlarmInRange_result;
                        }
                    }
                }
            }
            return __HasAlarmInRange_result;
        }
        /// <summary>
        /// Works from BaseRect, so for rotated dials it covers the enlarged box used for drawing.
        /// </summary>
        public override IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            IVisuStructSimpleRectangle __GetSurroundingRect_result = new cmpvisuhandler.VisuRectangle(GlobalContext);
            visuelembase.ChildSlots bounds = new visuelembase.ChildSlots(GlobalContext);
            ComputeBounds(BaseRect, bounds, GlobalContext);
            __GetSurroundingRect_result = globalContext.Visuelembase.RegionToRect(bounds, GlobalContext);
            return __GetSurroundingRect_result;
        }
        /// <summary>
        /// Returns 50, which leaves the caption at its base position.
        /// </summary>
        public virtual short GetMidPercent(IGlobalContext GlobalContext)  {
            short __GetMidPercent_result = 0;
            short value = 0;
            value = 50;
            __GetMidPercent_result = value;
            return __GetMidPercent_result;
        }
        /// <summary>
        /// Returns 0.
        /// </summary>
        public virtual int GetDefaultInt(IGlobalContext GlobalContext)  {
            int __GetDefaultInt_result = 0;
            int value = 0;
            __GetDefaultInt_result = value;
            return __GetDefaultInt_result;
        }
        /// <summary>
        /// Walks the major ticks. When drawTicks and Range.ShowScale are set it draws each tick,
        /// and when NeedsRepaint or HasChanged is set it prints each label. The tick ends come from
        /// MajorTickPoints and MinorTickPoints or, on the high-precision path, from two
        /// RadialPointer radii. The result is always false.
        /// </summary>
        public virtual bool DrawPointer(visuelembase.IExtendedElementHandler handler, visuelembase.RenderTarget target, bool drawTicks, IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __DrawPointer_result = false;
            float radians = 0F;
            short index = 0;
            short step = 0;
            cmpvisuhandler.VisuPoint innerPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            visuelembase.Point2D innerPrecise = new visuelembase.Point2D(GlobalContext);
            cmpvisuhandler.VisuPoint outerPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            visuelembase.Point2D outerPrecise = new visuelembase.Point2D(GlobalContext);
            RadialPointer outerPointer = new RadialPointer(GlobalContext);
            RadialPointer innerPointer = new RadialPointer(GlobalContext);
            visuelembase.CartesianPoint labelPoint = new visuelembase.CartesianPoint(GlobalContext);
            short labelX = 0;
            short labelY = 0;
            short halfWidth = ((short) (Layout.Width / 2));
            short halfHeight = ((short) (Layout.Height / 2));
            visuelembase.ChildSlots labelArea = new visuelembase.ChildSlots(GlobalContext);
            float labelValue = 0F;
            char[] labelText;
            bool isEdge = false;
            visuelembase.ChildSlots quad = new visuelembase.ChildSlots(GlobalContext);
            visuelembase.PointQuad preciseQuad = new visuelembase.PointQuad(GlobalContext);
            short thickness = 0;
            short style = 0;
            visuelembase.FilledColorScheme colors = new visuelembase.FilledColorScheme(GlobalContext);
            visuelembase.FontSettings font = new visuelembase.FontSettings(GlobalContext);
            short rangeIndex = 0;
            short nextRange = 0;
            long baseColor = 0;
            if (!(MajorTickCount < 0)) {
                step = 1;
            } else {
                step = -1;
            }
            // On the high-precision path the tick ends come from RadialPointer radii, shifted by
            // Range.BorderWidth for square styles just as the tables are.
            if (IsHighPrecision) {
                if (Range.StartValue == 1 | Range.StartValue == 2) {
                    innerPointer.SetRadius2((short)(InnerRadius + Range.BorderWidth), GlobalContext);
                    outerPointer.SetRadius2((short)(OuterRadius - Range.BorderWidth), GlobalContext);
                } else {
                    innerPointer.SetRadius2(InnerRadius, GlobalContext);
                    outerPointer.SetRadius2(OuterRadius, GlobalContext);
                }
            }
            index = 0;
            for (;step >= 0 & index <= MajorTickCount | step < 0 & index >= MajorTickCount;index += step) {
                // A fresh colour copy for each tick keeps shadow and range colours local to that
                // tick.
                colors = (visuelembase.FilledColorScheme) ValueLine.__getDeepCopy(GlobalContext);
                baseColor = Range.ColorArgb & 0xFFFFFFFF;
                radians = (float) ToRadians((float) (GetStartAngle(GlobalContext) + index * MajorTickStep), GlobalContext);
                if (drawTicks) {
                    // The first and last ticks pick their table point with isEdge set, so the end
                    // ticks align with the arc ends.
                    if (index == 0 | index == MajorTickCount) {
                        isEdge = true;
                    } else {
                        isEdge = false;
                    }
                    if (Data2.Data.IsEnabled) {
                        rangeIndex = nextRange;
                        ShortWrapper rangeWrapper = new ShortWrapper(nextRange);
                        long rangeColor = FindRangeColor(index, rangeIndex, Range.ColorArgb, false, rangeWrapper, GlobalContext);
                        nextRange = rangeWrapper.value;
                        colors.PrimaryColor = rangeColor & 0xFFFFFFFF;
                        colors.SecondaryColor = colors.PrimaryColor & 0xFFFFFFFF;
                        if (IsShadowed) {
                            colors.PrimaryColor = globalContext.Visuelembase.AdjustBrightness(colors.PrimaryColor, 80, GlobalContext) & 0xFFFFFFFF;
                        }
                        baseColor = colors.SecondaryColor & 0xFFFFFFFF;
                    }
                    if ((IsHighPrecision)) {
                        innerPointer.PolarToPoint((float) radians, innerPrecise, GlobalContext);
                        innerPrecise.X = (float)(innerPrecise.X + NeedleCenter.GetX(GlobalContext));
                        innerPrecise.Y = (float)(NeedleCenter.GetY(GlobalContext) - innerPrecise.Y);
                        globalContext.Visuelemmeter.MeterBuffers.Elements[0] = (visuelembase.Point2D) innerPrecise.__getDeepCopy(GlobalContext);
                        outerPointer.PolarToPoint((float) radians, outerPrecise, GlobalContext);
                        outerPrecise.X = (float)(outerPrecise.X + NeedleCenter.GetX(GlobalContext));
                        outerPrecise.Y = (float)(NeedleCenter.GetY(GlobalContext) - outerPrecise.Y);
                        globalContext.Visuelemmeter.MeterBuffers.Elements[1] = (visuelembase.Point2D) outerPrecise.__getDeepCopy(GlobalContext);
                        PaintData.kind = 2;
                        PaintData.vertices = globalContext.Visuelemmeter.MeterBuffers.Elements;
                    } else {
                        // The inner end comes from MajorTickPoints and the outer end from
                        // MinorTickPoints.
                        MajorTickPoints.SelectVisiblePoint((float) radians, isEdge, innerPoint, GlobalContext);
                        innerPoint.X = (short)(innerPoint.X + __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext)));
                        innerPoint.Y = (short)(__Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetY(GlobalContext)) - innerPoint.Y);
                        globalContext.Visuelemmeter.MeterBuffers.Handlers[0] = (cmpvisuhandler.VisuPoint) innerPoint.__getDeepCopy(GlobalContext);
                        MinorTickPoints.SelectVisiblePoint((float) radians, isEdge, outerPoint, GlobalContext);
                        outerPoint.X = (short)(outerPoint.X + __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext)));
                        outerPoint.Y = (short)(__Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetY(GlobalContext)) - outerPoint.Y);
                        globalContext.Visuelemmeter.MeterBuffers.Handlers[1] = (cmpvisuhandler.VisuPoint) outerPoint.__getDeepCopy(GlobalContext);
                        PaintPath.Count = 2;
                        PaintPath.Points = globalContext.Visuelemmeter.MeterBuffers.Handlers;
                    }
                    if ((Range.ShowScale)) {
                        if (Range.StartValue == 1 | Range.StartValue == 2) {
                            // Major squares use the border width itself, with a minimum of 1.
                            if (Range.BorderWidth > 1) {
                                thickness = Range.BorderWidth;
                            } else {
                                thickness = 1;
                            }
                            if (Range.StartValue == 1) {
                                style = 2;
                            } else {
                                style = 0;
                            }
                            if ((IsHighPrecision)) {
                                preciseQuad = BuildIndicatorPoints(innerPrecise, outerPrecise, thickness, GlobalContext);
                                Data.GlobalData.ChartMath.RenderDisplayed(preciseQuad, style, MajorTickDimension, colors, true, Data, target, true, GlobalContext);
                            } else {
                                quad = BuildIndicatorQuad(innerPoint, outerPoint, thickness, GlobalContext);
                                handler.DrawRegionEdges(quad, style, MajorTickDimension, colors, true, Data, target, GlobalContext);
                            }
                            if ((IsShadowed)) {
                                // The second, shadow pass narrows the pen by 2 and restores it
                                // afterwards. The subtract and add must stay paired.
                                MajorTickDimension.Version = (short)(MajorTickDimension.Version - 2);
                                colors.PrimaryColor = baseColor & 0xFFFFFFFF;
                                if ((IsHighPrecision)) {
                                    Data.GlobalData.ChartMath.RenderDisplayed(preciseQuad, style, MajorTickDimension, colors, true, Data, target, true, GlobalContext);
                                } else {
                                    handler.DrawRegionEdges(quad, style, MajorTickDimension, colors, true, Data, target, GlobalContext);
                                }
                                MajorTickDimension.Version = (short)(MajorTickDimension.Version + 2);
                                colors.PrimaryColor = globalContext.Visuelembase.AdjustBrightness(baseColor, 80, GlobalContext) & 0xFFFFFFFF;
                            }
                        } else {
                            if ((IsHighPrecision)) {
                                Data.GlobalData.ChartMath.RenderPolygonPath(PaintData, 1, MajorTickDimension, colors, true, false, Data, target, GlobalContext);
                            } else {
                                handler.DrawPolygonEdges(PaintPath, 1, MajorTickDimension, colors, true, false, Data, target, GlobalContext);
                            }
                            if ((IsShadowed)) {
                                MajorTickDimension.Version = (short)(MajorTickDimension.Version - 2);
                                colors.PrimaryColor = baseColor & 0xFFFFFFFF;
                                if ((IsHighPrecision)) {
                                    globalContext.Visuelemmeter.MeterBuffers.Elements[0] = (visuelembase.Point2D) innerPrecise.__getDeepCopy(GlobalContext);
                                    globalContext.Visuelemmeter.MeterBuffers.Elements[1] = (visuelembase.Point2D) outerPrecise.__getDeepCopy(GlobalContext);
                                    Data.GlobalData.ChartMath.RenderPolygonPath(PaintData, 1, MajorTickDimension, colors, true, false, Data, target, GlobalContext);
                                } else {
                                    globalContext.Visuelemmeter.MeterBuffers.Handlers[0] = (cmpvisuhandler.VisuPoint) innerPoint.__getDeepCopy(GlobalContext);
                                    globalContext.Visuelemmeter.MeterBuffers.Handlers[1] = (cmpvisuhandler.VisuPoint) outerPoint.__getDeepCopy(GlobalContext);
                                    handler.DrawPolygonEdges(PaintPath, 1, MajorTickDimension, colors, true, false, Data, target, GlobalContext);
                                }
                                MajorTickDimension.Version = (short)(MajorTickDimension.Version + 2);
                                colors.PrimaryColor = globalContext.Visuelembase.AdjustBrightness(baseColor, 80, GlobalContext) & 0xFFFFFFFF;
                            }
                        }
                    }
                }
                // Labels are printed only when NeedsRepaint or HasChanged is set. They are
                // expensive and are otherwise kept from the previous paint.
                if ((NeedsRepaint | HasChanged)) {
                    font = (visuelembase.FontSettings) Layout.Element.__getDeepCopy(GlobalContext);
                    // Example: MinValue 0 and ValuePerTick 10 give label value 30 at index 3.
                    labelValue = (float)(Range.MinValue + index * ValuePerTick);
                    FloatWrapper valueWrapper = new FloatWrapper();
                    valueWrapper.value = labelValue;
                    // The value passes through the wrapper and is read back after SetVariable.
                    TextBuilderInstance.SetVariable(valueWrapper, GlobalContext);
                    labelValue = (float) valueWrapper.value;
                    // When Ct.zm is set the label is measured with the MaxLabelText pattern,
                    // otherwise printf-formatted with the MinLabelText pattern.
                    if (globalContext.Visuelembase.Commands.IsPaused) {
                        TextBuilderInstance.PrintfText = MaxLabelText.value;
                        TextBuilderInstance.TextFlags = globalContext.Visuelemmeter.MeterThresholds.HighLimit & 0xFFFFFFFF;
                        TextBuilderInstance.Measure(ScaleLabelTwo.Caption, GlobalContext);
                    } else {
                        TextBuilderInstance.PrintfText = MinLabelText.value;
                        TextBuilderInstance.TextFlags = globalContext.Visuelemmeter.MeterThresholds.LowLimit & 0xFFFFFFFF;
                        TextBuilderInstance.Printf(ScaleLabelTwo.Caption, GlobalContext);
                    }
                    labelText = TextBuilderInstance.PrintfText;
                    NeedleArm.SetAngle((float) radians, GlobalContext);
                    labelPoint.SetFromPolar(NeedleArm, GlobalContext);
                    labelX = (short)(__Predefined.__ConversionFunctions.REAL_TO_INT((float) labelPoint.GetX(GlobalContext)) + __Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetX(GlobalContext)));
                    labelY = (short)(__Predefined.__ConversionFunctions.REAL_TO_INT((float) NeedleCenter.GetY(GlobalContext)) - __Predefined.__ConversionFunctions.REAL_TO_INT((float) labelPoint.GetY(GlobalContext)));
                    labelArea.Items[globalContext.Visuelemmeter.MeterIndexes.First].X = (short)(labelX - halfWidth);
                    labelArea.Items[globalContext.Visuelemmeter.MeterIndexes.First].Y = (short)(labelY - halfHeight);
                    labelArea.Items[globalContext.Visuelemmeter.MeterIndexes.Third].X = (short)(labelX + halfWidth);
                    labelArea.Items[globalContext.Visuelemmeter.MeterIndexes.Third].Y = (short)(labelY + halfHeight);
                    labelArea.Items[globalContext.Visuelemmeter.MeterIndexes.Fourth].X = (short)(labelX - halfWidth);
                    labelArea.Items[globalContext.Visuelemmeter.MeterIndexes.Fourth].Y = (short)(labelY + halfHeight);
                    labelArea.Items[globalContext.Visuelemmeter.MeterIndexes.Second].X = (short)(labelX + halfWidth);
                    labelArea.Items[globalContext.Visuelemmeter.MeterIndexes.Second].Y = (short)(labelY - halfHeight);
                    // In colour-scale mode each label takes the colour of the range containing its
                    // value.
                    if (Data2.Data.IsEnabled) {
                        rangeIndex = nextRange;
                        ShortWrapper fontWrapper = new ShortWrapper(nextRange);
                        // The label colour falls back to Layout.Element.Color when no range
                        // contains the tick value.
                        long fontColor = FindRangeColor(index, rangeIndex, Layout.Element.Color, false, fontWrapper, GlobalContext);
                        nextRange = fontWrapper.value;
                        font.Color = fontColor & 0xFFFFFFFF;
                    }
                    handler.DrawCharText(labelArea, font, labelText, globalContext.Visuelembase.Commands.IsPaused, (long) 5, true, Data, target, GlobalContext);
                }
            }
            return __DrawPointer_result;
        }
        /// <summary>
        /// Input goes to the shared default handler together with Data and Owner.
        /// </summary>
        public override bool HandleInput(IVisuStructEvent inputEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            bool __HandleInput_result = false;
            __HandleInput_result = globalContext.Visuelembase.DefaultHandleInput(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) inputEvent), Data, Owner, GlobalContext);
            return __HandleInput_result;
        }
        /// <summary>
        /// Returns false and leaves font, flags and color untouched.
        /// </summary>
        public override bool GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont font, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flags, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  {
            bool __GetTextProperties_result = false;
            return __GetTextProperties_result;
        }
        /// <summary>
        /// Returns what HasPendingLayout returns, which is false in this class.
        /// </summary>
        public virtual bool IsAlwaysUpdate(IGlobalContext GlobalContext)  {
            bool __IsAlwaysUpdate_result = false;
            bool value = false;
            value = HasPendingLayout(GlobalContext);
            __IsAlwaysUpdate_result = value;
            return __IsAlwaysUpdate_result;
        }
        /// <summary>
        /// foundRange is never written here, so callers read back the value they passed in.
        /// </summary>
        public virtual long FindRangeColor(short tickIndex, short startRange, long defaultColor, bool useMinorStep, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper foundRange, IGlobalContext GlobalContext)  {
            long __FindRangeColor_result = 0;
            short index = 0;
            float value = 0F;
            __FindRangeColor_result = defaultColor & 0xFFFFFFFF;
            if (Data2.Data.Label.Index > 0) {
                if ((useMinorStep)) {
                    // The value at a tick is MinValue plus the index times either the minor step
                    // or the major value step. The first range from startRange whose closed
                    // interval contains it supplies the colour. If none does, defaultColor is
                    // returned.
                    value = (float)(Range.MinValue + tickIndex * Range.MinorStep);
                } else {
                    value = (float)(Range.MinValue + tickIndex * ValuePerTick);
                }
                // A startRange past the last range returns defaultColor without searching.
                if (!(startRange > Data2.Data.Label.Index - 1)) {
                    index = startRange;
                    for (;!(index > Data2.Data.Label.Index - 1);index++) {
                        if ((value >= Data2.Data.Label.Segments[index].RangeBegin & value <= Data2.Data.Label.Segments[index].RangeEnd)) {
                            __FindRangeColor_result = Data2.Data.Label.Segments[index].Color & 0xFFFFFFFF;
                            return __FindRangeColor_result;
                        }
                    }
                }
            }
            return __FindRangeColor_result;
        }
        /// <summary>
        /// Computes the needle bounds in bounds and keeps the previous bounds in previousBounds.
        /// </summary>
        public virtual void ComputeBoundingRect(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle previousBounds, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  {
            __GlobalContext globalContext = (__GlobalContext)GlobalContext;
            cmpvisuhandler.VisuRectangle original = new cmpvisuhandler.VisuRectangle(GlobalContext);
            short maxX = 0;
            short maxY = 0;
            short minX = 0;
            short minY = 0;
            short index = 0;
            original = (cmpvisuhandler.VisuRectangle) bounds.__getDeepCopy(GlobalContext);
            // The bounds enclose both the hub square and every point of the last painted path.
            // PaintPath must still hold the needle just drawn.
            minX = CenterArea.Items[0].X;
            minY = CenterArea.Items[0].Y;
            maxX = CenterArea.Items[0].X;
            maxY = CenterArea.Items[0].Y;
            index = 1;
            // CenterArea is read by raw index 0..3 here rather than through MeterIndexes, so all
            // four corners are covered whatever their slot order.
            for (;!(index > 3);index++) {
                minX = __Predefined.__ConversionFunctions.DINT_TO_INT( (int) System.Math.Min(minX, CenterArea.Items[index].X));
                minY = __Predefined.__ConversionFunctions.DINT_TO_INT( (int) System.Math.Min(minY, CenterArea.Items[index].Y));
                maxX = __Predefined.__ConversionFunctions.DINT_TO_INT( (int) System.Math.Max(maxX, CenterArea.Items[index].X));
                maxY = __Predefined.__ConversionFunctions.DINT_TO_INT( (int) System.Math.Max(maxY, CenterArea.Items[index].Y));
            }
            index = 0;
            for (;!(index > PaintPath.Count - 1);index++) {
                minX = __Predefined.__ConversionFunctions.DINT_TO_INT( (int) System.Math.Min(minX, PaintPath.Points[index].X));
                minY = __Predefined.__ConversionFunctions.DINT_TO_INT( (int) System.Math.Min(minY, PaintPath.Points[index].Y));
                maxX = __Predefined.__ConversionFunctions.DINT_TO_INT( (int) System.Math.Max(maxX, PaintPath.Points[index].X));
                maxY = __Predefined.__ConversionFunctions.DINT_TO_INT( (int) System.Math.Max(maxY, PaintPath.Points[index].Y));
            }
            // Example: hub corners spanning (90,90)-(110,110) and a path point at (150,60) give
            // (90,60)-(151,111) after the push below.
            bounds.TopLeft.X = minX;
            bounds.TopLeft.Y = minY;
            bounds.BottomRight.X = maxX;
            bounds.BottomRight.Y = maxY;
            // The bottom-right corner is pushed one pixel beyond the largest point.
            bounds.BottomRight.X = (short)(bounds.BottomRight.X + 1);
            bounds.BottomRight.Y = (short)(bounds.BottomRight.Y + 1);
            // The previous bounds are overwritten only when the area changed. Otherwise they keep
            // the region still to be erased.
            if (!(globalContext.Visuelembase.RectsEqual(bounds, original, GlobalContext))) {
                previousBounds.TopLeft.X = original.TopLeft.X;
                previousBounds.TopLeft.Y = original.TopLeft.Y;
                previousBounds.BottomRight.X = original.BottomRight.X;
                previousBounds.BottomRight.Y = original.BottomRight.Y;
            }
        }
        /// <summary>
        /// Returns 0. DrawElement passes it to DrawTextWithRange.
        /// </summary>
        public virtual long GetDefaultChecksum(IGlobalContext GlobalContext)  {
            long __GetDefaultChecksum_result = 0;
            long value = 0;
            __GetDefaultChecksum_result = value & 0xFFFFFFFF;
            return __GetDefaultChecksum_result;
        }
    }
}
