/*
 * Draws a meter pointer, either a needle triangle or a square marker, and turns pointer input on
 * the meter into values written through ValueBinding. State supplies the sweep and the look:
 * HighLimit is the start angle, LowOffset the end angle, StartIndex picks the marker shape and
 * MaxValue feeds one marker colour. Drawing enters through DrawBackground, which converts
 * CurrentAngle to radians and calls DrawPointerRect or DrawNeedle; each of these either only
 * measures into RangeRectA or paints through the supplied VisualElement. Input enters through
 * HandleInput: a hit test on the part of OriginalRect that matches the sweep, PointerInput.Process
 * for the press state, then ComputeAngle, angle unwrapping, ConvertAngleToValue and a latched
 * clamp to Range before the write. Construction runs Activate and so __init, which means every new
 * instance, including the one __getDeepCopy builds before __MOVE fills it, starts with a fresh
 * PointerInput and State.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
    /// <summary>
    /// Most fields copied in __MOVE are inherited from the MeterElement6 chain; the five fields
    /// declared below hold the input, binding and child state that this type adds.
    /// </summary>
    public class MeterElement9 : MeterElement6, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler {
        /// <summary>
        /// Tracks the press state of the pointer over the hit area. HandleInput feeds it every
        /// mouse event and writes a value only while Armed is set.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueWatch PointerInput;
        /// <summary>
        /// Destination for values produced by input and the source read by GetMinimumValue. It is
        /// compared against Constants2.NullObject to decide whether input may write and whether
        /// IsScaleEnabled reports true.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue ValueBinding;
        /// <summary>
        /// Settings read by the small getters: HighLimit for the start angle, LowOffset for the end
        /// angle, StartIndex for the marker shape and MaxValue for GetStartChecksum.
        /// </summary>
        public MeterSettings3 State;
        /// <summary>
        /// Optional child element. When it is not NullObject, Update passes Toggle through it and
        /// GetUpdateCounter folds its checksum in.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement Child;
        /// <summary>
        /// Receives mouse events whose source equals Constants2.InputSource. HandleInput gives it
        /// the event before any hit testing of its own.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase ActionHandler;
        /// <summary>
        /// Activate ignores both flags and always runs __init. As a result, PointerInput, State and
        /// ActionHandler are already set when the constructor returns.
        /// </summary>
        public MeterElement9(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
            Activate(false, false, GlobalContext);
        }
        /// <summary>
        /// base.__init runs first so inherited fields are in place before this type's fields are
        /// set. The cast to __GlobalContext, repeated in most methods here, throws
        /// InvalidCastException for any other IGlobalContext implementation.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            PointerInput = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueWatch(GlobalContext);
            // The watch starts in the pending state rather than in its default state.
            PointerInput.Pending = true;
            // The element starts unbound. HandleInput writes nothing until a binding other than
            // NullObject is assigned.
            ValueBinding = null;
            State = new MeterSettings3(GlobalContext);
            Child = null;
            // Every instance takes the same handler reference from the shared context, not an
            // object of its own.
            ActionHandler = context.Visuinputs.ToggleInputDefinition.ToggleElement;
        }
        /// <summary>
        /// The new instance has already run __init through its constructor. __MOVE then overwrites
        /// every field, so the fresh PointerInput and State it built are replaced by copies of this
        /// instance's values.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            MeterElement9 copy = new MeterElement9(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        /// <summary>
        /// obj must be a MeterElement9, or the cast throws. Nested structures are deep-copied
        /// through __getDeepCopy. Strings are moved into the instances this object already owns.
        /// References to outside objects and plain values are assigned directly, so both elements
        /// then share those outside objects.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            MeterElement9 other = (MeterElement9)obj;
            // Data, Visualisation and Owner are shared with the source, not copied.
            Data = other.Data;
            Visualisation = other.Visualisation;
            Owner = other.Owner;
            Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)other.Toggle.__getDeepCopy(GlobalContext);
            ElementKind = other.ElementKind;
            BaseRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)other.BaseRect.__getDeepCopy(GlobalContext);
            ValueLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)other.ValueLine.__getDeepCopy(GlobalContext);
            ScaleTick = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)other.ScaleTick.__getDeepCopy(GlobalContext);
            MajorTickDimension = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)other.MajorTickDimension.__getDeepCopy(GlobalContext);
            MinorTickDimension = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)other.MinorTickDimension.__getDeepCopy(GlobalContext);
            MainArcLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)other.MainArcLine.__getDeepCopy(GlobalContext);
            SecondaryArcLine = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)other.SecondaryArcLine.__getDeepCopy(GlobalContext);
            // MinLabelText and MaxLabelText keep their own string instances; __MOVE fills them
            // from the source.
            MinLabelText.__MOVE(other.MinLabelText);
            MaxLabelText.__MOVE(other.MaxLabelText);
            ScaleLabelOne = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)other.ScaleLabelOne.__getDeepCopy(GlobalContext);
            ScaleLabelTwo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)other.ScaleLabelTwo.__getDeepCopy(GlobalContext);
            // These members are plain values that are assigned directly; only nested structures go
            // through __getDeepCopy.
            CenterValue = (float)other.CenterValue;
            CenterRange = (float)other.CenterRange;
            ScaleFactor = (float)other.ScaleFactor;
            MajorTickCount = other.MajorTickCount;
            MinorTickCount = other.MinorTickCount;
            MajorTickStep = (float)other.MajorTickStep;
            MinorTickStep = (float)other.MinorTickStep;
            ValuePerTick = (float)other.ValuePerTick;
            NeedleCenter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.CartesianPoint)other.NeedleCenter.__getDeepCopy(GlobalContext);
            InnerRadius = other.InnerRadius;
            OuterRadius = other.OuterRadius;
            NeedleArm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolarVector)other.NeedleArm.__getDeepCopy(GlobalContext);
            MajorTickPoints = (ArcScaleMeter)other.MajorTickPoints.__getDeepCopy(GlobalContext);
            MinorTickPoints = (ArcScaleMeter)other.MinorTickPoints.__getDeepCopy(GlobalContext);
            CurrentAngle = other.CurrentAngle;
            CurrentOffset = other.CurrentOffset;
            PaintPath = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)other.PaintPath.__getDeepCopy(GlobalContext);
            PaintData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonShape)other.PaintData.__getDeepCopy(GlobalContext);
            IsHighPrecision = other.IsHighPrecision;
            ClipRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)other.ClipRect.__getDeepCopy(GlobalContext);
            ValueText.__MOVE(other.ValueText);
            Source = (MeterElement7)other.Source.__getDeepCopy(GlobalContext);
            TextBuilderInstance = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable)other.TextBuilderInstance.__getDeepCopy(GlobalContext);
            IsStaticState = other.IsStaticState;
            ClientIndex = other.ClientIndex;
            OffsetY = other.OffsetY;
            OffsetX = other.OffsetX;
            RangeRectA = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)other.RangeRectA.__getDeepCopy(GlobalContext);
            RangeRectB = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)other.RangeRectB.__getDeepCopy(GlobalContext);
            RangeRectC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)other.RangeRectC.__getDeepCopy(GlobalContext);
            RangeRectD = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)other.RangeRectD.__getDeepCopy(GlobalContext);
            NeedsRepaint = other.NeedsRepaint;
            IsDirty = other.IsDirty;
            WasClipped = other.WasClipped;
            ScaleArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)other.ScaleArea.__getDeepCopy(GlobalContext);
            CenterArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)other.CenterArea.__getDeepCopy(GlobalContext);
            HasChanged = other.HasChanged;
            IsShadowed = other.IsShadowed;
            StyleIndex = other.StyleIndex;
            ScaleUnitText.__MOVE(other.ScaleUnitText);
            ChecksumState = other.ChecksumState;
            AlarmState = other.AlarmState;
            ClientDataIndex = other.ClientDataIndex;
            LastAngleLow = (float)other.LastAngleLow;
            CurrentValue = (float)other.CurrentValue;
            LastAngleHigh = (float)other.LastAngleHigh;
            MarkerValue = (float)other.MarkerValue;
            NeedsUpdate = other.NeedsUpdate;
            RangeCount = other.RangeCount;
            ArrowSegmentA = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)other.ArrowSegmentA.__getDeepCopy(GlobalContext);
            // The ArrowPath members are assigned directly, while the ArrowSegment members next to
            // them are deep-copied.
            ArrowPathA = other.ArrowPathA;
            ArrowSegmentB = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)other.ArrowSegmentB.__getDeepCopy(GlobalContext);
            ArrowPathB = other.ArrowPathB;
            ArrowSegmentC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)other.ArrowSegmentC.__getDeepCopy(GlobalContext);
            ArrowPathC = other.ArrowPathC;
            Target = other.Target;
            // CopyBuffer keeps its own array; the helper moves the source's elements into it,
            // source array first and this array second.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(other.CopyBuffer, CopyBuffer, GlobalContext);
            UpdateState = other.UpdateState;
            OriginalRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)other.OriginalRect.__getDeepCopy(GlobalContext);
            Range = (MeterStyle2)other.Range.__getDeepCopy(GlobalContext);
            Layout = (MeterElement3)other.Layout.__getDeepCopy(GlobalContext);
            Data2 = (MeterHolder)other.Data2.__getDeepCopy(GlobalContext);
            // PointerInput and State are deep-copied. ValueBinding, Child and ActionHandler stay
            // shared references, so a copy writes to the same binding and dispatches to the same
            // handler as the original.
            PointerInput = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueWatch)other.PointerInput.__getDeepCopy(GlobalContext);
            ValueBinding = other.ValueBinding;
            State = (MeterSettings3)other.State.__getDeepCopy(GlobalContext);
            Child = other.Child;
            ActionHandler = other.ActionHandler;
        }
        /// <summary>
        /// Re-initialises every field through __init, whatever the flags say, and always reports
        /// false.
        /// </summary>
        public override bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        /// <summary>
        /// The start angle is read from State.HighLimit. HandleInput, ComputeRangeChecksum and the
        /// angle unwrapping all rely on this value.
        /// </summary>
        public override short GetStartAngle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            short value = 0;
            value = State.HighLimit;
            result = value;
            return result;
        }
        /// <summary>
        /// The counter is built from CurrentAngle alone, plus Child's checksum when a child is
        /// present. A change in the pointer angle or in the child therefore changes the result.
        /// </summary>
        public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            long checksum = 0L;
            // The mask keeps the value inside the unsigned 32-bit range; the same mask follows
            // every checksum and colour step in this type.
            checksum = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(CurrentAngle) & 4294967295L;
            // The comparison is by reference against the shared NullObject, not a null check.
            if (!((object)Child == context.Visuelembase.Constants2.NullObject)) {
                checksum = context.Visuelembase.VisuFctAddChecksum(checksum, Child.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
            }
            return checksum;
        }
        /// <summary>
        /// Runs the base update first and then lets Child act on the current Toggle flags.
        /// </summary>
        public override bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            base.Update(GlobalContext);
            if (!((object)Child == context.Visuelembase.Constants2.NullObject)) {
                // Target is set before Commit so that the child sees this element's flags of the
                // moment.
                Child.Target = Toggle;
                Child.Commit(GlobalContext);
                // The result is copied back as a deep copy, so Toggle and Child.Target do not end
                // up as the same object.
                Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)Child.Target.__getDeepCopy(GlobalContext);
            }
            return result;
        }
        /// <summary>
        /// There is no client data of its own to release; the method always returns false.
        /// </summary>
        public override bool ReleaseClientData(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        /// <summary>
        /// Builds the needle as triangles around NeedleCenter: two base corners close beside angle
        /// and a tip on angle. In measure mode it only stores their bounding box in RangeRectA.
        /// Otherwise it paints a wider triangle and then a narrower one over it. angle arrives in
        /// the unit DrawBackground produces with ToRadians, and the offsets below are in that unit
        /// too.
        /// </summary>
        public virtual bool DrawNeedle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, short radius, float angle, bool measureOnly, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolarVector vector = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolarVector(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            short halfWidth = 0;
            // The scratch buffer comes from the shared context, so every meter that draws a needle
            // uses the same point array.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] scratchPoints = context.Visuelemmeter.MeterBuffers.Handlers;
            short index = 0;
            short minX = 0;
            short minY = 0;
            short maxX = 0;
            short maxY = 0;
            // When GetFullPercentage returns 199, nothing is drawn or measured and RangeRectA
            // keeps its old value.
            if (GetFullPercentage(GlobalContext) == 199) {
                return result;
            } else {
                // The needle's half width is one twentieth of the smaller side of OriginalRect.
                // For example, 200 wide and 120 high gives 120 / 20 = 6.
                if (OriginalRect.Extra2 < OriginalRect.Extra1) {
                    halfWidth = (short)(OriginalRect.Extra2 / 20);
                } else {
                    halfWidth = (short)(OriginalRect.Extra1 / 20);
                }
                // The radius is shortened by the half width so that the tip, which reaches
                // halfWidth beyond the scaled radius, stays inside the meter.
                radius -= halfWidth;
                PaintPath.Count = 0;
                // Base corner one sits just before angle. With radius 100 after the subtraction, a
                // full percentage of 100 and halfWidth 6, REAL_TO_INT(10000) / 100 gives 100, so
                // the corner lies at length 94. The integer division drops any fraction before
                // halfWidth is subtracted.
                vector.SetLengthAndAngle((float)(float)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(radius * GetFullPercentage(GlobalContext)) / 100 - halfWidth), (float)(angle - 0.05f), GlobalContext);
                // AppendTo takes the point count by reference through the wrapper and may advance
                // it; the new count is stored back in PaintPath.Count before the next point is
                // added.
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper firstCount = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
                firstCount.value = PaintPath.Count;
                vector.AppendTo(scratchPoints, NeedleCenter, firstCount, GlobalContext);
                PaintPath.Count = firstCount.value;
                vector.SetLengthAndAngle((float)(float)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(radius * GetFullPercentage(GlobalContext)) / 100 - halfWidth), (float)(angle + 0.05f), GlobalContext);
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper secondCount = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
                secondCount.value = PaintPath.Count;
                vector.AppendTo(scratchPoints, NeedleCenter, secondCount, GlobalContext);
                PaintPath.Count = secondCount.value;
                // The tip lies on angle itself, halfWidth beyond the scaled radius: 106 in the
                // example above.
                vector.SetLengthAndAngle((float)(float)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(radius * GetFullPercentage(GlobalContext)) / 100 + halfWidth), (float)angle, GlobalContext);
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper thirdCount = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
                thirdCount.value = PaintPath.Count;
                vector.AppendTo(scratchPoints, NeedleCenter, thirdCount, GlobalContext);
                PaintPath.Count = thirdCount.value;
                // Measure mode reads PaintPath.Points[0] before the loop, so it relies on at least
                // one point having been appended.
                if (measureOnly) {
                    minX = PaintPath.Points[0].X;
                    minY = PaintPath.Points[0].Y;
                    maxX = PaintPath.Points[0].X;
                    maxY = PaintPath.Points[0].Y;
                    index = 1;
                    // The loop runs from index 1 to Count - 1; with a single point it does not
                    // run, and the box is that one point.
                    for (; !(index > PaintPath.Count - 1); index++) {
                        minX = System.Math.Min(minX, PaintPath.Points[(int)index].X);
                        minY = System.Math.Min(minY, PaintPath.Points[(int)index].Y);
                        maxX = System.Math.Max(maxX, PaintPath.Points[(int)index].X);
                        maxY = System.Math.Max(maxY, PaintPath.Points[(int)index].Y);
                    }
                    RangeRectA.TopLeft.X = minX;
                    RangeRectA.TopLeft.Y = minY;
                    RangeRectA.BottomRight.X = maxX;
                    RangeRectA.BottomRight.Y = maxY;
                    // The bottom-right corner is widened by 2 pixels on both axes, so the stored
                    // box covers slightly more than the exact extent of the points.
                    RangeRectA.BottomRight.X = (short)(RangeRectA.BottomRight.X + 2);
                    RangeRectA.BottomRight.Y = (short)(RangeRectA.BottomRight.Y + 2);
                } else {
                    // Colours start from a copy of MainArcLine, so the brightness changes below
                    // never alter the element's own scheme.
                    colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)MainArcLine.__getDeepCopy(GlobalContext);
                    // ElementKind 8 paints with MainArcLine's colours unchanged. Every other kind
                    // derives both colours from MainArcLine.SecondaryColor with brightness amounts
                    // 32 and 64.
                    if (!(ElementKind == 8)) {
                        colors.PrimaryColor = context.Visuelembase.AdjustBrightness(MainArcLine.SecondaryColor, 32, GlobalContext) & 4294967295L;
                        colors.SecondaryColor = context.Visuelembase.AdjustBrightness(MainArcLine.SecondaryColor, 64, GlobalContext) & 4294967295L;
                    }
                    // The outer triangle is painted first, so the inner one painted after it lies
                    // on top.
                    element.DrawPolygonEdges(PaintPath, 0, look, colors, true, false, Data, target, GlobalContext);
                    // The count is reset so that the inner triangle starts a new path instead of
                    // adding to the outer one.
                    PaintPath.Count = 0;
                    // The inner base corners sit 0.03 either side of angle instead of 0.05, which
                    // makes this triangle narrower than the first one.
                    vector.SetLengthAndAngle((float)(float)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(radius * GetFullPercentage(GlobalContext)) / 100 - halfWidth), (float)(angle - 0.03f), GlobalContext);
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper fourthCount = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
                    fourthCount.value = PaintPath.Count;
                    vector.AppendTo(scratchPoints, NeedleCenter, fourthCount, GlobalContext);
                    PaintPath.Count = fourthCount.value;
                    vector.SetLengthAndAngle((float)(float)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(radius * GetFullPercentage(GlobalContext)) / 100 - halfWidth), (float)(angle + 0.03f), GlobalContext);
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper fifthCount = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
                    fifthCount.value = PaintPath.Count;
                    vector.AppendTo(scratchPoints, NeedleCenter, fifthCount, GlobalContext);
                    PaintPath.Count = fifthCount.value;
                    // The inner tip is one pixel shorter than the outer tip, which leaves a thin
                    // edge of the outer triangle visible at the point.
                    vector.SetLengthAndAngle((float)(float)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(radius * GetFullPercentage(GlobalContext)) / 100 + halfWidth - 1), (float)angle, GlobalContext);
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper sixthCount = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
                    sixthCount.value = PaintPath.Count;
                    vector.AppendTo(scratchPoints, NeedleCenter, sixthCount, GlobalContext);
                    PaintPath.Count = sixthCount.value;
                    // For kinds other than 8, the inner triangle shifts to brightness 64 and the
                    // plain SecondaryColor. Kind 8 reuses the MainArcLine colours.
                    if (!(ElementKind == 8)) {
                        colors.PrimaryColor = context.Visuelembase.AdjustBrightness(MainArcLine.SecondaryColor, 64, GlobalContext) & 4294967295L;
                        colors.SecondaryColor = MainArcLine.SecondaryColor & 4294967295L;
                    }
                    element.DrawPolygonEdges(PaintPath, 0, look, colors, true, false, Data, target, GlobalContext);
                }
                return result;
            }
        }
        /// <summary>
        /// Sends the element's surrounding rectangle to the batch with event code 128.
        /// GetSurroundingRect's result is cast through object to VisuRectangle, and the method
        /// always returns false.
        /// </summary>
        public virtual bool ApplyBounds(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementBatch batch, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            batch.RouteEventWithFocus(128L, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(object)GetSurroundingRect(GlobalContext), GlobalContext);
            return result;
        }
        /// <summary>
        /// The caption is a copy of the ElementPotentiometerCommon3DScale style key; it is moved
        /// into a new string, so callers never hold the context's own instance.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetCaptionText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            text.__MOVE(context.Visuelembase.StyleKeys.ElementPotentiometerCommon3DScale);
            result.__MOVE(text);
            return result;
        }
        /// <summary>
        /// Events from InputSource go to ActionHandler whenever one is set. Otherwise, unless the
        /// element has focus, mouse events are hit-tested against the ellipse of the swept area and
        /// passed to PointerInput. While the watch is armed, the pointer position is turned into a
        /// value, clamped and written to ValueBinding. The return value says whether the event hit
        /// the element and was processed.
        /// </summary>
        public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            float angle = 0f;
            float value = 0f;
            float threshold = 0f;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            bool inside = false;
            // This branch returns at once, so ActionHandler events never reach the hit test or the
            // value write.
            if ((object)ActionHandler != context.Visuelembase.Constants2.NullObject && ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent).Source == context.Visuelembase.Constants2.InputSource) {
                result = ActionHandler.DispatchMouseEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent, Data, this, ClientIndex, GlobalContext);
                return result;
            } else {
                // While Toggle.IsFocused is set, no input is processed and the method returns
                // false.
                if (!Toggle.IsFocused) {
                    // Events that IsMouseEvent rejects return before Data is touched, so mth runs only for
                    // events this element goes on to process.
                    if (!context.Visuelembase.IsMouseEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent, GlobalContext)) {
                        return result;
                    }
                    // From here on nothing returns before EndInputHandling, so every
                    // BeginInputHandling on Data is matched by an end call. An early return added
                    // in between would leave that pair open.
                    context.Visuelembase.BeginInputHandling(Data, GlobalContext);
                    position = context.Visuelembase.GetEventPoint((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent, GlobalContext);
                    // The raw event point is passed through ChartMath on Data before hit testing
                    // and before computing the angle.
                    position = Data.GlobalData.ChartMath.ResolveVisuHandle(position, GlobalContext);
                    // The hit area is a copy, so the halving and shifting below never change
                    // OriginalRect.
                    area = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)OriginalRect.__getDeepCopy(GlobalContext);
                    result = false;
                    // The hit area is cut to the part of OriginalRect that the sweep covers, with
                    // Extra1 as width and Extra2 as height. For start 90 and end 0, a 200 by 100
                    // rect becomes 100 by 50, shifted right by 100: the top-right quarter. The
                    // pairs 180/90, 270/180 and 360/270 give the top-left, bottom-left and
                    // bottom-right quarters. Any pair not listed keeps the whole rect.
                    if (GetStartAngle(GlobalContext) == 90 & GetEndAngle(GlobalContext) == 0) {
                        area.Extra1 = (short)(area.Extra1 / 2);
                        area.Extra2 = (short)(area.Extra2 / 2);
                        area.X = (short)(area.X + area.Extra1);
                    } else {
                        if (GetStartAngle(GlobalContext) == 180 & GetEndAngle(GlobalContext) == 90) {
                            area.Extra1 = (short)(area.Extra1 / 2);
                            area.Extra2 = (short)(area.Extra2 / 2);
                        } else {
                            if (GetStartAngle(GlobalContext) == 270 & GetEndAngle(GlobalContext) == 180) {
                                area.Extra1 = (short)(area.Extra1 / 2);
                                area.Extra2 = (short)(area.Extra2 / 2);
                                area.Y = (short)(area.Y + area.Extra2);
                            } else {
                                if (GetStartAngle(GlobalContext) == 360 & GetEndAngle(GlobalContext) == 270) {
                                    area.Extra1 = (short)(area.Extra1 / 2);
                                    area.Extra2 = (short)(area.Extra2 / 2);
                                    area.X = (short)(area.X + area.Extra1);
                                    area.Y = (short)(area.Y + area.Extra2);
                                } else {
                                    // Half sweeps keep one full side. 360/180 keeps the full width
                                    // and takes the lower half, 270/90 takes the left half, and
                                    // 90/-90 takes the right half.
                                    if (GetStartAngle(GlobalContext) == 360 & GetEndAngle(GlobalContext) == 180) {
                                        area.Extra2 = (short)(area.Extra2 / 2);
                                        area.Y = (short)(area.Y + area.Extra2);
                                    } else {
                                        if (GetStartAngle(GlobalContext) == 270 & GetEndAngle(GlobalContext) == 90) {
                                            area.Extra1 = (short)(area.Extra1 / 2);
                                        } else {
                                            if (GetStartAngle(GlobalContext) == 90 & GetEndAngle(GlobalContext) == -90) {
                                                area.Extra1 = (short)(area.Extra1 / 2);
                                                area.X = (short)(area.X + area.Extra1);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // ComputeBounds turns the cut area into bounds, and IsPointInEllipse then
                    // tests the resolved point against them.
                    ComputeBounds(area, bounds, GlobalContext);
                    inside = context.Visuelembase.IsPointInEllipse(position, bounds, GlobalContext);
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent inputEvent = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent;
                    // Process sees every mouse event, even one outside the hit area, so it can
                    // update its press state. A miss still forces result to false just below.
                    bool processed = PointerInput.Process(inside, inputEvent, GlobalContext);
                    result = processed;
                    if (!inside) {
                        result = false;
                    }
                    // A value is written only when the event hit, the watch is armed and a binding
                    // exists.
                    if (result & PointerInput.Armed & !((object)ValueBinding == context.Visuelembase.Constants2.NullObject)) {
                        angle = (float)ComputeAngle(position, GlobalContext);
                        // For start angles of 360 or more, the angles are unwrapped upward. The
                        // threshold is the start minus 360 plus half the unswept gap, using
                        // integer arithmetic. For start 360 and end 180, it is 0 + (360 - 180) / 2
                        // = 90, so a click at 45 becomes 405 and lies beyond the start, not beyond
                        // the end.
                        if (!(GetStartAngle(GlobalContext) < 360)) {
                            threshold = GetStartAngle(GlobalContext) - 360 + (360 - (GetStartAngle(GlobalContext) - GetEndAngle(GlobalContext))) / 2;
                            if (angle <= threshold) {
                                angle = (float)(angle + 360d);
                            }
                        }
                        // For end angles of 0 or less, the angles are unwrapped downward. For
                        // start 90 and end -90, the threshold is 360 - 90 - (360 - 180) / 2 = 180,
                        // so a click at 270 becomes -90 and lands on the end of the sweep.
                        if (!(GetEndAngle(GlobalContext) > 0)) {
                            threshold = 360 + GetEndAngle(GlobalContext) - (360 - (GetStartAngle(GlobalContext) - GetEndAngle(GlobalContext))) / 2;
                            if (angle >= threshold) {
                                angle = (float)(angle - 360d);
                            }
                        }
                        // ConvertAngleToValue maps the unwrapped angle linearly onto the scale.
                        value = (float)ConvertAngleToValue((float)angle, GlobalContext);
                        // A value strictly inside Range clears both latches. Only such a value
                        // releases a clamp once it has taken hold.
                        if (Range.MinValue < value & value < Range.MaxValue) {
                            WasClipped = false;
                            IsDirty = false;
                        }
                        // IsDirty latches the clamp at MaxValue and WasClipped latches it at
                        // MinValue. With Range 0 to 100, a value of 105 pins the output to 100 and
                        // sets IsDirty. A following -5 still yields 100, because IsDirty holds and
                        // WasClipped is false. The output cannot jump across the gap from one end
                        // to the other.
                        if ((value >= Range.MaxValue | IsDirty) & !WasClipped) {
                            value = (float)Range.MaxValue;
                            IsDirty = true;
                        } else {
                            if ((value <= Range.MinValue | WasClipped) & !IsDirty) {
                                value = (float)Range.MinValue;
                                WasClipped = true;
                            }
                        }
                        // The value is written through the binding with Data and index 0, and only
                        // after clamping.
                        ValueBinding.WriteValue((float)value, Data, 0, GlobalContext);
                    }
                    // EndInputHandling receives the final result, which is false whenever the
                    // event missed the hit area.
                    context.Visuelembase.EndInputHandling(result, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)(object)visuEvent, Data, this, GlobalContext);
                }
                return result;
            }
        }
        /// <summary>
        /// Input is reported as enabled exactly when ValueBinding is something other than
        /// NullObject. This is the same test that HandleInput applies before writing.
        /// </summary>
        public override bool IsScaleEnabled(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            result = !((object)ValueBinding == context.Visuelembase.Constants2.NullObject);
            return result;
        }
        /// <summary>
        /// The end angle is read from State.LowOffset and used alongside GetStartAngle for the hit
        /// area and the angle unwrapping.
        /// </summary>
        public override short GetEndAngle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            short value = 0;
            value = State.LowOffset;
            result = value;
            return result;
        }
        /// <summary>
        /// This value selects the marker shape in DrawBackground: 6 gives the square and 7 the
        /// needle.
        /// </summary>
        public override short GetFlagsDefault(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            short value = 0;
            value = State.StartIndex;
            result = value;
            return result;
        }
        /// <summary>
        /// Paints or measures only the pointer, at CurrentAngle converted to radians. A
        /// GetFlagsDefault value other than 6 or 7 draws nothing, and the method always returns
        /// false.
        /// </summary>
        public override bool DrawBackground(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, bool measureOnly, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            short needleRadius = 0;
            short scaledTickSize = 0;
            short tickSize = 0;
            float angleRadians = 0f;
            // The pointer reaches 97% of InnerRadius, truncated to whole pixels. An inner radius
            // of 100 gives 97, and an inner radius of 50 gives 48.
            needleRadius = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((int)(InnerRadius * 0.97));
            tickSize = GetTickSize(GlobalContext);
            scaledTickSize = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT((int)(tickSize * context.Visuelemmeter.MeterFactors.Tolerance));
            angleRadians = (float)ToRadians(CurrentAngle, GlobalContext);
            if (GetFlagsDefault(GlobalContext) == 6) {
                DrawPointerRect(element, target, needleRadius, (float)angleRadians, measureOnly, GlobalContext);
            } else if (GetFlagsDefault(GlobalContext) == 7) {
                DrawNeedle(element, target, needleRadius, (float)angleRadians, measureOnly, GlobalContext);
            }
            return result;
        }
        /// <summary>
        /// Returns the direction of position as seen from NeedleCenter in degrees, counted from the
        /// right and going anticlockwise on screen, where Y grows downward. The point directly
        /// above the centre yields 90 and the point directly below yields 270.
        /// </summary>
        public virtual float ComputeAngle(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            // The point is copied first, so the caller's VisuPoint is never changed.
            position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)position.__getDeepCopy(GlobalContext);
            float result = 0f;
            float slope = 0f;
            float radians = 0f;
            float degrees = 0f;
            // The point sits exactly above or below the centre here. The slope would divide by
            // zero, so these two angles are set directly.
            if (NeedleCenter.GetX(GlobalContext) == position.X) {
                if (position.Y < NeedleCenter.GetY(GlobalContext)) {
                    result = 90f;
                } else {
                    result = 270f;
                }
            } else {
                // The arctangent gives the same value for opposite points, so the branches below
                // pick the quadrant from the signs of the offsets.
                slope = (float)((NeedleCenter.GetY(GlobalContext) - position.Y) / (NeedleCenter.GetX(GlobalContext) - position.X));
                radians = (float)(float)System.Math.Atan((double)slope);
                degrees = (float)(radians / context.Visuelemmeter.MeterDefaults.Ratio * 180f);
                // Suppose the converted arctangent is 45. A point up and to the right then yields
                // 45 after the sign flip, and a point down and to the right yields 360 - 45 = 315.
                if (position.X > NeedleCenter.GetX(GlobalContext) & position.Y <= NeedleCenter.GetY(GlobalContext)) {
                    degrees = (float)(degrees * -1d);
                } else {
                    if (position.X > NeedleCenter.GetX(GlobalContext) & position.Y > NeedleCenter.GetY(GlobalContext)) {
                        degrees = (float)(360d - degrees);
                    } else {
                        if (position.X < NeedleCenter.GetX(GlobalContext)) {
                            // For points left of the centre, 100 - degrees + 80 is 180 - degrees.
                            // A point up and to the left, with a converted arctangent of 45,
                            // yields 135.
                            degrees = (float)(100d - degrees + 80d);
                        }
                    }
                }
                result = (float)degrees;
            }
            return result;
        }
        /// <summary>
        /// Returns the bound variable's current value, so this relies on ValueBinding having been
        /// set.
        /// </summary>
        public override float GetMinimumValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            float result = 0f;
            result = (float)ValueBinding.GetValue(GlobalContext);
            return result;
        }
        /// <summary>
        /// Draws a square marker of side 2 * halfSize centred on the point at the scaled radius
        /// along angle. Measure mode records its box in RangeRectA instead. Kind 8 paints one
        /// square, and the other kinds paint three nested squares that form a bevel.
        /// </summary>
        public virtual bool DrawPointerRect(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, short radius, float angle, bool measureOnly, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolarVector vector = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolarVector(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint center = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots corners = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            short halfSize = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle previous = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            if (GetFullPercentage(GlobalContext) == 199) {
                return result;
            } else {
                // The half size is one fortieth of the smaller side of OriginalRect. A rect 200
                // wide and 120 high gives 3, so the square is 6 pixels wide.
                if (OriginalRect.Extra2 < OriginalRect.Extra1) {
                    halfSize = (short)(OriginalRect.Extra2 / 40);
                } else {
                    halfSize = (short)(OriginalRect.Extra1 / 40);
                }
                // The radius is shortened by halfSize so that the square stays inside the scaled
                // radius.
                radius -= halfSize;
                vector.SetAngle((float)angle, GlobalContext);
                // radius * GetFullPercentage / 100 is whole-number arithmetic. A radius of 94 at
                // 50 gives 4700 / 100 = 47.
                vector.SetLength(radius * GetFullPercentage(GlobalContext) / 100, GlobalContext);
                center = vector.ToScreenPoint(NeedleCenter, GlobalContext);
                // The corners are stored in screen order: top-left, top-right, bottom-right,
                // bottom-left. The inset steps below rely on this order.
                corners.Items[0].X = (short)(center.X - halfSize);
                corners.Items[0].Y = (short)(center.Y - halfSize);
                corners.Items[1].X = (short)(center.X + halfSize);
                corners.Items[1].Y = (short)(center.Y - halfSize);
                corners.Items[2].X = (short)(center.X + halfSize);
                corners.Items[2].Y = (short)(center.Y + halfSize);
                corners.Items[3].X = (short)(center.X - halfSize);
                corners.Items[3].Y = (short)(center.Y + halfSize);
                // The box is the square plus one pixel on the bottom-right edges.
                if (measureOnly) {
                    previous = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)RangeRectA.__getDeepCopy(GlobalContext);
                    RangeRectA.TopLeft.X = corners.Items[0].X;
                    RangeRectA.TopLeft.Y = corners.Items[0].Y;
                    RangeRectA.BottomRight.X = (short)(corners.Items[2].X + 1);
                    RangeRectA.BottomRight.Y = (short)(corners.Items[2].Y + 1);
                    // When the box moved, the old box is kept in RangeRectC, so the area the
                    // marker left is still known after RangeRectA is overwritten.
                    if (!context.Visuelembase.RectsEqual(RangeRectA, previous, GlobalContext)) {
                        RangeRectC = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)previous.__getDeepCopy(GlobalContext);
                    }
                } else {
                    if (ElementKind == 8) {
                        colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)MainArcLine.__getDeepCopy(GlobalContext);
                        element.DrawRegionEdges(corners, 2, look, colors, true, Data, target, GlobalContext);
                    } else {
                        // The outer square uses SecondaryColor brightened by 45 and 90.
                        colors.PrimaryColor = context.Visuelembase.AdjustBrightness(MainArcLine.SecondaryColor, 45, GlobalContext) & 4294967295L;
                        colors.SecondaryColor = context.Visuelembase.AdjustBrightness(MainArcLine.SecondaryColor, 90, GlobalContext) & 4294967295L;
                        element.DrawRegionEdges(corners, 2, look, colors, true, Data, target, GlobalContext);
                        // Each corner moves one pixel towards the centre, which shrinks the square
                        // by two pixels per side before the next square is drawn.
                        corners.Items[0].X = (short)(corners.Items[0].X + 1);
                        corners.Items[0].Y = (short)(corners.Items[0].Y + 1);
                        corners.Items[1].X = (short)(corners.Items[1].X - 1);
                        corners.Items[1].Y = (short)(corners.Items[1].Y + 1);
                        corners.Items[2].X = (short)(corners.Items[2].X - 1);
                        corners.Items[2].Y = (short)(corners.Items[2].Y - 1);
                        corners.Items[3].X = (short)(corners.Items[3].X + 1);
                        corners.Items[3].Y = (short)(corners.Items[3].Y - 1);
                        colors.PrimaryColor = context.Visuelembase.AdjustBrightness(MainArcLine.SecondaryColor, 90, GlobalContext) & 4294967295L;
                        // The middle square takes its second colour from GetStartChecksum, which
                        // is State.MaxValue masked to 32 bits.
                        colors.SecondaryColor = GetStartChecksum(GlobalContext) & 4294967295L;
                        element.DrawRegionEdges(corners, 2, look, colors, true, Data, target, GlobalContext);
                        corners.Items[0].X = (short)(corners.Items[0].X + 1);
                        corners.Items[0].Y = (short)(corners.Items[0].Y + 1);
                        corners.Items[1].X = (short)(corners.Items[1].X - 1);
                        corners.Items[1].Y = (short)(corners.Items[1].Y + 1);
                        corners.Items[2].X = (short)(corners.Items[2].X - 1);
                        corners.Items[2].Y = (short)(corners.Items[2].Y - 1);
                        corners.Items[3].X = (short)(corners.Items[3].X + 1);
                        corners.Items[3].Y = (short)(corners.Items[3].Y - 1);
                        // The innermost square uses the plain SecondaryColor with a brightness of
                        // 160.
                        colors.PrimaryColor = MainArcLine.SecondaryColor & 4294967295L;
                        colors.SecondaryColor = context.Visuelembase.AdjustBrightness(MainArcLine.SecondaryColor, 160, GlobalContext) & 4294967295L;
                        element.DrawRegionEdges(corners, 2, look, colors, true, Data, target, GlobalContext);
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// The start and end angles from State are folded into the base checksum, so a change in
        /// the sweep changes the result. Each step passes the new value first and the running
        /// checksum second.
        /// </summary>
        public override long ComputeRangeChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            long checksum = 0L;
            checksum = base.ComputeRangeChecksum(GlobalContext) & 4294967295L;
            checksum = context.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(State.HighLimit), checksum, GlobalContext) & 4294967295L;
            checksum = context.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(State.LowOffset), checksum, GlobalContext) & 4294967295L;
            return checksum;
        }
        /// <summary>
        /// There is nothing of its own to release; the base implementation is replaced by an empty
        /// body.
        /// </summary>
        public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        /// <summary>
        /// Returns State.MaxValue masked to 32 bits. DrawPointerRect uses this value as a colour.
        /// </summary>
        public override long GetStartChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long result = 0L;
            long value = 0L;
            value = State.MaxValue & 4294967295L;
            result = value & 4294967295L;
            return result;
        }
        /// <summary>
        /// ClientIndex is passed through a wrapper so that HandleElementInfo can replace it. The new value is
        /// stored back.
        /// </summary>
        public override short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            short result = 0;
            // A request for info code yy marks AlarmState active, but only when ClientDataIndex is
            // set, that is, not -1. All requests then go to HandleElementInfo.
            if (context.Visuelembase.InfoCodeSet.yy == ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(object)info).RequestedInfo) {
                if (!(ClientDataIndex == -1)) {
                    AlarmState.IsActive = true;
                }
            }
            PELTELOR.ElreVia.ConvertedIECCode.IntWrapper index = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(ClientIndex);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint rect = OriginalRect;
            short status = context.Visuelembase.HandleElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(object)info, false, Toggle.IsFocused, null, this, index, rect, GlobalContext);
            ClientIndex = index.value;
            result = status;
            return result;
        }
        /// <summary>
        /// The mapping is linear: value = CenterRange + (angle - CenterValue) / ScaleFactor. With
        /// CenterValue 90, CenterRange 50 and ScaleFactor 1.8, an angle of 180 gives 50 + 90 / 1.8
        /// = 100 and an angle of 0 gives 0.
        /// </summary>
        public virtual float ConvertAngleToValue(float angle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            float result = 0f;
            angle = (float)(angle - CenterValue);
            result = (float)(CenterRange + angle / ScaleFactor);
            return result;
        }
        /// <summary>
        /// The needle is never reported as hidden.
        /// </summary>
        public override bool IsNeedleHidden(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            bool value = false;
            value = false;
            result = value;
            return result;
        }
    }
}
