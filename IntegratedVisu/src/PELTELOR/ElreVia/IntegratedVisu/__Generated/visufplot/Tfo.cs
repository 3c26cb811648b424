/*
 * Models one straight plot axis with a start position, a length, a whole-number value range and
 * the pens, brush and font used to draw it. Values map onto points along the axis, and points map
 * back to values, by interpolating along a direction vector that is the length times a unit vector
 * chosen by the configured axis kind. DrawAxis and DrawDescription draw the axis line with an
 * arrowhead and the title. MeasureAxisLabels and DrawTickMarksAndGrid first write their inputs
 * into shared components under context.Visufplot.ChartComponents and then hand those components to
 * the PlotAxis2 helper. The constructor resets every field through arm and __init, and Initialize
 * or Initialize2 must then supply the configuration, position and length before the axis maps or
 * draws anything.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    
    using System;
    
    
    public class Tfo : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis3, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis2, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis, Snr, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisConfigurationProvider {
        
        /// <summary>
        /// Axis configuration. Only SetConfig and Initialize replace it, and SetConfig accepts only
        /// a configuration of the same AxisKind.
        /// </summary>
        public PlotAxisConfig rwf;
        
        /// <summary>
        /// Start point of the axis. Both mapping directions and the drawing methods measure from
        /// this point.
        /// </summary>
        public PlotVector rwg;
        
        /// <summary>
        /// Axis length in drawing units. GetDelta scales the unit direction by it, and
        /// GlobalToAxis2 returns 0 while it is zero.
        /// </summary>
        public float rwh;
        
        /// <summary>
        /// Display driver reference stored by Initialize. Copies share it.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver rfn;
        
        /// <summary>
        /// Lower end of the value range. Initialize resets it to 0, and SetRange or SetRange2 set
        /// it together with ten.
        /// </summary>
        public long tem;
        
        /// <summary>
        /// Upper end of the value range. The range is ten minus tem, so it stays zero until a range
        /// is set.
        /// </summary>
        public long ten;
        
        /// <summary>
        /// Owned pen objects. __init points the IPen fields below at them, so ApplyConfig calls
        /// made through those fields change these objects.
        /// </summary>
        public PlotPen rwk;
        
        public PlotPen rwl;
        
        public PlotPen rwm;
        
        public PlotPen rwn;
        
        public PlotPen rwo;
        
        public PlotBrush rwp;
        
        public FontInfo rwq;
        
        /// <summary>
        /// Pen used for the axis line and arrowhead in DrawAxis. SetConfig gives it the color
        /// stored in the config Offset.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen rwv;
        
        /// <summary>
        /// Pen returned by GetMajorTickMarkPen. SetConfig applies Limits.Minimum to it.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen rww;
        
        /// <summary>
        /// Pen returned by GetMajorTickMarkGridPen. SetConfig applies Limits.Maximum to it.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen rwx;
        
        /// <summary>
        /// Pen returned by GetMinorTickMarkPen. SetConfig applies DefaultLimits.Minimum to it.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen rwy;
        
        /// <summary>
        /// Pen returned by GetMinorTickMarkGridPen. SetConfig applies DefaultLimits.Maximum to it.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen rwz;
        
        /// <summary>
        /// Brush for label text. It starts aliased to rwp.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush rxa;
        
        /// <summary>
        /// Font for the title text. It starts aliased to rwq, whose fields SetConfig fills from the
        /// config Title.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IFont rxb;
        
        /// <summary>
        /// Flag reported by IsTickMarkFixedDistance. Initialize clears it.
        /// </summary>
        public bool rxc;
        
        /// <summary>
        /// Formatter stored by SetAxisValueFormatter and shared by reference with copies.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter2 tfs;
        
        /// <summary>
        /// Helper object that receives the tick components through rzy in MeasureAxisLabels and
        /// DrawTickMarksAndGrid.
        /// </summary>
        public PlotAxis2 tft;
        
        /// <summary>
        /// Configuration provider passed to rzy. __init points it at this axis.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisConfigurationProvider tjb;
        
        /// <summary>
        /// Value copied onto tft.tfx before each DrawTickMarksAndGrid call. snt sets it.
        /// </summary>
        public short tfx;
        
        /// <summary>
        /// Value copied onto tft.tfw before each DrawTickMarksAndGrid call.
        /// </summary>
        public bool tfw;
        
        /// <summary>
        /// Label alignment that DrawTickMarksAndGrid writes into the shared Scale component. It
        /// defaults to 1.
        /// </summary>
        public short sof;
        
        /// <summary>
        /// Creates the axis through arm, which runs __init. Fields hold defaults until Initialize
        /// is called.
        /// </summary>
        public Tfo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Resets every field to defaults and allocates fresh pen, brush and font objects. It then
        /// aliases the interface fields to those objects so later configuration reaches them.
        /// Calling it again discards any configuration already applied.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.rwf = new PlotAxisConfig(GlobalContext);
            this.rwg = new PlotVector(GlobalContext);
            this.rwh = 0;
            this.rfn = null;
            this.tem = 0;
            this.ten = 0;
            this.rwk = new PlotPen(GlobalContext);
            this.rwl = new PlotPen(GlobalContext);
            this.rwm = new PlotPen(GlobalContext);
            this.rwn = new PlotPen(GlobalContext);
            this.rwo = new PlotPen(GlobalContext);
            this.rwp = new PlotBrush(GlobalContext);
            this.rwq = new FontInfo(GlobalContext);
            this.rwv = this.rwk;
            this.rww = this.rwl;
            this.rwx = this.rwm;
            this.rwy = this.rwn;
            this.rwz = this.rwo;
            this.rxa = this.rwp;
            this.rxb = this.rwq;
            this.rxc = false;
            this.tfs = null;
            this.tft = new PlotAxis2(GlobalContext);
            // The provider starts as this axis itself. __MOVE keeps that self-reference pointing
            // at the copy.
            this.tjb = this;
            this.tfx = ((short)(0));
            this.tfw = false;
            this.sof = ((short)(1));
        }
        
        /// <summary>
        /// The new copy runs __init first, and __MOVE then overwrites every field from this
        /// instance.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            Tfo copy = new Tfo(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast throws an InvalidCastException when obj is not a Tfo.
            Tfo source = ((Tfo)(obj));
            // Value members are deep-copied. Pens, brush, font and tjb that pointed at the source's
            // own objects point at the copy's; driver and formatter keep the source's references.
            this.rwf = ((PlotAxisConfig)(source.rwf.__getDeepCopy(GlobalContext)));
            this.rwg = ((PlotVector)(source.rwg.__getDeepCopy(GlobalContext)));
            this.rwh = ((float)(source.rwh));
            this.rfn = (source.rfn);
            this.tem = source.tem;
            this.ten = source.ten;
            this.rwk = ((PlotPen)(source.rwk.__getDeepCopy(GlobalContext)));
            this.rwl = ((PlotPen)(source.rwl.__getDeepCopy(GlobalContext)));
            this.rwm = ((PlotPen)(source.rwm.__getDeepCopy(GlobalContext)));
            this.rwn = ((PlotPen)(source.rwn.__getDeepCopy(GlobalContext)));
            this.rwo = ((PlotPen)(source.rwo.__getDeepCopy(GlobalContext)));
            this.rwp = ((PlotBrush)(source.rwp.__getDeepCopy(GlobalContext)));
            this.rwq = ((FontInfo)(source.rwq.__getDeepCopy(GlobalContext)));
            this.rwv = ((source.rwv == source.rwk) ? this.rwk : source.rwv);
            this.rww = ((source.rww == source.rwl) ? this.rwl : source.rww);
            this.rwx = ((source.rwx == source.rwm) ? this.rwm : source.rwx);
            this.rwy = ((source.rwy == source.rwn) ? this.rwn : source.rwy);
            this.rwz = ((source.rwz == source.rwo) ? this.rwo : source.rwz);
            this.rxa = ((source.rxa == source.rwp) ? this.rwp : source.rxa);
            this.rxb = ((source.rxb == source.rwq) ? this.rwq : source.rxb);
            this.rxc = source.rxc;
            this.tfs = (source.tfs);
            this.tft = ((PlotAxis2)(source.tft.__getDeepCopy(GlobalContext)));
            this.tjb = ((source.tjb == source) ? this : source.tjb);
            this.tfx = source.tfx;
            this.tfw = source.tfw;
            this.sof = source.sof;
        }
        
        /// <summary>
        /// Runs __init and always returns false. The two flags are not read.
        /// </summary>
        public virtual bool arm(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IFont GetFont(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IFont result = null;
            result = this.rxb;
            return result;
        }
        
        /// <summary>
        /// The interval is copied first, so the caller's object is never changed. An interval that
        /// IsInvalidInterval rejects is logged and leaves the current range as it was.
        /// </summary>
        public virtual void SetRange(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval range, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            range = ((PlotInterval)(((PlotInterval)(range)).__getDeepCopy(GlobalContext)));
            if (context.Visufplot.IsInvalidInterval(((PlotInterval)(range)), GlobalContext)) {
                context.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(38, "VisuFbPlotAxis.SetRange: invalid range"), context.Cmplog.EventFlags.FlagC, GlobalContext);
            }
            else {
                // The REAL bounds become whole numbers, so fractional range limits are lost here.
                this.tem = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_LINT(((PlotInterval)(range)).Start);
                this.ten = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_LINT(((PlotInterval)(range)).End);
            }
        }
        
        /// <summary>
        /// Delegates to GlobalToAxis2, so the returned value is always a whole axis unit converted
        /// to float.
        /// </summary>
        public virtual float GlobalToAxis(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            point = ((PlotVector)(((PlotVector)(point)).__getDeepCopy(GlobalContext)));
            float result = 0;
            result = ((float)(((float)(this.GlobalToAxis2(((PlotVector)(point)), GlobalContext)))));
            return result;
        }
        
        /// <summary>
        /// LINT version of SetRange. Min and Max go straight into tem and ten after the same copy
        /// and validity check.
        /// </summary>
        public virtual void SetRange2(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLintInterval range, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            range = ((LongInterval)(((LongInterval)(range)).__getDeepCopy(GlobalContext)));
            if (context.Visufplot.IsInvalidLongInterval(((LongInterval)(range)), GlobalContext)) {
                context.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(39, "VisuFbPlotAxis.SetRange2: invalid range"), context.Cmplog.EventFlags.FlagC, GlobalContext);
            }
            else {
                this.tem = ((LongInterval)(range)).Min;
                this.ten = ((LongInterval)(range)).Max;
            }
        }
        
        /// <summary>
        /// The long-to-float cast loses precision for magnitudes above 2^24.
        /// </summary>
        public virtual float GetMinVal(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            float result = 0;
            result = ((float)(((float)(this.tem))));
            return result;
        }
        
        public virtual long GetMinVal2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long result = 0;
            result = this.tem;
            return result;
        }
        
        public virtual float GetMaxVal(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            float result = 0;
            result = ((float)(((float)(this.ten))));
            return result;
        }
        
        public virtual bool IsTickMarkFixedDistance(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            result = this.rxc;
            return result;
        }
        
        /// <summary>
        /// Returns a deep copy, so changes made to it do not affect this axis. GetConfiguration
        /// returns the live object instead.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig GetConfig(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig result = new PlotAxisConfig(GlobalContext);
            result = ((PlotAxisConfig)(this.rwf.__getDeepCopy(GlobalContext)));
            return result;
        }
        
        public virtual long GetMaxVal2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long result = 0;
            result = this.ten;
            return result;
        }
        
        /// <summary>
        /// Draws a line from start to end and then fills a triangular arrowhead at end with the
        /// pen's brush. The head is built from arrowBase, the unit direction scaled to arrowLength
        /// and capped at the line's own length, so a short line never gets a head longer than
        /// itself. Each side point is end minus arrowBase passed through rym of a matrix built from
        /// plus or minus arrowWidth.
        /// </summary>
        public virtual void axf(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen, PlotVector start, PlotVector end, float arrowLength, float arrowWidth, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            start = ((PlotVector)(start.__getDeepCopy(GlobalContext)));
            end = ((PlotVector)(end.__getDeepCopy(GlobalContext)));
            PlotVector direction = new PlotVector(GlobalContext);
            PlotVector arrowBase = new PlotVector(GlobalContext);
            Ryl rotationLeft = new Ryl(GlobalContext);
            Ryl rotationRight = new Ryl(GlobalContext);
            PlotVector[] points;
            int[] dimensions = new int[1];
            dimensions[0] = 3;
            // Three points form the filled triangle: the tip at end and the two side points.
            points = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_44(dimensions, GlobalContext);
            points[0] = new PlotVector(GlobalContext);
            points[1] = new PlotVector(GlobalContext);
            points[2] = new PlotVector(GlobalContext);
            drawContext.DrawLine(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen)(pen)), ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(start)), ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(end)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
            // Direction runs from start to end. Its length is the cap used in the next step.
            direction = context.Visufplot.VectorSub(end, start, GlobalContext);
            arrowBase = context.Visufplot.VectorLimitLength(context.Visufplot.VectorScale(context.Visufplot.VectorNormalize(direction, GlobalContext), arrowLength, GlobalContext), context.Visufplot.VectorLength(direction, GlobalContext), GlobalContext);
            rotationLeft = context.Visufplot.RotationMatrix(arrowWidth, GlobalContext);
            rotationRight = context.Visufplot.RotationMatrix(0f - arrowWidth, GlobalContext);
            // The tip is a copy of end, so the later vector operations cannot alias the caller's
            // end point.
            points[0] = ((PlotVector)(end.__getDeepCopy(GlobalContext)));
            points[1] = context.Visufplot.VectorSub(end, rotationLeft.rym(arrowBase, GlobalContext), GlobalContext);
            points[2] = context.Visufplot.VectorSub(end, rotationRight.rym(arrowBase, GlobalContext), GlobalContext);
            drawContext.FillPolygon(pen.GetBrush(((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext))), ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[])(points)), ((short)(3)), ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext)));
        }
        
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen GetMinorTickMarkPen(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen result = null;
            result = this.rwy;
            return result;
        }
        
        /// <summary>
        /// Stores a copy of the position, so the caller can keep changing its own vector.
        /// </summary>
        public virtual void SetPos(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            position = ((PlotVector)(((PlotVector)(position)).__getDeepCopy(GlobalContext)));
            this.rwg = ((PlotVector)(((PlotVector)(position)).__getDeepCopy(GlobalContext)));
        }
        
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush GetLabelBrush(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush result = null;
            result = this.rxa;
            return result;
        }
        
        /// <summary>
        /// Writes the measurer, size array, scale factor and several title fields into the shared
        /// Ticks component. It then passes that component to tft.rzy with true and returns the
        /// TotalExtent that is read back. The fields must be set before rzy runs because the
        /// component is its input. FontId comes from the title Rotation converted to INT, and Flags
        /// from the title Color.
        /// </summary>
        public virtual short MeasureAxisLabels(PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer measurer, short[] sizes, float factor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            short result = 0;
            context.Visufplot.ChartComponents.Ticks.SimpleMeasurer = measurer;
            context.Visufplot.ChartComponents.Ticks.Widths = sizes;
            context.Visufplot.ChartComponents.Ticks.Scale = factor;
            context.Visufplot.ChartComponents.Ticks.Text = rwf.Title.Text.GetString();
            context.Visufplot.ChartComponents.Ticks.FontId = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(rwf.Title.Rotation);
            context.Visufplot.ChartComponents.Ticks.Flags = ((uint)(rwf.Title.Color));
            this.tft.rzy(this.tjb, context.Visufplot.ChartComponents.Ticks, true, GlobalContext);
            result = context.Visufplot.ChartComponents.Ticks.TotalExtent;
            return result;
        }
        
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector GetPos(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector result = new PlotVector(GlobalContext);
            result = ((PlotVector)(this.rwg.__getDeepCopy(GlobalContext)));
            return result;
        }
        
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen GetMajorTickMarkGridPen(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen result = null;
            result = this.rwx;
            return result;
        }
        
        /// <summary>
        /// Returns the stored configuration itself, not a copy. Changes made through the result
        /// alter this axis directly.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig GetConfiguration(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig result = null;
            result = this.rwf;
            return result;
        }
        
        /// <summary>
        /// Fills the shared Scale component with this call's draw context, this axis, the diagrams
        /// and the label alignment. It then passes the component to tft.rzy with false. tfw and tfx
        /// are pushed onto tft first so that rzy sees the current values.
        /// </summary>
        public virtual void DrawTickMarksAndGrid(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerable diagrams, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            context.Visufplot.ChartComponents.Scale.DrawContext = drawContext;
            context.Visufplot.ChartComponents.Scale.Axis = this;
            context.Visufplot.ChartComponents.Scale.Diagrams = diagrams;
            context.Visufplot.ChartComponents.Scale.LabelAlignment = this.sof;
            this.tft.tfw = this.tfw;
            this.tft.tfx = this.tfx;
            this.tft.rzy(this.tjb, context.Visufplot.ChartComponents.Scale, false, GlobalContext);
            // Clears a flag in the shared chart components once the tick marks and grid are drawn.
            context.Visufplot.ChartComponents.sgv.rxx = false;
        }
        
        /// <summary>
        /// The float value is converted to LINT before mapping, so fractional positions between
        /// whole units are lost.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector AxisToGlobal(float value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector result = new PlotVector(GlobalContext);
            result = ((PlotVector)(this.AxisToGlobal2(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_LINT(value), GlobalContext)));
            return result;
        }
        
        public virtual void SetUseTickMarkFixedDistance(bool useFixedDistance, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.rxc = useFixedDistance;
        }
        
        /// <summary>
        /// Unit direction of the axis. Kind 0 gives (1, 0) and every other kind gives (0, -1), so a
        /// non-zero kind points toward negative Y.
        /// </summary>
        public virtual PlotVector ryt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PlotVector result = new PlotVector(GlobalContext);
            if ((0 == this.rwf.AxisKind)) {
                result.X = 1;
                result.Y = 0;
            }
            else {
                result.X = 0;
                result.Y = -1;
            }
            return result;
        }
        
        public virtual float GetRange(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            float result = 0;
            result = ((float)(((float)(this.GetRange2(GlobalContext)))));
            return result;
        }
        
        /// <summary>
        /// Example: tem = -50 and ten = 50 give 100. The result is 0 before any range is set.
        /// </summary>
        public virtual long GetRange2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            long result = 0;
            result = (this.ten - this.tem);
            return result;
        }
        
        /// <summary>
        /// Length is stored unchecked. Zero makes GlobalToAxis2 return 0.
        /// </summary>
        public virtual void SetLength(float length, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.rwh = length;
        }
        
        /// <summary>
        /// Finds the point where value 0 lies. fraction = tem / (tem - ten), which equals (0 - tem)
        /// / (ten - tem). Example: tem = -50 and ten = 50 give span -100 and fraction 0.5, so the
        /// origin is the position plus half of delta. An empty range yields the start position.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector GetOrigin(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector result = new PlotVector(GlobalContext);
            long span = 0;
            float fraction = 0;
            PlotVector delta = new PlotVector(GlobalContext);
            span = (this.tem - this.ten);
            if ((span == 0)) {
                fraction = 0;
            }
            else {
                fraction = ((float)(((float)((((double)(this.tem)) / ((double)(span)))))));
            }
            delta = ((PlotVector)(this.GetDelta(GlobalContext)));
            result = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(context.Visufplot.VectorAdd(this.rwg, context.Visufplot.VectorScale(((PlotVector)(delta)), fraction, GlobalContext), GlobalContext)));
            return result;
        }
        
        /// <summary>
        /// Vector from the start to the end of the axis. Example: length 200 gives (200, 0) for
        /// kind 0 and (0, -200) for any other kind.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector GetDelta(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector result = new PlotVector(GlobalContext);
            PlotVector unit = new PlotVector(GlobalContext);
            unit = this.ryt(GlobalContext);
            result = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(context.Visufplot.VectorMultiply(this.rwh, unit, GlobalContext)));
            return result;
        }
        
        /// <summary>
        /// Copies the config and position, stores them with the length and driver, and resets the
        /// range to 0..0. It sets all five pens and the label brush to red with rea 0 and clears
        /// the fixed-distance flag. SetConfig then reapplies pen, brush and font settings from the
        /// config. Its kind check passes because rwf was just set from this same config.
        /// </summary>
        public virtual void Initialize(PlotAxisConfig config, PlotVector position, float length, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            config = ((PlotAxisConfig)(config.__getDeepCopy(GlobalContext)));
            position = ((PlotVector)(position.__getDeepCopy(GlobalContext)));
            Rdy penConfig = new Rdy(GlobalContext);
            this.rwf = ((PlotAxisConfig)(config.__getDeepCopy(GlobalContext)));
            this.rwg = ((PlotVector)(position.__getDeepCopy(GlobalContext)));
            this.rwh = length;
            this.rfn = (displayDriver);
            this.tem = 0;
            this.ten = 0;
            penConfig.rdz = ((uint)(context.Visuelembase.Constants2.ColorArgbRed));
            penConfig.rea = 0;
            this.rwv.ApplyConfig(((Rdy)(penConfig)), GlobalContext);
            this.rww.ApplyConfig(((Rdy)(penConfig)), GlobalContext);
            this.rwx.ApplyConfig(((Rdy)(penConfig)), GlobalContext);
            this.rwy.ApplyConfig(((Rdy)(penConfig)), GlobalContext);
            this.rwz.ApplyConfig(((Rdy)(penConfig)), GlobalContext);
            this.rxa.SetColor(context.Visuelembase.Constants2.ColorArgbRed, GlobalContext);
            this.rxc = false;
            this.SetConfig(config, GlobalContext);
        }
        
        /// <summary>
        /// Linear interpolation from value to point. Example: tem = 0, ten = 100, value 25,
        /// position (10, 300), kind 1 and length 200 give delta (0, -200) and fraction 0.25, so the
        /// result is (10, 250). With a zero range the freshly constructed vector is returned
        /// instead of a point on the axis.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector AxisToGlobal2(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector result = new PlotVector(GlobalContext);
            PlotVector delta = new PlotVector(GlobalContext);
            long offset = 0;
            long range = 0;
            float fraction = 0;
            delta = ((PlotVector)(this.GetDelta(GlobalContext)));
            offset = (value - this.tem);
            range = this.GetRange2(GlobalContext);
            if ((range != 0)) {
                fraction = ((float)(((float)((((double)(offset)) / ((double)(range)))))));
                result = ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(context.Visufplot.VectorAdd(this.rwg, context.Visufplot.VectorMultiply(fraction, delta, GlobalContext), GlobalContext)));
            }
            return result;
        }
        
        public virtual bool arn(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Initializes with a default-constructed position and zero length. SetPos and SetLength
        /// must follow before the mapping methods give useful results.
        /// </summary>
        public virtual void Initialize2(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig config, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            config = ((PlotAxisConfig)(((PlotAxisConfig)(config)).__getDeepCopy(GlobalContext)));
            PlotVector position = new PlotVector(GlobalContext);
            this.Initialize(((PlotAxisConfig)(config)), position, 0, displayDriver, GlobalContext);
        }
        
        /// <summary>
        /// ryt treats kind 0 specially, and DrawDescription treats kind 1 specially.
        /// </summary>
        public virtual short GetAxisType(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            result = this.rwf.AxisKind;
            return result;
        }
        
        /// <summary>
        /// The axis line runs from the position to the position plus delta with an arrowhead of
        /// length 10. The head width passed to axf is context.Visufplot.Rif.erg divided by 7.
        /// </summary>
        public virtual void DrawAxis(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PlotVector start = new PlotVector(GlobalContext);
            PlotVector delta = new PlotVector(GlobalContext);
            start = ((PlotVector)(this.GetPos(GlobalContext)));
            delta = ((PlotVector)(this.GetDelta(GlobalContext)));
            this.axf(drawContext, this.rwv, start, context.Visufplot.VectorAdd(start, delta, GlobalContext), 10, ((float)((context.Visufplot.Rif.erg / 7d))), GlobalContext);
        }
        
        /// <summary>
        /// Draws the title only while the config's IsDirty flag is set. The text is placed near the
        /// far end of the axis: offset (5, 0) to the right for kind 1, and moved back by (50, 15)
        /// for other kinds.
        /// </summary>
        public virtual void DrawDescription(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PlotVector textPos = new PlotVector(GlobalContext);
            PlotVector delta = new PlotVector(GlobalContext);
            PlotVector offset = new PlotVector(GlobalContext);
            bool drawFlag = false;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext2 drawContext2;
            bool hasDrawContext2 = false;
            if (this.rwf.IsDirty) {
                delta = ((PlotVector)(this.GetDelta(GlobalContext)));
                if ((1 == this.GetAxisType(GlobalContext))) {
                    offset.X = 5;
                    offset.Y = 0;
                    textPos = context.Visufplot.VectorAdd(context.Visufplot.VectorAdd(this.rwg, delta, GlobalContext), offset, GlobalContext);
                }
                else {
                    offset.X = 50;
                    offset.Y = 15;
                    textPos = context.Visufplot.VectorSub(context.Visufplot.VectorAdd(this.rwg, delta, GlobalContext), offset, GlobalContext);
                }
                drawContext2 = drawContext as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext2;
                hasDrawContext2 = (drawContext2 != null);
                // Plain DrawText is used when the text is non-empty with no text buffer, or
                // whenever the context lacks IDrawContext2, even if the text is empty. The buffer
                // path needs empty text, a non-null buffer and IDrawContext2. With IDrawContext2,
                // having both text and buffer, or neither, draws nothing.
                if (((!this.rwf.Text.Equals("") & (this.rwf.TextBuffer == context.Visuelembase.Constants2.NullObject)) | hasDrawContext2 == false)) {
                    drawContext.DrawText(this.rwf.Text.GetString(), ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(textPos)), this.rxb, this.rxa, ((short)(0)), ((short)(0)), GlobalContext);
                }
                else if ((this.rwf.Text.Equals("") & ((this.rwf.TextBuffer == context.Visuelembase.Constants2.NullObject) == false) & hasDrawContext2)) {
                    drawFlag = true;
                    drawContext2.DrawText2(this.rwf.TextBuffer, drawFlag, ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(textPos)), this.rxb, this.rxa, ((short)(0)), ((short)(0)), GlobalContext);
                }
            }
        }
        
        /// <summary>
        /// Stores the value for the next DrawTickMarksAndGrid call and always returns false.
        /// </summary>
        public virtual bool snt(short value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            this.tfx = value;
            return result;
        }
        
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen GetMinorTickMarkGridPen(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen result = null;
            result = this.rwz;
            return result;
        }
        
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual float GetLength(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            float result = 0;
            result = this.rwh;
            return result;
        }
        
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen GetMajorTickMarkPen(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen result = null;
            result = this.rww;
            return result;
        }
        
        public virtual void SetAxisValueFormatter(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter2 formatter, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.tfs = formatter;
        }
        
        /// <summary>
        /// Accepts only a configuration whose AxisKind equals the current one. A mismatch is logged
        /// and changes nothing. On a match the label brush and axis pen take their color from
        /// Offset, the four tick and grid pens take the Limits and DefaultLimits entries, and the
        /// font fields copy the Title text, rotation and color.
        /// </summary>
        public virtual void SetConfig(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            config = ((PlotAxisConfig)(((PlotAxisConfig)(config)).__getDeepCopy(GlobalContext)));
            Rdy penConfig = new Rdy(GlobalContext);
            if ((this.rwf.AxisKind == ((PlotAxisConfig)(config)).AxisKind)) {
                this.rwf = ((PlotAxisConfig)(((PlotAxisConfig)(config)).__getDeepCopy(GlobalContext)));
                this.rxa.SetColor(this.rwf.Offset, GlobalContext);
                penConfig.rdz = ((uint)(this.rwf.Offset));
                penConfig.rea = 0;
                this.rwv.ApplyConfig(((Rdy)(penConfig)), GlobalContext);
                this.rww.ApplyConfig(this.rwf.Limits.Minimum, GlobalContext);
                this.rwx.ApplyConfig(this.rwf.Limits.Maximum, GlobalContext);
                this.rwy.ApplyConfig(this.rwf.DefaultLimits.Minimum, GlobalContext);
                this.rwz.ApplyConfig(this.rwf.DefaultLimits.Maximum, GlobalContext);
                this.rwq.rwt.__MOVE(this.rwf.Title.Text);
                this.rwq.rwu = this.rwf.Title.Rotation;
                this.rwq.rty = ((uint)(this.rwf.Title.Color));
            }
            else {
                context.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(44, "VisuFbPlotAxis.SetConfig: Type must be equal"), context.Cmplog.EventFlags.FlagC, GlobalContext);
            }
        }
        
        /// <summary>
        /// Projects the point onto the axis direction relative to the start position and scales the
        /// result by range over length. Example: tem = 0, ten = 100, position (10, 300), kind 1 and
        /// length 200 with point (10, 250) give a projection of 50 and a fraction of 0.25, so the
        /// result is 25. A zero length returns 0.
        /// </summary>
        public virtual long GlobalToAxis2(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            point = ((PlotVector)(((PlotVector)(point)).__getDeepCopy(GlobalContext)));
            long result = 0;
            PlotVector unit = new PlotVector(GlobalContext);
            double projection = 0;
            double length = 0;
            double fraction = 0;
            double range = 0;
            length = this.GetLength(GlobalContext);
            if ((length != 0)) {
                unit = this.ryt(GlobalContext);
                projection = context.Visufplot.VectorDot(unit, context.Visufplot.VectorSub(((PlotVector)(point)), this.rwg, GlobalContext), GlobalContext);
                fraction = (projection / length);
                range = this.GetRange2(GlobalContext);
                // The scaled offset is converted to LINT before tem is added back, so the result
                // is a whole axis value.
                result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_LINT((range * fraction)) + this.tem);
            }
            return result;
        }
    }
}
