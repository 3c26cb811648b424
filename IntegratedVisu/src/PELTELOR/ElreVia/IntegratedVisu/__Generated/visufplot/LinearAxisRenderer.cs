/*
 * Draws the ticks of one axis. DrawAxisLine, DrawGridLine and DrawTickLabel each ask the
 * IPlotAxisScale for a count and pass it, with a tick kind and an index, to DrawTicks, which does
 * all the drawing. For each tick DrawTicks gets a long value from ComputeOffset and subtracts the
 * axis minimum. It builds the point from the axis position, scale and that difference, and draws a
 * short line toward tickDirection, adding grid lines when the axis config is logarithmic.
 * DrawContext, Axis and Diagrams are inherited fields read on every tick, so they must be set
 * before any draw call; in this class only __MOVE assigns them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    
    /// <summary>
    /// Linear axis renderer; all tick drawing goes through DrawTicks with a tick kind: 0 for
    /// divisions, 1 for labels, 2 for the pixel grid.
    /// </summary>
    public class LinearAxisRenderer : PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisRenderer, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotGraphicsExtended, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotGraphics {
        
        /// <summary>
        /// Public and so writable from outside; within this class only __init and __MOVE write it,
        /// and only DrawGridLine and DrawAxisLine read it.
        /// </summary>
        public int TickStep;
        
        public LinearAxisRenderer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // The base constructor runs before this line, and InitializeState then runs __init,
            // which resets the base fields and sets TickStep.
            this.InitializeState(false, false, GlobalContext);
        }
        
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Base fields are reset first, so TickStep is the last value set.
            base.__init(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // -1 is passed as tickIndex by DrawGridLine and DrawAxisLine; its meaning lies with
            // IPlotAxisScale.ComputeOffset.
            this.TickStep = ((int)(-1));
        }
        
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // The constructor leaves TickStep at -1, and __MOVE then overwrites it with the
            // source's value.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LinearAxisRenderer __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LinearAxisRenderer(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }
        
        /// <summary>
        /// Copies every base field as well as TickStep; a base field added later must be added here
        /// too.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // obj must be a LinearAxisRenderer, or the cast throws InvalidCastException.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LinearAxisRenderer __typedSource = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LinearAxisRenderer)(obj));
            this.TickIndex = ((short)(__typedSource.TickIndex));
            this.RangeEnd = ((float)(__typedSource.RangeEnd));
            this.RangeStart = ((float)(__typedSource.RangeStart));
            // DrawContext, Axis and Diagrams are copied as references, so a copy draws into the
            // same context and axis as its source. The numeric and bool fields are copied as
            // values.
            this.DrawContext = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext)(__typedSource.DrawContext));
            this.Axis = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis2)(__typedSource.Axis));
            this.Diagrams = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerable)(__typedSource.Diagrams));
            this.LabelAlignment = ((short)(__typedSource.LabelAlignment));
            this.ShowGrid = ((bool)(__typedSource.ShowGrid));
            this.ShowStripes = ((bool)(__typedSource.ShowStripes));
            this.OddStripeColor = ((long)(__typedSource.OddStripeColor));
            this.EvenStripeColor = ((long)(__typedSource.EvenStripeColor));
            this.TickStep = ((int)(__typedSource.TickStep));
        }
        
        /// <summary>
        /// Both flags are ignored and the result is always false.
        /// </summary>
        public override bool InitializeState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Leaves every field unchanged; defaults are restored only through InitializeState.
        /// </summary>
        public override void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual void DrawTicks(int tickCount, short tickKind, int tickIndex, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotAxisScale axisScale, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector scale, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector tickDirection, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Working on copies keeps the caller's PlotVector objects apart from anything done to
            // scale or tickDirection below. Each call from the three public draw methods therefore
            // copies each vector twice.
            scale = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(scale.__getDeepCopy(GlobalContext)));
            tickDirection = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(tickDirection.__getDeepCopy(GlobalContext)));
            int i = 0;
            long tickValue = ((long)(0));
            long offset = ((long)(0));
            long minValue = ((long)(0));
            // Both objects are replaced every pass by values returned from VectorAdd and
            // GetConfig, so these first instances are never drawn with.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector tickPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig config = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig(GlobalContext);
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis3 axis3 = null;
            bool hasAxis3 = false;
            // IPlotAxis3 supplies an integer min value, which avoids the float-to-long rounding of
            // GetMinVal.
            hasAxis3 = !((axis3 = (this.Axis as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis3)) == null);
            // Non-short-circuit &, so IsInside is called even when tickCount is 0.
            if (((0 < tickCount) 
                        & axisScale.IsInside(scale, GlobalContext))) {
                // loop to draw tick marks and grid
                i = 0;
                // Runs i from 0 to tickCount - 1; example: tickCount 4 gives i = 0, 1, 2, 3, and a
                // count of 0 or below draws nothing.
                for (; (i <= (tickCount - 1)); i = (i + 1)) {
                    // calc next POSITION
                    tickValue = axisScale.ComputeOffset(tickKind, tickIndex, i, GlobalContext);
                    if (hasAxis3) {
                        // The minimum is read again on every pass rather than once per call.
                        minValue = axis3.GetMinVal2(GlobalContext);
                    }
                    else {
                        minValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_LINT(((float)(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)(this.Axis)).GetMinVal(GlobalContext))));
                    }
                    // Offset is worked out in long integers and converted to float only when it is
                    // scaled.
                    offset = ((tickValue - minValue));
                    // Example: tickValue 150 and minValue 100 give offset 50, passed as 50f. An
                    // offset above 2^24 such as 16777217 becomes 16777216f, so very large offsets
                    // lose precision in this conversion.
                    tickPoint = __GLOBALCONTEXT.Visufplot.VectorAdd(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)(this.Axis)).GetPos(GlobalContext))), __GLOBALCONTEXT.Visufplot.VectorMultiply(((float)((float)(offset))), scale, GlobalContext), GlobalContext);
                    // GetConfig's result must be a PlotAxisConfig, or this cast throws
                    // InvalidCastException; it is also read again for every tick.
                    config = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig)(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)(this.Axis)).GetConfig(GlobalContext)));
                    // only draw minor grid, if enabled
                    if (config.DefaultLimits.IsLogarithmic) {
                        this.DrawGridLines(this.Axis.GetMinorTickMarkGridPen(GlobalContext), tickPoint, this.Diagrams, GlobalContext);
                    }
                    // The tick runs from tickPoint to tickPoint plus Padding times tickDirection;
                    // Padding is converted to float, so a Padding of 0 gives a zero-length line.
                    this.DrawContext.DrawLine(this.Axis.GetMinorTickMarkPen(GlobalContext), tickPoint, __GLOBALCONTEXT.Visufplot.VectorAdd(tickPoint, __GLOBALCONTEXT.Visufplot.VectorMultiply(((float)(config.DefaultLimits.Padding)), tickDirection, GlobalContext), GlobalContext), GlobalContext);
                }
            }
        }
        
        public virtual void DrawGridLine(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotAxisScale axisScale, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector scale, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector tickDirection, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            scale = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(scale.__getDeepCopy(GlobalContext)));
            tickDirection = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(tickDirection.__getDeepCopy(GlobalContext)));
            int count = 0;
            // The pixel count becomes the tick count; example: 200 pixels makes DrawTicks compute
            // 200 offsets with kind 2.
            count = axisScale.GetPixelCount(GlobalContext);
            this.DrawTicks(count, ((short)(2)), this.TickStep, axisScale, scale, tickDirection, GlobalContext);
        }
        
        /// <summary>
        /// Every argument is ignored and nothing is drawn.
        /// </summary>
        public virtual void DrawMarker(short markerType, long start, long end, bool visible, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual void DrawAxisLine(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotAxisScale axisScale, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector scale, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector tickDirection, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            scale = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(scale.__getDeepCopy(GlobalContext)));
            tickDirection = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(tickDirection.__getDeepCopy(GlobalContext)));
            int count = 0;
            count = axisScale.GetDivisionCount(GlobalContext);
            // Called with TickStep as the index, which is -1 unless something outside this class
            // changed it.
            this.DrawTicks(count, ((short)(0)), this.TickStep, axisScale, scale, tickDirection, GlobalContext);
        }
        
        public virtual void DrawTickLabel(int index, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotAxisScale axisScale, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector scale, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector tickDirection, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            scale = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(scale.__getDeepCopy(GlobalContext)));
            tickDirection = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(tickDirection.__getDeepCopy(GlobalContext)));
            int count = 0;
            // The position returned for index is used as the tick count, and index itself, not
            // TickStep, is passed on; example: DrawTickLabel(3, ...) calls DrawTicks(count, 1, 3,
            // ...).
            count = axisScale.GetTickPosition(index, GlobalContext);
            this.DrawTicks(count, ((short)(1)), index, axisScale, scale, tickDirection, GlobalContext);
        }
    }
}
