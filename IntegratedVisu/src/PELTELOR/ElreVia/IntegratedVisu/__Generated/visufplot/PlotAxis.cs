/*
 * Models one plot axis. It holds a value range from MinValue to qce, a pixel start point and a
 * length, pens, a label brush and font, and lists of trace variables and plots, and it converts
 * between axis values and screen points along a direction chosen by the config's AxisKind.
 * Initialize or Initialize2 copies the config and, through SetConfig, loads the pens and font from
 * it; until Length and the range are set, DrawTicks draws nothing. DrawAxis draws the axis line,
 * split into coloured pieces per visible trace variable, and adds an arrowhead.
 * DrawTickMarksAndGrid and MeasureAxisLabels both fill a shared visitor in
 * context.Visufplot.ChartComponents and run DrawTicks through it, so the same tick layout drives
 * drawing and label measuring.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
   /// <summary>
   /// Every interface-typed pen, brush and font field is an alias of a concrete field of this
   /// class, so changing a pen through a getter's result changes what this axis draws with.
   /// </summary>
   public class PlotAxis : IPlotAxis2, IPlotAxis, IAdditionalYAxis, IPlotAxisHasPlotData, IPlotAxisHasBackground
   {
      /// <summary>
      /// The axis config. AxisKind 0 gives a horizontal axis and any other value a vertical one.
      /// The config is only ever replaced by deep copies, so callers never share it.
      /// </summary>
      public PlotAxisConfig qca;
      /// <summary>
      /// Pixel point where the axis starts, which is where MinValue is drawn.
      /// </summary>
      public PlotVector Position;
      public float Length;
      /// <summary>
      /// Set by Initialize. __MOVE copies the reference, so a copied axis shares the same driver.
      /// </summary>
      public IDisplayDriver plm;
      /// <summary>
      /// MinValue and qce are the value range, written together only by SetRange. Initialize resets
      /// both to 0, so GetRange is 0 until SetRange succeeds.
      /// </summary>
      public float MinValue;
      public float qce;
      /// <summary>
      /// Concrete pen behind qcq, which draws the axis line and the arrowhead.
      /// </summary>
      public PlotPen qcf;
      public PlotPen MajorTickMarkPenImpl;
      public PlotPen MajorTickMarkGridPenImpl;
      public PlotPen MinorTickMarkPenImpl;
      public PlotPen qcj;
      public Plz LabelBrushImpl;
      public FontInfo qcl;
      /// <summary>
      /// These aliases point at the concrete objects above: qcq at qcf, qcr at
      /// MajorTickMarkPenImpl, qcs at MajorTickMarkGridPenImpl, qct at MinorTickMarkPenImpl, qcu at
      /// qcj, LabelBrush at LabelBrushImpl and qcw at qcl.
      /// </summary>
      public IPen qcq;
      public IPen qcr;
      public IPen qcs;
      public IPen qct;
      public IPen qcu;
      public IBrush LabelBrush;
      public IFont qcw;
      /// <summary>
      /// When true, DrawTicks takes the major step and subdivision count straight from the config's
      /// Step and Precision instead of calling ComputeTickSpacing.
      /// </summary>
      public bool UseFixedTickDistance;
      /// <summary>
      /// Scratch state for ComputeTickSpacing. Both are rebuilt on each call and hold only the last
      /// result.
      /// </summary>
      public UdintList AppliedFactors;
      public UdintListEnumerator DivisorEnumerator;
      /// <summary>
      /// Trace variables of this axis. A non-empty list makes qfs colour the axis line per visible
      /// variable, and it changes how DrawDescription draws a buffered title.
      /// </summary>
      public TraceVariableList qdp;
      public PlotList qdq;
      /// <summary>
      /// Defaults to true and is set by SetActiveAxis. It picks line mode 2 or 1 in qdz and feeds
      /// ShowGrid in DrawTickMarksAndGrid.
      /// </summary>
      public bool qdr;
      /// <summary>
      /// Stripe settings used only by vertical axes (AxisKind 1) in DrawTickMarksAndGrid. The
      /// colours are stored masked to 32 bits.
      /// </summary>
      public bool DrawBackground;
      public long qdt;
      public long BackgroundAltColor;
      
      public PlotAxis(IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         // arm only calls __init, so a new axis has fresh default objects and correctly aliased
         // interface fields.
         this.arm(false, false, GlobalContext);
      }
      
      public virtual void __init(IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         this.qca = new PlotAxisConfig(GlobalContext);
         this.Position = new PlotVector(GlobalContext);
         this.Length = 0f;
         this.plm = null;
         this.MinValue = 0f;
         this.qce = 0f;
         this.qcf = new PlotPen(GlobalContext);
         this.MajorTickMarkPenImpl = new PlotPen(GlobalContext);
         this.MajorTickMarkGridPenImpl = new PlotPen(GlobalContext);
         this.MinorTickMarkPenImpl = new PlotPen(GlobalContext);
         this.qcj = new PlotPen(GlobalContext);
         this.LabelBrushImpl = new Plz(GlobalContext);
         this.qcl = new FontInfo(GlobalContext);
         // The aliases must be assigned after the concrete objects are created, or they would
         // point at objects that are no longer the ones this axis holds.
         this.qcq = this.qcf;
         this.qcr = this.MajorTickMarkPenImpl;
         this.qcs = this.MajorTickMarkGridPenImpl;
         this.qct = this.MinorTickMarkPenImpl;
         this.qcu = this.qcj;
         this.LabelBrush = this.LabelBrushImpl;
         this.qcw = this.qcl;
         this.UseFixedTickDistance = false;
         this.AppliedFactors = new UdintList(GlobalContext);
         this.DivisorEnumerator = new UdintListEnumerator(GlobalContext);
         this.qdp = new TraceVariableList(GlobalContext);
         this.qdq = new PlotList(GlobalContext);
         this.qdr = true;
         this.DrawBackground = false;
         this.qdt = 0L;
         this.BackgroundAltColor = 0L;
      }
      
      public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         // The constructor already builds fresh members; __MOVE then overwrites them with deep
         // copies of this axis.
         PlotAxis copy = new PlotAxis(GlobalContext);
         copy.__MOVE(this, GlobalContext);
         return copy;
      }
      
      /// <summary>
      /// Concrete pens, brush, font and collections are deep-copied, and the interface fields below
      /// are set to alias this copy's new objects.
      /// </summary>
      public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
         PlotAxis source = (PlotAxis)obj;
         this.qca = (PlotAxisConfig)source.qca.__getDeepCopy(GlobalContext);
         this.Position = (PlotVector)source.Position.__getDeepCopy(GlobalContext);
         this.Length = (float)source.Length;
         // Only the display driver is shared by reference. Every other reference field gets a deep
         // copy.
         this.plm = source.plm;
         this.MinValue = (float)source.MinValue;
         this.qce = (float)source.qce;
         this.qcf = (PlotPen)source.qcf.__getDeepCopy(GlobalContext);
         this.MajorTickMarkPenImpl = (PlotPen)source.MajorTickMarkPenImpl.__getDeepCopy(GlobalContext);
         this.MajorTickMarkGridPenImpl = (PlotPen)source.MajorTickMarkGridPenImpl.__getDeepCopy(GlobalContext);
         this.MinorTickMarkPenImpl = (PlotPen)source.MinorTickMarkPenImpl.__getDeepCopy(GlobalContext);
         this.qcj = (PlotPen)source.qcj.__getDeepCopy(GlobalContext);
         this.LabelBrushImpl = (Plz)source.LabelBrushImpl.__getDeepCopy(GlobalContext);
         this.qcl = (FontInfo)source.qcl.__getDeepCopy(GlobalContext);
         // The aliases are re-pointed to this object's new copies. Without this they would still
         // refer to the source's pens, and changing one axis would restyle the other.
         this.qcq = this.qcf;
         this.qcr = this.MajorTickMarkPenImpl;
         this.qcs = this.MajorTickMarkGridPenImpl;
         this.qct = this.MinorTickMarkPenImpl;
         this.qcu = this.qcj;
         this.LabelBrush = this.LabelBrushImpl;
         this.qcw = this.qcl;
         this.UseFixedTickDistance = source.UseFixedTickDistance;
         this.AppliedFactors = (UdintList)source.AppliedFactors.__getDeepCopy(GlobalContext);
         this.DivisorEnumerator = (UdintListEnumerator)source.DivisorEnumerator.__getDeepCopy(GlobalContext);
         this.qdp = (TraceVariableList)source.qdp.__getDeepCopy(GlobalContext);
         this.qdq = (PlotList)source.qdq.__getDeepCopy(GlobalContext);
         this.qdr = source.qdr;
         this.DrawBackground = source.DrawBackground;
         this.qdt = source.qdt;
         this.BackgroundAltColor = source.BackgroundAltColor;
      }
      
      public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
         this.__init(GlobalContext);
         // Always reports false; nothing else is retained or checked.
         bool result = false;
         return result;
      }
      
      public virtual IFont GetFont(IGlobalContext GlobalContext) {
         IFont font = null;
         // Returns the alias of qcl, the same FontInfo that SetConfig writes the name, size and
         // flags into.
         font = qcw;
         return font;
      }
      
      public virtual void SetRange(IVisuStructInterval range, IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         // The interval is copied first, so later changes by the caller do not affect this axis.
         range = (PlotInterval)((PlotInterval)range).__getDeepCopy(GlobalContext);
         // If the interval is rejected, the message is logged and the old range stays in place.
         // Otherwise Start and End replace MinValue and qce together, so Start 0 and End 100 give
         // GetRange 100.
         if (((bool)(context.Visufplot.IsInvalidInterval((PlotInterval)range, GlobalContext)))) {
            context.Visuelembase.LogMessage(new __IecString(38, "VisuFbPlotAxis.SetRange: invalid range"), context.Cmplog.EventFlags.FlagC, GlobalContext);
         } else {
            this.MinValue = (float)((PlotInterval)range).Start;
            this.qce = (float)((PlotInterval)range).End;
         }
      }
      
      public virtual float GlobalToAxis(IVisuStructVector point, IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         point = (PlotVector)((PlotVector)point).__getDeepCopy(GlobalContext);
         float result = 0f;
         PlotVector direction = new PlotVector(GlobalContext);
         float distance = 0f;
         // qff is a unit vector, so the dot product below is the signed pixel distance of the
         // point from Position along the axis. Any offset across the axis is dropped.
         direction = (PlotVector)qff(GlobalContext);
         distance = (float)context.Visufplot.VectorDot(direction, context.Visufplot.VectorSub((PlotVector)point, Position, GlobalContext), GlobalContext);
         // Pixels are scaled by range per pixel and shifted by MinValue. Example: Position
         // (10,200), a horizontal axis, Length 200 and range 0 to 100; the point (110,50) gives
         // distance 100, and 100 / 200 * 100 + 0 = 50.
         result = (float)((float)((float)GetRange(GlobalContext) / GetLength(GlobalContext)) * distance) + MinValue;
         return result;
      }
      
      public virtual float GetMinVal(IGlobalContext GlobalContext) {
         float result = 0f;
         result = (float)MinValue;
         return result;
      }
      
      public virtual float GetMaxVal(IGlobalContext GlobalContext) {
         float result = 0f;
         result = (float)qce;
         return result;
      }
      
      /// <summary>
      /// Draws a single coloured piece of the axis line. The piece is drawn with a new PlotPen that
      /// carries only the given colour, not with the pen passed in.
      /// </summary>
      public virtual void qdz(IDrawContext drawContext, IPen pen, PlotVector start, PlotVector end, long color, IGlobalContext GlobalContext) {
         start = (PlotVector)start.__getDeepCopy(GlobalContext);
         end = (PlotVector)end.__getDeepCopy(GlobalContext);
         float height = 0f;
         PlotPen segmentPen = new PlotPen(GlobalContext);
         IDrawContext4 drawContext4 = null;
         short lineMode = 0;
         height = (float)System.Math.Abs((float)start.Y - (float)end.Y);
         // Pieces shorter than 1 pixel in Y are skipped. A piece is drawn only when start.Y is
         // greater than end.Y, so purely horizontal pieces are never drawn.
         if (height >= 1f) {
            if (((float)start.Y > (float)end.Y)) {
               ((PlotPen)segmentPen).color = (color & 4294967295L);
               drawContext4 = drawContext as IDrawContext4;
               if (drawContext4 != null) {
                  // Context that supports IDrawContext4 get line mode 2 while the axis is active
                  // (qdr) and 1 otherwise. The plain DrawLine fallback has no mode.
                  lineMode = ((bool)(this.qdr)) ? ((short)2) : ((short)1);
                  drawContext4.DrawLine2((IPen)(segmentPen), (IVisuStructVector)(start), (IVisuStructVector)(end), (short)lineMode, GlobalContext);
               } else {
                  drawContext.DrawLine((IPen)(segmentPen), (IVisuStructVector)(start), (IVisuStructVector)(end), GlobalContext);
               }
            }
         }
      }
      
      /// <summary>
      /// Returns true as soon as one variable is visible. A variable that does not implement
      /// ITraceMgrVariable3 counts as visible. An empty list gives false without creating an
      /// enumerator.
      /// </summary>
      public virtual bool HasVisibleVariables(IGlobalContext GlobalContext) {
         bool result = false;
         ITraceMgrVariableEnumerator enumerator = null;
         ITraceMgrVariable variable = null;
         ITraceMgrVariable3 variable3 = null;
         bool visible = false;
         if (((long)(0) < (long)qdp.GetCount(GlobalContext))) {
            enumerator = (ITraceMgrVariableEnumerator)qdp.GetEnumerator(GlobalContext);
            enumerator.Reset(GlobalContext);
            // The loop stops on the first visible variable, so later variables are not examined.
            while (enumerator.MoveNext(GlobalContext) && !(visible)) {
               variable = enumerator.GetCurrent(GlobalContext);
               variable3 = variable as ITraceMgrVariable3;
               if (variable3 != null) {
                  visible = variable3.IsVisible(GlobalContext);
               } else {
                  visible = true;
               }
            }
            result = visible;
         }
         return result;
      }
      
      public virtual IVisuStructPlotAxisConfig GetConfig(IGlobalContext GlobalContext) {
         IVisuStructPlotAxisConfig config = new PlotAxisConfig(GlobalContext);
         // Returns a deep copy, so a caller that edits the result does not change the axis;
         // SetConfig has to be called to apply edits.
         config = (PlotAxisConfig)qca.__getDeepCopy(GlobalContext);
         return config;
      }
      
      public virtual IPen GetMinorTickMarkPen(IGlobalContext GlobalContext) {
         IPen pen = null;
         // Returns the alias of MinorTickMarkPenImpl, so the caller gets the live pen, not a copy.
         pen = qct;
         return pen;
      }
      
      /// <summary>
      /// Fills a triangle at the end point: the tip is the end point itself, and the two corners
      /// are the arrow vector rotated by +angle and -angle and subtracted from the end point.
      /// </summary>
      public virtual void axf(IDrawContext drawContext, IPen pen, PlotVector start, PlotVector end, float arrowLength, float arrowAngle, IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         // Both points are copied, so the caller's vectors are never changed.
         start = (PlotVector)start.__getDeepCopy(GlobalContext);
         end = (PlotVector)end.__getDeepCopy(GlobalContext);
         PlotVector direction = new PlotVector(GlobalContext);
         PlotVector arrowVector = new PlotVector(GlobalContext);
         Matrix2x2 rotation = new Matrix2x2(GlobalContext);
         Matrix2x2 counterRotation = new Matrix2x2(GlobalContext);
         PlotVector[] points;
         int[] dimensions = {3};
         points = __Generated.__Predefined.__ArrayCopy.__CREATE_44(dimensions, GlobalContext);
         points[0] = new PlotVector(GlobalContext);
         points[1] = new PlotVector(GlobalContext);
         points[2] = new PlotVector(GlobalContext);
         direction = (PlotVector)context.Visufplot.VectorSub(end, start, GlobalContext);
         // The arrow vector is the unit direction times arrowLength, divided by the axis length.
         // Example: direction (200,0) and arrowLength 10 give (10,0) / 200 = (0.05,0). The
         // arrowhead size therefore shrinks as the axis gets longer.
         arrowVector = (PlotVector)context.Visufplot.VectorDivide(context.Visufplot.VectorScale(context.Visufplot.VectorNormalize(direction, GlobalContext), (float)arrowLength, GlobalContext), (float)context.Visufplot.VectorLength(direction, GlobalContext), GlobalContext);
         rotation = (Matrix2x2)context.Visufplot.RotationMatrix((float)arrowAngle, GlobalContext);
         // Rotating by +angle and by -angle gives the two corners on either side of the axis.
         // Subtracting them from the end point puts both corners behind the tip.
         counterRotation = (Matrix2x2)context.Visufplot.RotationMatrix((float)(0.0f - arrowAngle), GlobalContext);
         points[0] = (PlotVector)((PlotVector)end).__getDeepCopy(GlobalContext);
         points[1] = (PlotVector)context.Visufplot.VectorSub(end, rotation.Apply(arrowVector, GlobalContext), GlobalContext);
         points[2] = (PlotVector)context.Visufplot.VectorSub(end, counterRotation.Apply(arrowVector, GlobalContext), GlobalContext);
         // The triangle is filled with the pen's brush, not stroked with the pen.
         drawContext.FillPolygon(pen.GetBrush(GlobalContext), (IVisuStructVector[])points, 3, GlobalContext);
      }
      
      /// <summary>
      /// Lays out the major and minor ticks for the current range and passes them to the visitor.
      /// Scale, Ticks and any other IPlotGraphics can be used, so what actually gets drawn or
      /// measured depends on the visitor passed in.
      /// </summary>
      public virtual void DrawTicks(IPlotGraphics visitor, IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         float range = 0f;
         AxisLimits majorTicks = null;
         AxisLimits minorTicks = null;
         PlotVector scale = new PlotVector(GlobalContext);
         long subdivisions = 0L;
         float majorDistance = 0f;
         float firstTick = 0f;
         int tickCount = 0;
         PlotVector tickDirection = new PlotVector(GlobalContext);
         float minorDistance = 0f;
         int minorCount = 0;
         float tickValue = 0f;
         int index = 0;
         PlotVector tickPos = new PlotVector(GlobalContext);
         char[] label;
         bool labelFlag = false;
         int trailingCount = 0;
         float temp = 0f;
         Qfc tickCollector = null;
         range = (float)GetRange(GlobalContext);
         // Go by the code here: the variable named majorTicks holds config.Limits and the one
         // named minorTicks holds config.DefaultLimits. Minor ticks are drawn only when
         // DefaultLimits is not the null object.
         majorTicks = (AxisLimits)((PlotAxisConfig)qca).Limits;
         minorTicks = (AxisLimits)((PlotAxisConfig)qca).DefaultLimits;
         // Nothing at all is passed to the visitor, not even BeginDraw, when the length is 0, the
         // range is 0 or negative, Spacing is 0 or negative, or Limits is the null object.
         if (((float)0.0f == (float)GetLength(GlobalContext) || ((float)range <= (float)0.0f || (((PlotAxisConfig)qca).Spacing <= 0f || !((bool)((object)majorTicks != context.Visuelembase.Constants2.NullObject)))))) {
         } else {
            // Pixels per value unit along the axis. Example: a horizontal axis of Length 200 with
            // range 0 to 100 gives scale (2,0).
            scale = (PlotVector)context.Visufplot.VectorDivide((PlotVector)GetDelta(GlobalContext), (float)range, GlobalContext);
            // Precision is the subdivision count in fixed-distance mode. A Precision of 0 makes
            // minorDistance below a division by zero.
            subdivisions = (__ConversionFunctions.DINT_TO_UDINT(((PlotAxisConfig)qca).Precision) & 4294967295L);
            majorDistance = (float)((PlotAxisConfig)qca).Step;
            if (!((bool)(UseFixedTickDistance))) {
               LongWrapper subdivisionsOut = new LongWrapper(0L);
               // ComputeTickSpacing returns the major step and, through the wrapper, a subdivision
               // count of at least 2.
               float distance = ComputeTickSpacing((float)range, (float)GetLength(GlobalContext), (PlotAxisConfig)qca, subdivisionsOut, GlobalContext);
               subdivisions = (long)(subdivisionsOut.value);
               majorDistance = (float)distance;
            }
            // The first major tick is the smallest multiple of the step that is at or above
            // MinValue. Example: MinValue -7 and step 5 give -1.4, which rounds up to -1, so the
            // first tick is at -5.
            temp = (float)((float)MinValue / (float)majorDistance);
            temp = (float)System.Math.Ceiling((double)temp);
            firstTick = (float)((float)temp * (float)majorDistance);
            // Counts the further steps that fit before qce. Example: qce 23 gives (23 + 5) / 5 =
            // 5.6, floored to 5, so there are 6 ticks (-5, 0, 5, 10, 15, 20). The Max with 0 keeps
            // at least one tick even when firstTick lies beyond qce.
            temp = (float)(((float)qce - (float)firstTick) / (float)majorDistance);
            temp = (float)System.Math.Floor((double)temp);
            tickCount = (int)(1 + System.Math.Max((short)0, __ConversionFunctions.REAL_TO_INT((float)temp)));
            // Tick marks run across the axis: downward in Y for a horizontal axis and toward
            // smaller X for a vertical one.
            if (((int)(((PlotAxisConfig)qca).AxisKind) == (int)0)) {
               tickDirection.X = 0f;
               tickDirection.Y = 1f;
            } else {
               tickDirection.X = -1f;
               tickDirection.Y = 0f;
            }
            // Example: step 5 with 5 subdivisions gives a minor distance of 1.
            minorDistance = (float)((float)((float)majorDistance) / (float)((float)subdivisions));
            // A visitor that is also a Qfc first gets a separate BeginDraw/EndDraw pass that hands
            // it every major tick position through qfd, before the main pass below.
            tickCollector = visitor as Qfc;
            if (tickCollector != null) {
               visitor.BeginDraw(GlobalContext);
               tickValue = (float)firstTick;
               for (index = 0; (int)(index) <= (int)(tickCount - 1); index += 1) {
                  tickValue = (float)((float)firstTick + (float)((float)((int)(index)) * (float)majorDistance));
                  // Same mapping as AxisToGlobal: Position plus the value's offset from MinValue
                  // times scale.
                  tickPos = (PlotVector)context.Visufplot.VectorAdd(Position, context.Visufplot.VectorMultiply((float)((float)((float)tickValue) - (float)MinValue), scale, GlobalContext), GlobalContext);
                  tickCollector.qfd(tickPos, GlobalContext);
               }
               visitor.EndDraw(GlobalContext);
            }
            visitor.BeginDraw(GlobalContext);
            // Leading minor ticks run backward from the first major tick, using a negative
            // distance, down to MinValue. Example: firstTick -5, MinValue -7 and minor distance 1
            // give floor(2) = 2 ticks, at -6 and -7.
            if (!(!((bool)((object)minorTicks != context.Visuelembase.Constants2.NullObject)))) {
               temp = (float)((((float)firstTick - (float)MinValue) / (float)minorDistance));
               temp = (float)System.Math.Floor((double)temp);
               minorCount = (int)(__ConversionFunctions.REAL_TO_DINT((float)temp));
               visitor.DrawLine((float)firstTick, (float)(0.0f - (float)minorDistance), (int)minorCount, scale, tickDirection, GlobalContext);
            }
            tickValue = (float)firstTick;
            for (index = 0; (int)(index) <= (int)(tickCount - 1); index += 1) {
               tickValue = (float)((float)firstTick + (float)((float)((int)(index)) * (float)majorDistance));
               tickPos = (PlotVector)context.Visufplot.VectorAdd(Position, context.Visufplot.VectorMultiply((float)((float)((float)tickValue) - (float)MinValue), scale, GlobalContext), GlobalContext);
               // When Limits.IsLogarithmic is set, the visitor's DrawFrame is also called at each
               // major tick position.
               if (((bool)(majorTicks.IsLogarithmic))) {
                  visitor.DrawFrame(tickPos, GlobalContext);
               }
               // The major tick mark spans from the tick position along tickDirection for
               // Limits.Padding pixels.
               visitor.FillRectangle(tickPos, context.Visufplot.VectorAdd(tickPos, context.Visufplot.VectorMultiply((float)majorTicks.Padding, tickDirection, GlobalContext), GlobalContext), GlobalContext);
               // Each gap between two major ticks gets subdivisions - 1 minor ticks. No gap
               // follows the last major tick, so it gets none here.
               if (!(!((bool)((object)minorTicks != context.Visuelembase.Constants2.NullObject))) && (int)(index + 1) != (int)(tickCount)) {
                  visitor.DrawLine((float)tickValue, (float)minorDistance, (int)(__ConversionFunctions.UDINT_TO_INT(subdivisions - 1L)), scale, tickDirection, GlobalContext);
               }
               // Labels are produced only when the config's IsVisible is set. The formatter gets
               // the step as well as the value, and the flag it returns is passed to DrawText
               // unchanged.
               if (((bool)(((PlotAxisConfig)qca).IsVisible))) {
                  BoolWrapper flagOut = new BoolWrapper(false);
                  char[] text = ((PlotAxisConfig)qca).ValueFormatter.TValueToStr((float)tickValue, (float)majorDistance, flagOut, GlobalContext);
                  labelFlag = (bool)(flagOut.value);
                  label = (char[])(text);
                  visitor.DrawText((char[])label, (bool)labelFlag, tickPos, tickDirection, context.Visufplot.VectorNormalize(scale, GlobalContext), GlobalContext);
               }
            }
            // After the loop, tickValue holds the last major tick, because the loop runs at least
            // once. Example: last tick 20, qce 23 and minor distance 1 give 3 trailing ticks, at
            // 21, 22 and 23.
            if (!(!((bool)((object)minorTicks != context.Visuelembase.Constants2.NullObject)))) {
               temp = (float)((((float)qce - (float)tickValue) / (float)minorDistance));
               temp = (float)System.Math.Floor((double)temp);
               trailingCount = (int)(__ConversionFunctions.REAL_TO_DINT((float)temp));
               visitor.DrawLine((float)tickValue, (float)minorDistance, (int)trailingCount, scale, tickDirection, GlobalContext);
            }
            visitor.EndDraw(GlobalContext);
         }
      }
      
      public virtual void SetPos(IVisuStructVector position, IGlobalContext GlobalContext) {
         position = (PlotVector)((PlotVector)position).__getDeepCopy(GlobalContext);
         // The axis keeps its own copy, so the caller's vector can change afterwards without
         // moving the axis.
         Position = (PlotVector)((PlotVector)position).__getDeepCopy(GlobalContext);
      }
      
      public virtual IBrush GetLabelBrush(IGlobalContext GlobalContext) {
         IBrush brush = null;
         brush = LabelBrush;
         return brush;
      }
      
      /// <summary>
      /// Runs the tick pass through the shared label-measuring visitor and returns the size it
      /// collects in qmm. The visitor's inputs are set first because DrawTicks reads them during the
      /// pass.
      /// </summary>
      public virtual short MeasureAxisLabels(IStringApproxMeasurer measurer, short[] labelSizes, float spacing, IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         short result = 0;
         // Every input of the shared Ticks visitor is overwritten before the pass, so nothing from
         // an earlier measurement carries over.
         context.Visufplot.ChartComponents.Ticks.SimpleMeasurer = (IStringApproxMeasurer)(measurer);
         context.Visufplot.ChartComponents.Ticks.Widths = (short[])(labelSizes);
         context.Visufplot.ChartComponents.Ticks.Scale = (float)spacing;
         // The config's Title fields are handed over as they stand: Text as the text, Rotation
         // converted to an integer as FontId, and Color masked to 32 bits as Flags.
         context.Visufplot.ChartComponents.Ticks.Text = (((PlotAxisConfig)qca).Title.Text.GetString());
         context.Visufplot.ChartComponents.Ticks.FontId = (short)(__ConversionFunctions.REAL_TO_INT(((PlotAxisConfig)qca).Title.Rotation));
         context.Visufplot.ChartComponents.Ticks.Flags = (long)(((PlotAxisConfig)qca).Title.Color & 4294967295L);
         DrawTicks(context.Visufplot.ChartComponents.Ticks, GlobalContext);
         // The collected extent is cut down to a short.
         result = (short)(context.Visufplot.ChartComponents.Ticks.TotalExtent);
         return result;
      }
      
      /// <summary>
      /// Returns the unit vector along which values grow. For AxisKind 0 it is (1,0); for any other
      /// kind it is (0,-1), so values grow toward smaller Y.
      /// </summary>
      public virtual PlotVector qff(IGlobalContext GlobalContext) {
         PlotVector direction = new PlotVector(GlobalContext);
         if (((int)(((PlotAxisConfig)qca).AxisKind) == (int)0)) {
            direction.X = 1f;
            direction.Y = 0f;
         } else {
            direction.X = 0f;
            direction.Y = -1f;
         }
         return direction;
      }
      
      public virtual IPen GetMajorTickMarkGridPen(IGlobalContext GlobalContext) {
         IPen pen = null;
         pen = qcs;
         return pen;
      }
      
      public virtual void DrawTickMarksAndGrid(IDrawContext drawContext, IPlotDiagramEnumerable diagrams, IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         // Sets every input the shared Scale visitor reads before DrawTicks runs. The visitor is
         // shared through the context, so the last axis to call this decides its state.
         context.Visufplot.ChartComponents.Scale.DrawContext = (IDrawContext)(drawContext);
         context.Visufplot.ChartComponents.Scale.Axis = (PlotAxis)(this);
         context.Visufplot.ChartComponents.Scale.Diagrams = (IPlotDiagramEnumerable)(diagrams);
         context.Visufplot.ChartComponents.Scale.ShowGrid = (bool)(this.qdr);
         // Stripes are shown only for vertical axes (AxisKind 1). Horizontal axes turn them off
         // explicitly, so a setting left by an earlier axis is not reused.
         if (((int)(((PlotAxisConfig)qca).AxisKind) == (int)1)) {
            context.Visufplot.ChartComponents.Scale.ShowStripes = (bool)(this.DrawBackground);
            context.Visufplot.ChartComponents.Scale.OddStripeColor = (long)(this.qdt & 4294967295L);
            context.Visufplot.ChartComponents.Scale.EvenStripeColor = (long)(this.BackgroundAltColor & 4294967295L);
         } else {
            context.Visufplot.ChartComponents.Scale.ShowStripes = false;
         }
         DrawTicks(context.Visufplot.ChartComponents.Scale, GlobalContext);
      }
      
      public virtual IPen GetMinorTickMarkGridPen(IGlobalContext GlobalContext) {
         IPen pen = null;
         pen = qcu;
         return pen;
      }
      
      public virtual void SetUseTickMarkFixedDistance(bool useFixedDistance, IGlobalContext GlobalContext) {
         // Only affects later DrawTicks calls. Nothing is redrawn here.
         UseFixedTickDistance = (bool)(useFixedDistance);
      }
      
      public virtual IVisuStructVector AxisToGlobal(float value, IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         IVisuStructVector result = new PlotVector(GlobalContext);
         PlotVector delta = new PlotVector(GlobalContext);
         delta = (PlotVector)GetDelta(GlobalContext);
         // Inverse of GlobalToAxis. Example: Position (10,200), delta (200,0) and range 0 to 100
         // put the value 50 at (10,200) + 0.5 * (200,0) = (110,200). Values outside the range map
         // beyond the ends of the axis.
         result = (PlotVector)context.Visufplot.VectorAdd(Position, context.Visufplot.VectorMultiply((float)((float)((float)value - (float)MinValue) / (float)GetRange(GlobalContext)), delta, GlobalContext), GlobalContext);
         return result;
      }
      
      public virtual void AddVariable(ITraceMgrVariable variable, IGlobalContext GlobalContext) {
         this.qdp.AddVariable(variable, GlobalContext);
      }
      
      public virtual float GetRange(IGlobalContext GlobalContext) {
         float result = 0f;
         // Can be 0 or negative before SetRange succeeds. DrawTicks draws nothing in that case.
         result = (float)((float)qce - (float)MinValue);
         return result;
      }
      
      public virtual void SetConfig(IVisuStructPlotAxisConfig config, IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         // The incoming config is copied before it is compared or used, so the caller keeps no
         // link to what the axis stores.
         config = (PlotAxisConfig)((PlotAxisConfig)config).__getDeepCopy(GlobalContext);
         PenConfig penConfig = new PenConfig(GlobalContext);
         // A config can change everything except the axis orientation. When the AxisKind differs
         // from the current one, a message is logged and neither the config nor the pens change.
         if (((int)(((PlotAxisConfig)qca).AxisKind) == (int)((PlotAxisConfig)config).AxisKind)) {
            qca = (PlotAxisConfig)((PlotAxisConfig)config).__getDeepCopy(GlobalContext);
            // The axis line pen gets the config colour with Width 0. The other pens take the tick
            // and grid pen configs directly.
            LabelBrush.SetColor(((PlotAxisConfig)qca).Offset, GlobalContext);
            ((PenConfig)penConfig).Color = (((PlotAxisConfig)qca).Offset & 4294967295L);
            ((PenConfig)penConfig).Width = 0;
            qcq.ApplyConfig((IVisuStructPenConfig)(penConfig), GlobalContext);
            qcr.ApplyConfig((IVisuStructPenConfig)(((PlotAxisConfig)qca).Limits.Minimum), GlobalContext);
            qcs.ApplyConfig((IVisuStructPenConfig)(((PlotAxisConfig)qca).Limits.Maximum), GlobalContext);
            qct.ApplyConfig((IVisuStructPenConfig)(((PlotAxisConfig)qca).DefaultLimits.Minimum), GlobalContext);
            qcu.ApplyConfig((IVisuStructPenConfig)(((PlotAxisConfig)qca).DefaultLimits.Maximum), GlobalContext);
            // The font is built from the Title fields as the code maps them: Name from Title.Text,
            // Size from Title.Rotation and Flags from Title.Color masked to 32 bits.
            qcl.Name.__MOVE(((PlotAxisConfig)qca).Title.Text);
            qcl.Size = (float)((PlotAxisConfig)qca).Title.Rotation;
            qcl.Flags = (long)(((PlotAxisConfig)qca).Title.Color & 4294967295L);
         } else {
            context.Visuelembase.LogMessage(new __IecString(44, "VisuFbPlotAxis.SetConfig: Type must be equal"), context.Cmplog.EventFlags.FlagC, GlobalContext);
         }
      }
      
      public virtual IPlotEnumerator GetPlotEnumerator(IGlobalContext GlobalContext) {
         IPlotEnumerator enumerator = null;
         // Returns the plot list itself, not a copy, so enumerating through it uses and moves the
         // list's own state.
         enumerator = qdq;
         return enumerator;
      }
      
      public virtual void SetLength(float length, IGlobalContext GlobalContext) {
         // Any value is accepted. A length of 0 makes DrawTicks skip all drawing.
         Length = (float)length;
      }
      
      public virtual void AddPlot(IPlot plot, IGlobalContext GlobalContext) {
         qdq.AddPlot(plot, GlobalContext);
      }
      
      public virtual IVisuStructVector GetDelta(IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         IVisuStructVector result = new PlotVector(GlobalContext);
         PlotVector direction = new PlotVector(GlobalContext);
         direction = (PlotVector)qff(GlobalContext);
         // The pixel vector from the start to the end of the axis. Example: a vertical axis with
         // Length 200 gives (0,-200).
         result = (PlotVector)context.Visufplot.VectorMultiply((float)Length, direction, GlobalContext);
         return result;
      }
      
      public virtual IVisuStructVector GetPos(IGlobalContext GlobalContext) {
         IVisuStructVector position = new PlotVector(GlobalContext);
         // Returns a copy, so changing the result does not move the axis.
         position = (PlotVector)Position.__getDeepCopy(GlobalContext);
         return position;
      }
      
      public virtual void Initialize(PlotAxisConfig config, PlotVector position, float length, IDisplayDriver displayDriver, IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         // Both arguments are copied before use, so later changes by the caller have no effect
         // here.
         config = (PlotAxisConfig)config.__getDeepCopy(GlobalContext);
         position = (PlotVector)position.__getDeepCopy(GlobalContext);
         PenConfig penConfig = new PenConfig(GlobalContext);
         this.qca = (PlotAxisConfig)config.__getDeepCopy(GlobalContext);
         this.Position = (PlotVector)position.__getDeepCopy(GlobalContext);
         this.Length = (float)length;
         this.plm = (IDisplayDriver)(displayDriver);
         // The range starts empty; SetRange has to be called before ticks can be drawn.
         this.MinValue = 0f;
         this.qce = 0f;
         ((PenConfig)penConfig).Color = (context.Visuelembase.Constants2.ColorArgbRed & 4294967295L);
         ((PenConfig)penConfig).Width = 0;
         qcq.ApplyConfig((IVisuStructPenConfig)(penConfig), GlobalContext);
         qcr.ApplyConfig((IVisuStructPenConfig)(penConfig), GlobalContext);
         qcs.ApplyConfig((IVisuStructPenConfig)(penConfig), GlobalContext);
         qct.ApplyConfig((IVisuStructPenConfig)(penConfig), GlobalContext);
         qcu.ApplyConfig((IVisuStructPenConfig)(penConfig), GlobalContext);
         LabelBrush.SetColor(context.Visuelembase.Constants2.ColorArgbRed, GlobalContext);
         UseFixedTickDistance = false;
         // config here is the local copy, so SetConfig copies it once more into qca.
         this.SetConfig((IVisuStructPlotAxisConfig)(config), GlobalContext);
      }
      
      public virtual void SetActiveAxis(bool active, IGlobalContext GlobalContext) {
         // Active axes draw their grid and use line mode 2 for the coloured axis pieces.
         qdr = (bool)(active);
      }
      
      public virtual bool arn(bool inCopyCode, IGlobalContext GlobalContext) {
         bool result = false;
         // Always returns false and does nothing else.
         return result;
      }
      
      public virtual void Initialize2(IVisuStructPlotAxisConfig config, IDisplayDriver displayDriver, IGlobalContext GlobalContext) {
         config = (PlotAxisConfig)((PlotAxisConfig)config).__getDeepCopy(GlobalContext);
         // The new PlotVector is passed as the position and 0 as the length, so DrawTicks skips
         // all drawing until SetPos and SetLength give the axis a place and a size.
         PlotVector position = new PlotVector(GlobalContext);
         this.Initialize((PlotAxisConfig)config, (PlotVector)position, 0f, displayDriver, GlobalContext);
      }
      
      public virtual short GetAxisType(IGlobalContext GlobalContext) {
         short axisType = 0;
         // The AxisKind of the current config, converted to short.
         axisType = (short)qca.AxisKind;
         return axisType;
      }
      
      public virtual IVisuStructVector GetOrigin(IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         IVisuStructVector result = new PlotVector(GlobalContext);
         float span = 0f;
         float ratio = 0f;
         PlotVector delta = new PlotVector(GlobalContext);
         // The ratio Min / (Min - Max) places value 0 along the axis. Example: range -20 to 80
         // gives span -100 and ratio 0.2, so the origin is Position + 0.2 * delta. A span smaller
         // than 1e-7 in size falls back to Position itself.
         span = (float)((float)MinValue - (float)qce);
         if (((float)((float)System.Math.Abs((float)span)) < (float)0.0000001f)) {
            ratio = 0f;
         } else {
            ratio = (float)((float)MinValue / (float)span);
         }
         delta = (PlotVector)GetDelta(GlobalContext);
         result = (PlotVector)context.Visufplot.VectorAdd(Position, context.Visufplot.VectorScale(delta, (float)ratio, GlobalContext), GlobalContext);
         return result;
      }
      
      public virtual void SetDrawBackground(bool drawBackground, long backgroundColor, long alternateColor, IGlobalContext GlobalContext) {
         DrawBackground = (bool)(drawBackground);
         // Both colours are masked to 32 bits before they are stored.
         qdt = (long)(backgroundColor & 4294967295L);
         BackgroundAltColor = (long)(alternateColor & 4294967295L);
      }
      
      public virtual void qfi(IGlobalContext GlobalContext) {
         // Clears the trace variables, which returns qfs to drawing one plain line.
         qdp.Clear(GlobalContext);
      }
      
      public virtual void DrawDescription(IDrawContext drawContext, IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         PlotVector textPos = new PlotVector(GlobalContext);
         PlotVector delta = new PlotVector(GlobalContext);
         PlotVector offset = new PlotVector(GlobalContext);
         bool vertical = false;
         IDrawContext2 drawContext2 = null;
         IDrawContext4 drawContext4 = null;
         bool hasDrawContext2 = false;
         // Nothing is drawn unless the config's IsDirty flag is set.
         if (((bool)(((PlotAxisConfig)qca).IsDirty))) {
            delta = (PlotVector)GetDelta(GlobalContext);
            // A vertical axis puts the title 5 pixels right of its end point. A horizontal axis
            // puts it 50 pixels left of and 15 pixels above its end, since the offset is
            // subtracted.
            if (((int)GetAxisType(GlobalContext) == (int)1)) {
               offset.X = 5f;
               offset.Y = 0f;
               textPos = (PlotVector)context.Visufplot.VectorAdd(context.Visufplot.VectorAdd(Position, delta, GlobalContext), offset, GlobalContext);
            } else {
               offset.X = 50f;
               offset.Y = 15f;
               textPos = (PlotVector)context.Visufplot.VectorSub(context.Visufplot.VectorAdd(Position, delta, GlobalContext), offset, GlobalContext);
            }
            drawContext2 = drawContext as IDrawContext2;
            hasDrawContext2 = (bool)(!((object)(drawContext2) == null));
            // Plain text is used when the config has Text but no TextBuffer, or when the context
            // lacks IDrawContext2. With IDrawContext2 present, a config that has both Text and a
            // TextBuffer, or neither, matches no branch, and no title is drawn.
            if ((!(((PlotAxisConfig)qca).Text.Equals("") == true) && (((PlotAxisConfig)qca).TextBuffer == context.Visuelembase.Constants2.NullObject)) || hasDrawContext2 == false) {
               drawContext.DrawText((((PlotAxisConfig)qca).Text.GetString()), (IVisuStructVector)(textPos), (IFont)(qcw), (IBrush)(LabelBrush), (short)0, (short)0, GlobalContext);
            } else {
               if (((((PlotAxisConfig)qca).Text.Equals("") == true) && (((PlotAxisConfig)qca).TextBuffer != context.Visuelembase.Constants2.NullObject) && ((bool)(hasDrawContext2)))) {
                  vertical = true;
                  // With no trace variables the buffer is drawn in one DrawText2 call. Otherwise
                  // qjo draws it, either rotated or line by line.
                  if ((long)(0) == (long)qdp.GetCount(GlobalContext)) {
                     drawContext2.DrawText2(((PlotAxisConfig)qca).TextBuffer, (bool)(vertical), (IVisuStructVector)(textPos), (IFont)(qcw), (IBrush)(LabelBrush), (short)0, (short)0, GlobalContext);
                  } else {
                     drawContext4 = drawContext as IDrawContext4;
                     this.qjo(drawContext2, drawContext4, vertical, textPos, GlobalContext);
                  }
               }
            }
         }
      }
      
      /// <summary>
      /// Draws the axis line. Without trace variables it draws one line with the given pen. With
      /// trace variables it splits the line into one piece per visible variable, each in that
      /// variable's graph colour.
      /// </summary>
      public virtual void qfs(IDrawContext drawContext, IPen pen, PlotVector start, PlotVector end, IGlobalContext GlobalContext) {
         start = (PlotVector)start.__getDeepCopy(GlobalContext);
         end = (PlotVector)end.__getDeepCopy(GlobalContext);
         ITraceMgrVariableEnumerator enumerator = null;
         ITraceMgrVariable variable = null;
         ITraceMgrVariable3 variable3 = null;
         bool visible = false;
         long[] colors;
         int count, index;
         float height, segmentLength;
         int maxColors;
         int[] dimensions = {20};
         colors = __Generated.__Predefined.__ArrayCopy.__CREATE_13(dimensions, GlobalContext);
         // count starts at 1, so count - 1 is the number of colours collected. At most 20 are
         // kept, and the loop stops at the first visible variable beyond that.
         count = 1;
         index = 0;
         height = 0f;
         segmentLength = 0f;
         maxColors = 20;
         if ((long)qdp.GetCount(GlobalContext) == (long)0) {
            drawContext.DrawLine((IPen)(pen), (IVisuStructVector)(start), (IVisuStructVector)(end), GlobalContext);
         } else {
            enumerator = (ITraceMgrVariableEnumerator)qdp.GetEnumerator(GlobalContext);
            enumerator.Reset(GlobalContext);
            while (enumerator.MoveNext(GlobalContext)) {
               variable = enumerator.GetCurrent(GlobalContext);
               variable3 = variable as ITraceMgrVariable3;
               if (variable3 != null) {
                  visible = variable3.IsVisible(GlobalContext);
               } else {
                  visible = true;
               }
               if ((bool)(visible)) {
                  if (!((int)count > (int)(maxColors))) {
                     // The graph colour is converted to an unsigned 32-bit value and masked before
                     // it is stored.
                     colors[count - 1] = (__ConversionFunctions.DINT_TO_DWORD(variable.GetGraphColor(GlobalContext)) & 4294967295L);
                     count += 1;
                  } else {
                     break;
                  }
               }
            }
            // Only the vertical extent is split, and every piece is stepped toward smaller Y from
            // start. On a horizontal axis each piece has height 0, so qdz draws none of them.
            height = (float)System.Math.Abs((float)start.Y - (float)end.Y);
            // When variables exist but none is visible, count - 1 is 0, the loop below runs zero
            // times and no line is drawn.
            segmentLength = (float)(((float)height / (float)((int)(count - 1))));
            for (index = 1; (int)(index) <= (int)(count - 1); index += 1) {
               end.Y = (float)((float)((float)start.Y) - (float)segmentLength);
               qdz(drawContext, (IPen)(pen), (PlotVector)(start), (PlotVector)(end), (long)colors[index - 1], GlobalContext);
               end.Y = (float)((float)((float)end.Y) - (float)segmentLength);
               start.Y = (float)((float)((float)start.Y) - (float)segmentLength);
            }
         }
      }
      
      /// <summary>
      /// Chooses the major tick spacing and subdivision count so the number of major ticks suits
      /// the axis length. The spacing starts at the base distance pzi and is scaled up by the
      /// factors in pzj, then down by the divisors from DivisorEnumerator.
      /// </summary>
      public virtual float ComputeTickSpacing(float range, float length, PlotAxisConfig config, LongWrapper subdivisionsOut, IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         // The config is copied, so nothing this method does can reach the caller's config.
         config = (PlotAxisConfig)((PlotAxisConfig)config).__getDeepCopy(GlobalContext);
         float result = 0f;
         double baseDistance = 0.0;
         double tickCount = 0.0;
         double factor = 0.0;
         double minPixels = 0.0;
         double divisor = 0.0;
         IUDINTEnumerator factorEnumerator = null;
         double maxValue = 0.0;
         long factorValue = 0L;
         double steps = 0.0;
         // The largest float value. The loop conditions below use it to stop factor and divisor
         // from growing past what a float can hold.
         maxValue = 3.4028234663852886e+38;
         baseDistance = ((PlotAxisConfig)config).Spacing;
         steps = range / baseDistance;
         // Every tick count in this method is 1 plus the step count returned by
         // context.Visufplot.soe, so the result depends on what soe does with its input.
         steps = context.Visufplot.soe(steps, GlobalContext);
         tickCount = 1.0 + steps;
         this.AppliedFactors.Clear(GlobalContext);
         factorEnumerator = (IUDINTEnumerator)(((PlotAxisConfig)config).LabelIndices.GetEnumerator(GlobalContext));
         // The first MoveNext positions the enumerator on the first multiplier of
         // config.LabelIndices before the loop reads it.
         factorEnumerator.MoveNext(GlobalContext);
         factor = 1.0f;
         // Each major tick needs 150 pixels on a horizontal axis and 50 on a vertical one.
         if (((int)((PlotAxisConfig)config).AxisKind == (int)0)) {
            minPixels = 150.0f;
         } else {
            minPixels = 50.0f;
         }
         // The target is length / minPixels, clamped to between 3 and 11. Example: a horizontal
         // axis of 600 pixels allows 4 ticks; a vertical axis of 600 pixels gives 12, which is
         // capped at 11. The spacing grows while the tick count is above this target and the next
         // multiplier still fits in a float.
         while (tickCount > System.Math.Min(11.0, System.Math.Max(3.0, length / minPixels)) && factor <= maxValue / (factorEnumerator.GetCurrent(GlobalContext) * baseDistance)) {
            factorValue = (long)(factorEnumerator.GetCurrent(GlobalContext) & 4294967295L);
            LongWrapper wrapper = new LongWrapper();
            wrapper.value = factorValue;
            // Every factor applied is recorded in AppliedFactors, and DivisorEnumerator later derives divisors and the
            // subdivision count from that record and pzk.
            this.AppliedFactors.AddValue(wrapper, GlobalContext);
            factorValue = (long)wrapper.value;
            factor *= factorEnumerator.GetCurrent(GlobalContext);
            steps = range / (baseDistance * factor);
            steps = context.Visufplot.soe(steps, GlobalContext);
            tickCount = 1.0 + steps;
            factorEnumerator.MoveNext(GlobalContext);
         }
         // The divisors come from the recorded factors together with config.TickIndices, and the
         // enumerator is moved onto its first entry before it is read.
         this.DivisorEnumerator.Initialize(AppliedFactors, ((PlotAxisConfig)config).TickIndices, GlobalContext);
         this.DivisorEnumerator.MoveNext(GlobalContext);
         divisor = 1.0;
         // Divisors apply only when fewer than 3 ticks remain, making the spacing finer again.
         while (tickCount < 3.0f && divisor <= (maxValue / ((double)DivisorEnumerator.GetCurrent(GlobalContext)))) {
            divisor *= DivisorEnumerator.GetCurrent(GlobalContext);
            steps = range / (baseDistance * (factor / divisor));
            steps = context.Visufplot.soe(steps, GlobalContext);
            tickCount = 1.0 + steps;
            DivisorEnumerator.MoveNext(GlobalContext);
         }
         // The subdivision count is taken from DivisorEnumerator's current entry but is never below 2.
         subdivisionsOut.value = (System.Math.Max(2L, DivisorEnumerator.GetCurrent(GlobalContext)) & 4294967295L);
         // The step is the base spacing times the accumulated factor over the accumulated divisor.
         // Example: base 1, factor 10 and divisor 2 give a step of 5.
         result = (float)(factor / divisor * baseDistance);
         return result;
      }
      
      public virtual void alb(IGlobalContext GlobalContext) {
      }
      
      public virtual float GetLength(IGlobalContext GlobalContext) {
         float result = 0f;
         // The raw length as last set by SetLength or Initialize.
         result = (float)Length;
         return result;
      }
      
      public virtual void DrawAxis(IDrawContext drawContext, IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         PlotVector start = new PlotVector(GlobalContext);
         PlotVector delta = new PlotVector(GlobalContext);
         PlotVector end = new PlotVector(GlobalContext);
         start = (PlotVector)GetPos(GlobalContext);
         delta = (PlotVector)GetDelta(GlobalContext);
         end = (PlotVector)context.Visufplot.VectorAdd(start, delta, GlobalContext);
         // The line and the arrowhead share the axis-line pen qcq. qfs may split the line into
         // coloured pieces or draw nothing, but the arrowhead is filled either way.
         qfs(drawContext, (IPen)(qcq), (PlotVector)(start), (PlotVector)(end), GlobalContext);
         // The arrowhead tip sits at the axis end. Its length is 10 and its angle is
         // context.Visufplot.Poe.dyt divided by 7.
         axf(drawContext, (IPen)(qcq), (PlotVector)(start), (PlotVector)(end), 10f, (float)(((float)((float)context.Visufplot.Poe.dyt) / 7.0f)), GlobalContext);
      }
      
      public virtual IPen GetMajorTickMarkPen(IGlobalContext GlobalContext) {
         IPen pen = null;
         // Returns the alias of MajorTickMarkPenImpl, so the caller gets the live pen, not a copy.
         pen = qcr;
         return pen;
      }
      
      public virtual void qjo(IDrawContext2 drawContext2, IDrawContext4 drawContext4, bool vertical, PlotVector position, IGlobalContext GlobalContext) {
         __GlobalContext context = (__GlobalContext)GlobalContext;
         // position is a private copy, so moving it down line by line does not affect the caller.
         position = (PlotVector)position.__getDeepCopy(GlobalContext);
         __Generated.stringutils.CharBufferString text = new __Generated.stringutils.CharBufferString(0, 16L, GlobalContext);
         long stringType = 0L;
         int bufferSize = 0;
         short lineCount = 0;
         short line = 0;
         __Generated.stringutils.CharBufferString lineText = new __Generated.stringutils.CharBufferString(0, 16L, GlobalContext);
         char[] buffer;
         int[] dimensions = {4};
         buffer = __Generated.__Predefined.__ArrayCopy.__CREATE_29(dimensions, GlobalContext);
         // When the context can rotate text, the whole TextBuffer is drawn in one DrawText4 call.
         // Otherwise the buffer is wrapped and drawn line by line.
         if ((object)(drawContext4) != context.Visuelembase.Constants2.NullObject && drawContext4.IsTextRotationSupported(GlobalContext)) {
            drawContext4.DrawText4(((PlotAxisConfig)qca).TextBuffer, (bool)(vertical), (IVisuStructVector)(position), (IFont)(qcw), (IBrush)(LabelBrush), (short)0, (short)0, (short)1, true, GlobalContext);
         } else {
            // The vertical case uses string type 17 and a byte size of 2 * (esg + 1). The
            // horizontal case uses type 16 and eba + 1. The size has to match the type given to
            // SetBuffer.
            if (vertical) {
               stringType = 17L;
               bufferSize = (int)(2 * (context.Stringutils.esg(((PlotAxisConfig)qca).TextBuffer, GlobalContext) + 1));
            } else {
               stringType = 16L;
               bufferSize = (int)(context.Stringutils.eba(((PlotAxisConfig)qca).TextBuffer, GlobalContext) + 1);
            }
            text.SetBuffer(((PlotAxisConfig)qca).TextBuffer, (int)(__ConversionFunctions.DINT_TO_UINT(bufferSize)), (long)stringType, GlobalContext);
            // The length reported by the wrapped buffer is used as the number of lines to draw.
            // Zero or less draws nothing.
            lineCount = (short)(__ConversionFunctions.DINT_TO_INT(text.GetLength(GlobalContext)));
            if (((int)(0) < (int)(lineCount))) {
               lineText.SetBuffer((char[])buffer, 4, (long)stringType, GlobalContext);
               for (line = 1; (int)(line) <= (int)(lineCount); line += 1) {
                  // Each pass copies with start 1 and the loop index into a 4-character work
                  // buffer and draws that at the current position.
                  text.CopyRangeTo(1, (short)(line), (__Generated.stringutils.CharBufferString)(lineText), GlobalContext);
                  drawContext2.DrawText2(lineText.chars, (bool)(vertical), (IVisuStructVector)(position), (IFont)(qcw), (IBrush)(LabelBrush), (short)0, (short)0, GlobalContext);
                  // Each following line moves down by Title.Rotation pixels, the same value
                  // SetConfig uses as the font size.
                  position.Y = (float)((float)((float)position.Y) + (float)((float)((PlotAxisConfig)qca).Title.Rotation));
               }
            }
         }
      }
      
      public virtual void RemoveAllPlots(IGlobalContext GlobalContext) {
         // Only empties the plot list. Trace variables stay; qfi clears those.
         this.qdq.Clear(GlobalContext);
      }
   }
}
