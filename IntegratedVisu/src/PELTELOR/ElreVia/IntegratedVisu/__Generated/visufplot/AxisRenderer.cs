/*
 * Draws the decorations of one plot axis: minor tick marks, grid lines across every diagram in
 * Diagrams, tick labels, and alternating colored stripes between ticks. Axis, DrawContext and
 * Diagrams must be assigned before any drawing method runs, because __init leaves them null and
 * the methods call into them directly. Stripes need a fixed call order. BeginDraw resets TickIndex
 * and takes RangeStart and RangeEnd from the diagram bounds. Each SetBounds call fills from
 * RangeEnd to the new tick and advances RangeEnd. EndDraw fills the last stripe back to
 * RangeStart.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    
    public class AxisRenderer : PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotGraphics, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IPlotResizable {
        
        /// <summary>
        /// Counts the stripes filled since BeginDraw; its parity picks EvenStripeColor for 0, 2,
        /// ... and OddStripeColor otherwise.
        /// </summary>
        public short TickIndex;
        
        /// <summary>
        /// Y edge where the next stripe begins: BeginDraw sets it to the diagram's min corner Y
        /// plus its height, and each striping SetBounds call moves it to that tick's Y.
        /// </summary>
        public float RangeEnd;
        
        /// <summary>
        /// Min corner Y of the diagram; EndDraw uses it as the far edge of the final stripe.
        /// </summary>
        public float RangeStart;
        
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext DrawContext;
        
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis2 Axis;
        
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerable Diagrams;
        
        /// <summary>
        /// Passed only to IDrawContext3.DrawText3; __init sets it to 1.
        /// </summary>
        public short LabelAlignment;
        
        public bool ShowGrid;
        
        public bool ShowStripes;
        
        /// <summary>
        /// Only the low 32 bits of both stripe colors are used, since SetBounds and EndDraw mask
        /// them with 4294967295 before filling.
        /// </summary>
        public long OddStripeColor;
        
        public long EvenStripeColor;
        
        /// <summary>
        /// Construction runs InitializeState, which calls the virtual __init, so a new renderer
        /// starts with grid and stripes off and no axis, context or diagrams.
        /// </summary>
        public AxisRenderer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.InitializeState(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.TickIndex = ((short)(0));
            this.RangeEnd = ((float)(0));
            this.RangeStart = ((float)(0));
            this.DrawContext = null;
            this.Axis = null;
            this.Diagrams = null;
            this.LabelAlignment = ((short)(1));
            this.ShowGrid = (bool)false;
            this.ShowStripes = (bool)false;
            this.OddStripeColor = ((long)(0));
            this.EvenStripeColor = ((long)(0));
        }
        
        /// <summary>
        /// Builds a fresh instance and fills it through __MOVE; the interface fields are copied as
        /// references, so the copy draws with the same context, axis and diagram collection.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisRenderer __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisRenderer(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }
        
        /// <summary>
        /// obj must be an AxisRenderer or the cast throws InvalidCastException; every field,
        /// including TickIndex and the stripe range, is overwritten.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisRenderer __typedSource = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisRenderer)(obj));
            this.TickIndex = ((short)(__typedSource.TickIndex));
            this.RangeEnd = ((float)(__typedSource.RangeEnd));
            this.RangeStart = ((float)(__typedSource.RangeStart));
            this.DrawContext = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext)(__typedSource.DrawContext));
            this.Axis = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis2)(__typedSource.Axis));
            this.Diagrams = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerable)(__typedSource.Diagrams));
            this.LabelAlignment = ((short)(__typedSource.LabelAlignment));
            this.ShowGrid = ((bool)(__typedSource.ShowGrid));
            this.ShowStripes = ((bool)(__typedSource.ShowStripes));
            this.OddStripeColor = ((long)(__typedSource.OddStripeColor));
            this.EvenStripeColor = ((long)(__typedSource.EvenStripeColor));
        }
        
        /// <summary>
        /// Ignores both flags, resets every field through __init and always returns false.
        /// </summary>
        public virtual bool InitializeState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        // Draw helper for minor grid and minor tick marks
        public virtual void DrawLine(float start, float step, int count, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector scale, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector tickDirection, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Draws count minor ticks at start + step, start + 2*step, ... start + count*step, so
            // start itself gets none; each value maps to axis position + (value - axis min) *
            // scale. Example: start 10, step 2, count 3, axis min 0, scale (0, -5), axis at (50,
            // 300) gives ticks at Y 240, 230 and 220.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            scale = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(scale.__getDeepCopy(GlobalContext)));
            tickDirection = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(tickDirection.__getDeepCopy(GlobalContext)));
            int i = 0;
            float position = ((float)(0));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector tickPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            // Nothing is drawn when the on-screen gap between ticks, |step| times the length of
            // scale, is under 6, or when count is not positive. Example: step 0.5 with a scale of
            // length 10 gives a gap of 5, so the method returns without drawing.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig config = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig(GlobalContext);
            // only if axis is long enough
            if ((((((float)(System.Math.Abs(step))) * __GLOBALCONTEXT.Visufplot.VectorLength(scale, GlobalContext)) < ((float)(6))) 
                        || (count <= 0))) {
            }
            else {
                // loop to draw minor tickmarks/ minor grid
                i = 0;
                for (; (i <= (count - 1)); i = (i + 1)) {
                    // calc next POSITION (2. next gridline int)
                    position = ((float)((start + ((i + 1) * step))));
                    // Ticks : Calculate TickMark
                    tickPoint = __GLOBALCONTEXT.Visufplot.VectorAdd(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)(this.Axis)).GetPos(GlobalContext))), __GLOBALCONTEXT.Visufplot.VectorMultiply(((float)((position - ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)(this.Axis)).GetMinVal(GlobalContext)))), scale, GlobalContext), GlobalContext);
                    // The config is fetched on every pass; its DefaultLimits decide both whether a
                    // minor grid line appears and how long the tick is.
                    config = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig)(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)(this.Axis)).GetConfig(GlobalContext)));
                    // In this method, minor grid lines appear only on logarithmic axes with
                    // ShowGrid set; linear axes get the tick mark alone.
                    if ((config.DefaultLimits.IsLogarithmic && this.ShowGrid)) {
                        this.DrawGridLines(this.Axis.GetMinorTickMarkGridPen(GlobalContext), tickPoint, this.Diagrams, GlobalContext);
                    }
                    // Tick length comes from config.DefaultLimits.Padding along tickDirection.
                    this.DrawContext.DrawLine(this.Axis.GetMinorTickMarkPen(GlobalContext), tickPoint, __GLOBALCONTEXT.Visufplot.VectorAdd(tickPoint, __GLOBALCONTEXT.Visufplot.VectorMultiply(((float)(config.DefaultLimits.Padding)), tickDirection, GlobalContext), GlobalContext), GlobalContext);
                }
            }
        }
        
        /// <summary>
        /// Draws a major grid line through position across every diagram, using the axis' major
        /// tick grid pen; with ShowGrid off nothing is drawn.
        /// </summary>
        public virtual void DrawFrame(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            position = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(position.__getDeepCopy(GlobalContext)));
            if (this.ShowGrid) {
                this.DrawGridLines(this.Axis.GetMajorTickMarkGridPen(GlobalContext), position, this.Diagrams, GlobalContext);
            }
        }
        
        /// <summary>
        /// For each diagram, draws one line through position. Axis type 0 gets a vertical line at
        /// position.X from min corner Y to min Y + height - 1. Any other type gets a horizontal
        /// line at position.Y from min X to min X + width - 1. Example: corner (10, 20), size (100,
        /// 50) and position.X 40 on type 0 give a line from (40, 20) to (40, 69).
        /// </summary>
        public virtual void DrawGridLines(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector position, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerable diagrams, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            position = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(position.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerator enumerator = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram diagram = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector corner = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector lineStart = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector lineEnd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            enumerator = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerator)(diagrams.GetEnumerator(GlobalContext)));
            // lineStart and lineEnd serve every diagram, and both their coordinates are rewritten
            // on each pass.
            while (enumerator.MoveNext(GlobalContext)) {
                diagram = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram)(enumerator.GetCurrent(GlobalContext)));
                corner = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(diagram.GetMinCorner(GlobalContext)));
                size = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(diagram.GetSize(GlobalContext)));
                if ((0 == ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)(this.Axis)).GetAxisType(GlobalContext))) {
                    lineStart.X = ((float)(position.X));
                    lineStart.Y = ((float)(corner.Y));
                    lineEnd.X = ((float)(position.X));
                    lineEnd.Y = ((float)(((corner.Y + size.Y) - ((float)(1)))));
                }
                else {
                    lineStart.X = ((float)(corner.X));
                    lineStart.Y = ((float)(position.Y));
                    lineEnd.X = ((float)(((corner.X + size.X) - ((float)(1)))));
                    lineEnd.Y = ((float)(position.Y));
                }
                this.DrawContext.DrawLine(pen, lineStart, lineEnd, GlobalContext);
            }
        }
        
        public virtual void FillRectangle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector from, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector to, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            from = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(from.__getDeepCopy(GlobalContext)));
            to = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(to.__getDeepCopy(GlobalContext)));
            this.DrawContext.DrawLine(this.Axis.GetMajorTickMarkPen(GlobalContext), from, to, GlobalContext);
        }
        
        /// <summary>
        /// Called once per tick position. With stripes and grid on and axis type 1, it fills the
        /// band from RangeEnd to position.Y, then makes position.Y the new edge and counts the
        /// stripe. Example: RangeEnd 300, then ticks at Y 250 and 200: 300 to 250 is filled with
        /// EvenStripeColor and 250 to 200 with OddStripeColor, leaving RangeEnd 200 and TickIndex
        /// 2. Other axis types change no state.
        /// </summary>
        public virtual void SetBounds(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            position = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(position.__getDeepCopy(GlobalContext)));
            long color = ((long)(0));
            if ((this.ShowStripes && this.ShowGrid)) {
                if ((1 == ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)(this.Axis)).GetAxisType(GlobalContext))) {
                    color = ((TickIndex % 2) 
                                == 0 ? (this.EvenStripeColor&4294967295L) : (this.OddStripeColor&4294967295L));
                    this.FillStripe(color, ((float)(this.RangeEnd)), ((float)(position.Y)), this.Diagrams, GlobalContext);
                    // Moving the edge only after the fill makes consecutive stripes meet without
                    // gaps or overlap.
                    this.RangeEnd = ((float)(position.Y));
                    this.TickIndex = ((short)((this.TickIndex + ((short)(1)))));
                }
            }
        }
        
        /// <summary>
        /// Must run before the SetBounds calls of a drawing pass. It restarts the stripe count and
        /// sets RangeStart to the min corner Y and RangeEnd to that plus the height. With several
        /// diagrams each pass overwrites both, so the last one enumerated decides the range; with
        /// none they keep their earlier values.
        /// </summary>
        public virtual void BeginDraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerator enumerator = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram diagram = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector corner = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            this.TickIndex = ((short)(0));
            enumerator = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerator)(this.Diagrams.GetEnumerator(GlobalContext)));
            while (enumerator.MoveNext(GlobalContext)) {
                diagram = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram)(enumerator.GetCurrent(GlobalContext)));
                corner = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(diagram.GetMinCorner(GlobalContext)));
                size = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(diagram.GetSize(GlobalContext)));
                this.RangeStart = ((float)(corner.Y));
                this.RangeEnd = ((float)((this.RangeStart + size.Y)));
            }
        }
        
        public virtual void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Fills the band between Y values from and to in every diagram, inset by 1 from the left
        /// and right edges. Example: a diagram at X 10 with width 100 gets a polygon spanning X 11
        /// to 109. The corners and brush are created once and refilled for each diagram.
        /// </summary>
        public virtual void FillStripe(long color, float from, float to, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerable diagrams, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerator enumerator = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram diagram = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector corner = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector[] corners;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotBrush brush;
            int[] dimensions = new int[1];
            dimensions[0] = 4;
            corners = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_44(dimensions, GlobalContext);
            corners[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            corners[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            corners[2] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            corners[3] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            brush = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotBrush(GlobalContext);
            // calculate offset from bottom left corner of diagram, with a width of 1 inside the diagram in which color is drawn
            enumerator = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerator)(diagrams.GetEnumerator(GlobalContext)));
            while (enumerator.MoveNext(GlobalContext)) {
                diagram = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram)(enumerator.GetCurrent(GlobalContext)));
                corner = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(diagram.GetMinCorner(GlobalContext)));
                size = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(diagram.GetSize(GlobalContext)));
                corners[0].X = ((float)((corner.X + ((float)(1)))));
                corners[0].Y = ((float)(from));
                corners[1].X = ((float)(((corner.X + size.X) - ((float)(1)))));
                corners[1].Y = ((float)(from));
                corners[2].X = ((float)(((corner.X + size.X) - ((float)(1)))));
                corners[2].Y = ((float)(to));
                corners[3].X = ((float)((corner.X + ((float)(1)))));
                corners[3].Y = ((float)(to));
                brush.SetColor(color, GlobalContext);
                this.DrawContext.FillPolygon(brush, corners, ((short)(4)), GlobalContext);
            }
        }
        
        /// <summary>
        /// Draws a label offset by config.Limits.Padding along direction. It uses the richest interface
        /// the context implements: IDrawContext3, then IDrawContext2, then plain DrawText.
        /// </summary>
        public virtual void DrawText(char[] text, bool isWide, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector position, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector direction, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            position = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(position.__getDeepCopy(GlobalContext)));
            direction = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(direction.__getDeepCopy(GlobalContext)));
            size = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)(size.__getDeepCopy(GlobalContext)));
            // Alignment codes depend on axis type. Type 0 passes horizontal 1 and vertical 0, type
            // 1 passes horizontal 2 and vertical 4, and any other type keeps both at 0.
            short verticalAlignment = ((short)(0));
            short horizontalAlignment = ((short)(0));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector textPosition = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext2 drawContext2 = null;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext3 drawContext3 = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString iecText = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig config = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig(GlobalContext);
            // adjust vertical alignment of text
            if ((((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)(this.Axis)).GetAxisType(GlobalContext) == 0)) {
                horizontalAlignment = ((short)(1));
                verticalAlignment = ((short)(0));
            }
            else {
                if ((((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)(this.Axis)).GetAxisType(GlobalContext) == 1)) {
                    horizontalAlignment = ((short)(2));
                    verticalAlignment = ((short)(4));
                }
            }
            config = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig)(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)(this.Axis)).GetConfig(GlobalContext)));
            // Unlike tick marks in DrawLine, which use DefaultLimits.Padding, labels use
            // Limits.Padding. Example: position (100, 300), direction (0, 1) and padding 5 place
            // the text at (100, 305).
            textPosition = __GLOBALCONTEXT.Visufplot.VectorAdd(position, __GLOBALCONTEXT.Visufplot.VectorMultiply(((float)(config.Limits.Padding)), direction, GlobalContext), GlobalContext);
            // if IDrawContext3 interface is implemented use this function
            if (((drawContext3 = (this.DrawContext as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext3)) != null)) {
                drawContext3.DrawText3(text, isWide, textPosition, ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)(this.Axis)).GetFont(GlobalContext), this.Axis.GetLabelBrush(GlobalContext), horizontalAlignment, verticalAlignment, this.LabelAlignment, GlobalContext);
            }
            else {
                // if IDrawContext2 interface is implemented use this function
                if (((drawContext2 = (this.DrawContext as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext2)) != null)) {
                    drawContext2.DrawText2(text, isWide, textPosition, ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)(this.Axis)).GetFont(GlobalContext), this.Axis.GetLabelBrush(GlobalContext), horizontalAlignment, verticalAlignment, GlobalContext);
                }
                else {
                    // A context offering neither IDrawContext2 nor IDrawContext3 receives only
                    // non-wide text; wide text produces no output on this path.
                    if (!isWide) {
                        iecText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(text);
                        this.DrawContext.DrawText(iecText.GetString(), textPosition, ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)(this.Axis)).GetFont(GlobalContext), this.Axis.GetLabelBrush(GlobalContext), horizontalAlignment, verticalAlignment, GlobalContext);
                    }
                }
            }
        }
        
        /// <summary>
        /// Fills from the last tick edge RangeEnd back to RangeStart, using the color after the
        /// last SetBounds stripe: after three stripes TickIndex is 3, so OddStripeColor is used.
        /// TickIndex grows only in SetBounds' stripe branch and BeginDraw resets it, so a pass with
        /// stripes off fills nothing here.
        /// </summary>
        public virtual void EndDraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long color = ((long)(0));
            if ((0 < this.TickIndex)) {
                color = ((TickIndex % 2) 
                            == 0 ? (this.EvenStripeColor&4294967295L) : (this.OddStripeColor&4294967295L));
                this.FillStripe(color, ((float)(this.RangeEnd)), ((float)(this.RangeStart)), this.Diagrams, GlobalContext);
            }
        }
    }
}
