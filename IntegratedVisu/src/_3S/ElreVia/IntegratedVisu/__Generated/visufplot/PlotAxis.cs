/*
 * Models one plot axis that maps values between MinValue and MaxValue onto a screen segment
 * starting at Position and running Length units in a direction fixed by Config.AxisKind: kind 0
 * runs along +X and any other kind along −Y. Callers set it up with Initialize or Initialize2 and
 * then SetPos, SetLength and SetRange, because tick drawing and coordinate conversion return early
 * or yield zero while length or range is zero. DrawAxis draws the axis line, split into colored
 * pieces for the attached trace variables, and adds an arrow head; DrawDescription draws the
 * title. DrawTickMarksAndGrid and MeasureAxisLabels each load a shared object under
 * globals.Visufplot.Shl and hand it to DrawTicks, which computes tick positions, with
 * ComputeTickSpacing supplying the step unless fixed distances are requested. Pens, brush and font
 * are concrete *Impl objects reached through interface fields, and SetConfig restyles them from
 * the config.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visufplot {
    using System;
    
    
    /// <summary>
    /// Implements several plot-axis and additional-Y-axis interfaces on one object, so
    /// function-plot and trace callers share the same axis state; every field is public, is reset
    /// by __init and is copied by __MOVE.
    /// </summary>
    public class PlotAxis : _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis2, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis, _3S.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisHasPlotData, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisHasBackground {
        
        /// <summary>
        /// Held as a private deep copy; GetConfig hands out another copy, so changes must come back
        /// through SetConfig to take effect.
        /// </summary>
        public PlotAxisConfig Config;
        
        /// <summary>
        /// Start point of the axis segment; tick positions, title position and AxisToGlobal results
        /// are all offset from it.
        /// </summary>
        public PlotVector Position;
        
        /// <summary>
        /// Distance along the direction vector; while it is 0, DrawTicks draws nothing and
        /// GlobalToAxis returns 0.
        /// </summary>
        public float Length;
        
        public _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver DisplayDriver;
        
        /// <summary>
        /// MinValue and MaxValue are written only by SetRange and reset to 0 by __init and
        /// Initialize.
        /// </summary>
        public float MinValue;
        
        public float MaxValue;
        
        /// <summary>
        /// Concrete pen objects that the matching IPen fields below point to after __init.
        /// </summary>
        public PlotPen AxisPenImpl;
        
        public PlotPen MajorTickMarkPenImpl;
        
        public PlotPen MajorTickMarkGridPenImpl;
        
        public PlotPen MinorTickMarkPenImpl;
        
        public PlotPen MinorTickMarkGridPenImpl;
        
        public SolidBrush LabelBrushImpl;
        
        public FontInfo LabelFontImpl;
        
        /// <summary>
        /// Interface views used for drawing and returned by the getters; after __init each one
        /// refers to its *Impl object.
        /// </summary>
        public _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen AxisPen;
        
        public _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen MajorTickMarkPen;
        
        public _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen MajorTickMarkGridPen;
        
        public _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen MinorTickMarkPen;
        
        public _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen MinorTickMarkGridPen;
        
        public _3S.ElreVia.VisuInterfaceExtensions.FPlot.IBrush LabelBrush;
        
        public _3S.ElreVia.VisuInterfaceExtensions.FPlot.IFont LabelFont;
        
        /// <summary>
        /// When false, DrawTicks ignores Config.Step and Config.Precision and takes step and
        /// subdivisions from ComputeTickSpacing.
        /// </summary>
        public bool UseFixedTickDistance;
        
        /// <summary>
        /// Scratch list that each ComputeTickSpacing call clears and refills with the label factors
        /// it applied; UdintEnumerator then walks it together with Config.TickIndices.
        /// </summary>
        public UdintList ValueSet;
        
        public UdintListEnumerator UdintEnumerator;
        
        /// <summary>
        /// Trace variables whose visibility and graph colors decide how DrawGridLines splits the
        /// axis line and whether DrawDescription draws the title letter by letter.
        /// </summary>
        public TraceVariableList Variables;
        
        public PlotList Plots;
        
        /// <summary>
        /// Chooses line style 2 (true) or 1 (false) in DrawGridLine and is passed on to the tick
        /// drawing object.
        /// </summary>
        public bool ActiveAxis;
        
        /// <summary>
        /// Background settings that DrawTickMarksAndGrid forwards only for AxisKind 1.
        /// </summary>
        public bool DrawBackground;
        
        public long BackgroundColor;
        
        public long BackgroundAltColor;
        
        /// <summary>
        /// Runs the full field setup through ResetState, so a new axis starts with fresh pens,
        /// empty lists and a zero range.
        /// </summary>
        public PlotAxis(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            ResetState(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Creates every owned object anew and drops any earlier contents; it must run before any
        /// draw or conversion call, since those dereference these objects.
        /// </summary>
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Config = new PlotAxisConfig(GlobalContext);
            Position = new PlotVector(GlobalContext);
            Length = 0f;
            DisplayDriver = null;
            MinValue = 0f;
            MaxValue = 0f;
            AxisPenImpl = new PlotPen(GlobalContext);
            MajorTickMarkPenImpl = new PlotPen(GlobalContext);
            MajorTickMarkGridPenImpl = new PlotPen(GlobalContext);
            MinorTickMarkPenImpl = new PlotPen(GlobalContext);
            MinorTickMarkGridPenImpl = new PlotPen(GlobalContext);
            LabelBrushImpl = new SolidBrush(GlobalContext);
            LabelFontImpl = new FontInfo(GlobalContext);
            // The interface fields are linked only after the *Impl objects are created; linked any
            // earlier, they would keep pointing at the objects being replaced.
            AxisPen = AxisPenImpl;
            MajorTickMarkPen = MajorTickMarkPenImpl;
            MajorTickMarkGridPen = MajorTickMarkGridPenImpl;
            MinorTickMarkPen = MinorTickMarkPenImpl;
            MinorTickMarkGridPen = MinorTickMarkGridPenImpl;
            LabelBrush = LabelBrushImpl;
            LabelFont = LabelFontImpl;
            UseFixedTickDistance = false;
            ValueSet = new UdintList(GlobalContext);
            UdintEnumerator = new UdintListEnumerator(GlobalContext);
            Variables = new TraceVariableList(GlobalContext);
            Plots = new PlotList(GlobalContext);
            // A new axis counts as active, so DrawGridLine uses line style 2 until
            // SetActiveAxis(false) is called.
            ActiveAxis = true;
            DrawBackground = false;
            BackgroundColor = 0;
            BackgroundAltColor = 0;
        }
        
        /// <summary>
        /// Builds a fresh axis and then overwrites all of its fields from this one through __MOVE.
        /// </summary>
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PlotAxis copy = new PlotAxis(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        /// <summary>
        /// Config, position, the *Impl pens, brush and font, and the lists get deep copies, while
        /// DisplayDriver and the seven interface fields take the source's references.
        /// </summary>
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PlotAxis source = ((PlotAxis)(obj));
            Config = ((PlotAxisConfig)(source.Config.__getDeepCopy(GlobalContext)));
            Position = ((PlotVector)(source.Position.__getDeepCopy(GlobalContext)));
            Length = ((float)(source.Length));
            DisplayDriver = source.DisplayDriver;
            MinValue = ((float)(source.MinValue));
            MaxValue = ((float)(source.MaxValue));
            AxisPenImpl = ((PlotPen)(source.AxisPenImpl.__getDeepCopy(GlobalContext)));
            MajorTickMarkPenImpl = ((PlotPen)(source.MajorTickMarkPenImpl.__getDeepCopy(GlobalContext)));
            MajorTickMarkGridPenImpl = ((PlotPen)(source.MajorTickMarkGridPenImpl.__getDeepCopy(GlobalContext)));
            MinorTickMarkPenImpl = ((PlotPen)(source.MinorTickMarkPenImpl.__getDeepCopy(GlobalContext)));
            MinorTickMarkGridPenImpl = ((PlotPen)(source.MinorTickMarkGridPenImpl.__getDeepCopy(GlobalContext)));
            LabelBrushImpl = ((SolidBrush)(source.LabelBrushImpl.__getDeepCopy(GlobalContext)));
            LabelFontImpl = ((FontInfo)(source.LabelFontImpl.__getDeepCopy(GlobalContext)));
            AxisPen = source.AxisPen;
            MajorTickMarkPen = source.MajorTickMarkPen;
            MajorTickMarkGridPen = source.MajorTickMarkGridPen;
            MinorTickMarkPen = source.MinorTickMarkPen;
            MinorTickMarkGridPen = source.MinorTickMarkGridPen;
            LabelBrush = source.LabelBrush;
            LabelFont = source.LabelFont;
            UseFixedTickDistance = source.UseFixedTickDistance;
            ValueSet = ((UdintList)(source.ValueSet.__getDeepCopy(GlobalContext)));
            UdintEnumerator = ((UdintListEnumerator)(source.UdintEnumerator.__getDeepCopy(GlobalContext)));
            Variables = ((TraceVariableList)(source.Variables.__getDeepCopy(GlobalContext)));
            Plots = ((PlotList)(source.Plots.__getDeepCopy(GlobalContext)));
            ActiveAxis = source.ActiveAxis;
            DrawBackground = source.DrawBackground;
            BackgroundColor = source.BackgroundColor;
            BackgroundAltColor = source.BackgroundAltColor;
        }
        
        /// <summary>
        /// Ignores both flags, always reruns __init and reports false.
        /// </summary>
        public virtual bool ResetState(bool initRetains, bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Returns the stored interface reference itself, so changes made through it act on this
        /// axis's label font.
        /// </summary>
        public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IFont GetFont(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.IFont font = default(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IFont);
            font = LabelFont;
            return font;
        }
        
        /// <summary>
        /// Works on a deep copy of the interval; when rri returns true the message is logged
        /// through Gb and MinValue and MaxValue keep their old values, otherwise Start becomes
        /// MinValue and row becomes MaxValue.
        /// </summary>
        public virtual void SetRange(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval interval, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            interval = ((PlotInterval)(((PlotInterval)(interval)).__getDeepCopy(GlobalContext)));
            if (globals.Visufplot.rri(((PlotInterval)(interval)), GlobalContext)) {
                globals.Visuelembase.Gb(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(38, "VisuFbPlotAxis.SetRange: invalid range"), globals.Cmplog.Evw.ewa, GlobalContext);
            }
            else {
                MinValue = ((float)(((PlotInterval)(interval)).Start));
                MaxValue = ((float)(((PlotInterval)(interval)).row));
            }
        }
        
        /// <summary>
        /// Converts a global point to an axis value: the sgx result of the direction vector and
        /// rkf(point, Position) is scaled by range / length, and MinValue is added. Example: range
        /// 100, length 200 and an sgx result of 50 give 0.5 × 50 + MinValue = 25 + MinValue.
        /// </summary>
        public virtual float GlobalToAxis(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector point, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            point = ((PlotVector)(((PlotVector)(point)).__getDeepCopy(GlobalContext)));
            float value = 0f;
            PlotVector direction = new PlotVector(GlobalContext);
            float projection = 0f;
            float length = 0f;
            length = ((float)(GetLength(GlobalContext)));
            // A zero length would divide by zero, so the method returns 0 in that case.
            if ((length == 0f)) {
            }
            else {
                direction = GetDirectionVector(GlobalContext);
                projection = ((float)(globals.Visufplot.sgx(direction, globals.Visufplot.rkf(((PlotVector)(point)), Position, GlobalContext), GlobalContext)));
                value = ((float)((((GetRange(GlobalContext) / length) 
                                * projection) + MinValue)));
            }
            return value;
        }
        
        public virtual float GetMinVal(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            float minValue = 0f;
            minValue = ((float)(MinValue));
            return minValue;
        }
        
        public virtual float GetMaxVal(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            float maxValue = 0f;
            maxValue = ((float)(MaxValue));
            return maxValue;
        }
        
        /// <summary>
        /// Draws one colored piece of the axis line with a new pen whose color is the given value.
        /// </summary>
        public virtual void DrawGridLine(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen, PlotVector start, PlotVector end, long color, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            start = ((PlotVector)(start.__getDeepCopy(GlobalContext)));
            end = ((PlotVector)(end.__getDeepCopy(GlobalContext)));
            float distance = 0f;
            PlotPen linePen = new PlotPen(GlobalContext);
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4 drawContext4 = default(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4);
            short lineStyle = 0;
            // Only a downward piece (start.Y greater than end.Y) at least 1 unit tall is drawn,
            // which is how DrawGridLines steps end.Y below start.Y.
            distance = ((float)((Math.Abs((start.Y - end.Y)) / 1f)));
            if ((distance >= 1f)) {
                if ((start.Y > end.Y)) {
                    linePen.Color = ((uint)((color 
                                    * 1)));
                    // An IDrawContext4 lets the line style follow ActiveAxis; any other context
                    // gets a plain DrawLine.
                    drawContext4 = drawContext as _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4;
                    if ((drawContext4 != null)) {
                        lineStyle = ((short)((ActiveAxis ? 2 : 1)));
                        drawContext4.DrawLine2(linePen, start, end, lineStyle, GlobalContext);
                    }
                    else {
                        drawContext.DrawLine(linePen, start, end, GlobalContext);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns false for an empty list; otherwise it reports whether any variable is visible
        /// and stops at the first visible one. A variable that does not implement
        /// ITraceMgrVariable3 counts as visible.
        /// </summary>
        public virtual bool HasVisibleVariables(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.ITraceMgrVariableEnumerator enumerator = default(_3S.ElreVia.VisuInterfaceExtensions.FPlot.ITraceMgrVariableEnumerator);
            _3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable variable = default(_3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable);
            _3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable3 variable3 = default(_3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable3);
            bool visible = false;
            if ((0 < Variables.GetCount(GlobalContext))) {
                enumerator = Variables.GetEnumerator(GlobalContext);
                enumerator.Reset(GlobalContext);
                // The & operator does not short-circuit, so MoveNext still runs on the round that
                // ends the loop.
                while ((enumerator.MoveNext(GlobalContext) & (visible == false))) {
                    variable = enumerator.GetCurrent(GlobalContext);
                    variable3 = variable as _3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable3;
                    if ((variable3 != null)) {
                        visible = variable3.IsVisible(GlobalContext);
                    }
                    else {
                        visible = true;
                    }
                }
                // If every variable is hidden, visible stays false and so does the result.
                result = visible;
            }
            return result;
        }
        
        public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig GetConfig(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig result = default(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig);
            // A deep copy is returned, so edits made by the caller reach this axis only when
            // passed back through SetConfig.
            result = ((PlotAxisConfig)(Config.__getDeepCopy(GlobalContext)));
            return result;
        }
        
        /// <summary>
        /// Fills a triangle at end: points[0] is end itself, and points[1] and points[2] are rjs of
        /// end with arrowVector rotated by shh(arrowAngle) and shh(−arrowAngle). arrowVector is
        /// built from axisVector (rkf of end and start) through shg, shf with arrowLength, rll and
        /// shd.
        /// </summary>
        public virtual void DrawAxisArrow(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen, PlotVector start, PlotVector end, float arrowLength, float arrowAngle, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            start = ((PlotVector)(start.__getDeepCopy(GlobalContext)));
            end = ((PlotVector)(end.__getDeepCopy(GlobalContext)));
            PlotVector axisVector = new PlotVector(GlobalContext);
            PlotVector arrowVector = new PlotVector(GlobalContext);
            Matrix2x2 rotationLeft = new Matrix2x2(GlobalContext);
            Matrix2x2 rotationRight = new Matrix2x2(GlobalContext);
            PlotVector[] points;
            int[] dimensions = new int[1] {
                    3};
            points = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_44(dimensions, GlobalContext);
            points[0] = new PlotVector(GlobalContext);
            points[1] = new PlotVector(GlobalContext);
            points[2] = new PlotVector(GlobalContext);
            axisVector = globals.Visufplot.rkf(end, start, GlobalContext);
            arrowVector = globals.Visufplot.shd(globals.Visufplot.shf(globals.Visufplot.shg(axisVector, GlobalContext), arrowLength, GlobalContext), globals.Visufplot.rll(axisVector, GlobalContext), GlobalContext);
            rotationLeft = globals.Visufplot.shh(arrowAngle, GlobalContext);
            rotationRight = globals.Visufplot.shh((0f - arrowAngle), GlobalContext);
            points[0] = ((PlotVector)(end.__getDeepCopy(GlobalContext)));
            points[1] = globals.Visufplot.rjs(end, rotationLeft.Apply(arrowVector, GlobalContext), GlobalContext);
            points[2] = globals.Visufplot.rjs(end, rotationRight.Apply(arrowVector, GlobalContext), GlobalContext);
            // The triangle is filled with the brush taken from the passed pen, using all three
            // points.
            drawContext.FillPolygon(pen.GetBrush(GlobalContext), points, 3, GlobalContext);
        }
        
        public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen GetMinorTickMarkPen(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen = default(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen);
            pen = MinorTickMarkPen;
            return pen;
        }
        
        public virtual void AddPlot(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlot plot, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Plots.AddPlot(plot, GlobalContext);
        }
        
        /// <summary>
        /// Stores its own copy, so later edits to the caller's vector do not move the axis.
        /// </summary>
        public virtual void SetPos(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector position, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            position = ((PlotVector)(((PlotVector)(position)).__getDeepCopy(GlobalContext)));
            Position = ((PlotVector)(((PlotVector)(position)).__getDeepCopy(GlobalContext)));
        }
        
        public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IBrush GetLabelBrush(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.IBrush brush = default(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IBrush);
            brush = LabelBrush;
            return brush;
        }
        
        /// <summary>
        /// Loads the measurer, the results array, the available space and the title font values
        /// into the shared globals.Visufplot.Shl.shm object, runs DrawTicks on it and returns its
        /// sjs field. Because shm is shared global state, its fields have to be set right before
        /// DrawTicks and read right after it.
        /// </summary>
        public virtual short MeasureAxisLabels(_3S.ElreVia.VisuGenerated.IStringApproxMeasurer measurer, short[] results, float availableSpace, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            short result = 0;
            globals.Visufplot.Shl.shm.sjp = measurer;
            globals.Visufplot.Shl.shm.sjq = results;
            globals.Visufplot.Shl.shm.sjr = availableSpace;
            globals.Visufplot.Shl.shm.sjt = Config.Title.rxe.GetString();
            // Title.rxf is converted here with REAL_TO_INT, while SetConfig keeps the same value
            // as the float label font size.
            globals.Visufplot.Shl.shm.sju = ((short)(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(Config.Title.rxf)));
            globals.Visufplot.Shl.shm.sjv = ((uint)(Config.Title.rxg));
            DrawTicks(globals.Visufplot.Shl.shm, GlobalContext);
            result = ((short)(globals.Visufplot.Shl.shm.sjs));
            return result;
        }
        
        public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector GetPos(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector result = default(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector);
            result = ((PlotVector)(Position.__getDeepCopy(GlobalContext)));
            return result;
        }
        
        public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen GetMajorTickMarkGridPen(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen = default(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen);
            pen = MajorTickMarkGridPen;
            return pen;
        }
        
        /// <summary>
        /// AxisKind 0 gives the unit vector (1, 0); any other kind gives (0, −1).
        /// </summary>
        public virtual PlotVector GetDirectionVector(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PlotVector direction = new PlotVector(GlobalContext);
            if ((0 == Config.AxisKind)) {
                direction.X = 1f;
                direction.Y = 0f;
            }
            else {
                direction.X = 0f;
                direction.Y = (0f - 1f);
            }
            return direction;
        }
        
        /// <summary>
        /// Fills the shared globals.Visufplot.Shl.skd object with the draw context, this axis, the
        /// diagrams and ActiveAxis, then lets DrawTicks draw through it.
        /// </summary>
        public virtual void DrawTickMarksAndGrid(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerable diagrams, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            globals.Visufplot.Shl.skd.skj = drawContext;
            globals.Visufplot.Shl.skd.rxn = this;
            globals.Visufplot.Shl.skd.skk = diagrams;
            globals.Visufplot.Shl.skd.skm = ActiveAxis;
            // Background values are forwarded only for AxisKind 1; for other kinds sbf is cleared,
            // and sbg and sbh keep whatever was stored in them before.
            if ((Config.AxisKind == 1)) {
                globals.Visufplot.Shl.skd.sbf = DrawBackground;
                globals.Visufplot.Shl.skd.sbg = ((uint)(BackgroundColor));
                globals.Visufplot.Shl.skd.sbh = ((uint)(BackgroundAltColor));
            }
            else {
                globals.Visufplot.Shl.skd.sbf = false;
            }
            DrawTicks(globals.Visufplot.Shl.skd, GlobalContext);
        }
        
        /// <summary>
        /// Maps a value to a point: (value − MinValue) / range scales delta through skw, and rjs
        /// combines the result with Position. Example: MinValue 10, MaxValue 50 and value 30 give
        /// (30 − 10) / 40 = 0.5 of delta.
        /// </summary>
        public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector AxisToGlobal(float value, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector result = new PlotVector(GlobalContext);
            PlotVector delta = new PlotVector(GlobalContext);
            float range = 0f;
            range = ((float)(GetRange(GlobalContext)));
            // With a zero range the result stays a default-constructed PlotVector.
            if ((range == 0f)) {
            }
            else {
                delta = ((PlotVector)(GetDelta(GlobalContext)));
                result = globals.Visufplot.rjs(Position, globals.Visufplot.skw(((value 
                                    - MinValue) / range), delta, GlobalContext), GlobalContext);
            }
            return result;
        }
        
        /// <summary>
        /// Passing true makes DrawTicks use Config.Step and Config.Precision as they are.
        /// </summary>
        public virtual void SetUseTickMarkFixedDistance(bool useFixedDistance, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            UseFixedTickDistance = useFixedDistance;
        }
        
        public virtual void AddVariable(_3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable variable, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Variables.AddVariable(variable, GlobalContext);
        }
        
        /// <summary>
        /// Negative when MaxValue is below MinValue; DrawTicks draws nothing for a range of 0 or
        /// less.
        /// </summary>
        public virtual float GetRange(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            float range = 0f;
            range = ((float)((MaxValue - MinValue)));
            return range;
        }
        
        /// <summary>
        /// Returns the Plots list object itself, so all callers share its enumeration position.
        /// </summary>
        public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerator GetPlotEnumerator(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerator enumerator = default(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerator);
            enumerator = Plots;
            return enumerator;
        }
        
        /// <summary>
        /// Until a nonzero length is set, DrawTicks draws nothing and GlobalToAxis returns 0.
        /// </summary>
        public virtual void SetLength(float length, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Length = ((float)(length));
        }
        
        /// <summary>
        /// ratio = MinValue / (MinValue − MaxValue) is the same fraction AxisToGlobal computes for
        /// value 0; shf scales delta by it and rjs combines the result with Position. Example:
        /// MinValue −10 and MaxValue 30 give span −40 and ratio 0.25.
        /// </summary>
        public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector GetOrigin(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector result = new PlotVector(GlobalContext);
            float span = 0f;
            float ratio = 0f;
            PlotVector delta = new PlotVector(GlobalContext);
            span = ((float)((MinValue - MaxValue)));
            // A span smaller than 1E-07 in magnitude gives ratio 0 instead of a division by almost
            // zero.
            if ((Math.Abs(span) < 1E-07f)) {
                ratio = 0f;
            }
            else {
                ratio = ((float)((MinValue / span)));
            }
            delta = ((PlotVector)(GetDelta(GlobalContext)));
            result = globals.Visufplot.rjs(Position, globals.Visufplot.shf(delta, ratio, GlobalContext), GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Returns skw of Length and the direction vector; DrawAxis combines it with the start
        /// point through rjs to get the end point.
        /// </summary>
        public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector GetDelta(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector result = new PlotVector(GlobalContext);
            PlotVector direction = new PlotVector(GlobalContext);
            direction = GetDirectionVector(GlobalContext);
            result = globals.Visufplot.skw(Length, direction, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Stores copies of config and position, clears the range, gives all five pens width 0 and
        /// color E.apv and sets the label brush to E.apv, then lets SetConfig apply the config's
        /// own colors and font.
        /// </summary>
        public virtual void Initialize(PlotAxisConfig config, PlotVector position, float length, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            config = ((PlotAxisConfig)(config.__getDeepCopy(GlobalContext)));
            position = ((PlotVector)(position.__getDeepCopy(GlobalContext)));
            PenConfig penConfig = new PenConfig(GlobalContext);
            // Config has to hold the new config before SetConfig runs: SetConfig applies only a
            // config whose AxisKind equals the current one, and this assignment makes that check
            // pass.
            Config = ((PlotAxisConfig)(config.__getDeepCopy(GlobalContext)));
            Position = ((PlotVector)(position.__getDeepCopy(GlobalContext)));
            Length = ((float)(length));
            DisplayDriver = displayDriver;
            // The range starts at 0, so SetRange is needed before ticks or AxisToGlobal produce
            // results.
            MinValue = 0f;
            MaxValue = 0f;
            penConfig.Color = ((uint)((globals.Visuelembase.E.apv 
                            * 1)));
            penConfig.Width = 0;
            AxisPen.ApplyConfig(penConfig, GlobalContext);
            MajorTickMarkPen.ApplyConfig(penConfig, GlobalContext);
            MajorTickMarkGridPen.ApplyConfig(penConfig, GlobalContext);
            MinorTickMarkPen.ApplyConfig(penConfig, GlobalContext);
            MinorTickMarkGridPen.ApplyConfig(penConfig, GlobalContext);
            LabelBrush.SetColor(globals.Visuelembase.E.apv, GlobalContext);
            UseFixedTickDistance = false;
            SetConfig(config, GlobalContext);
        }
        
        public virtual void RemoveAllPlots(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Plots.Clear(GlobalContext);
        }
        
        public virtual void SetActiveAxis(bool active, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            ActiveAxis = active;
        }
        
        /// <summary>
        /// Always reports false, whatever inCopyCode is.
        /// </summary>
        public virtual bool IsIdle(bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Uses a default PlotVector as the position and a length of 0, so SetPos and SetLength
        /// have to follow before the axis draws any ticks.
        /// </summary>
        public virtual void Initialize2(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig config, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver displayDriver, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            config = ((PlotAxisConfig)(((PlotAxisConfig)(config)).__getDeepCopy(GlobalContext)));
            PlotVector origin = new PlotVector(GlobalContext);
            Initialize(((PlotAxisConfig)(config)), origin, 0f, displayDriver, GlobalContext);
        }
        
        public virtual short GetAxisType(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short axisType = 0;
            axisType = (Config.AxisKind);
            return axisType;
        }
        
        /// <summary>
        /// Draws from GetPos to GetPos combined with GetDelta: first the line, split by variable
        /// colors, then an arrow head 10 units long at the end, with an angle of Rlo.erj divided by
        /// 7.
        /// </summary>
        public virtual void DrawAxis(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            PlotVector start = new PlotVector(GlobalContext);
            PlotVector delta = new PlotVector(GlobalContext);
            PlotVector end = new PlotVector(GlobalContext);
            start = ((PlotVector)(GetPos(GlobalContext)));
            delta = ((PlotVector)(GetDelta(GlobalContext)));
            end = globals.Visufplot.rjs(start, delta, GlobalContext);
            DrawGridLines(drawContext, AxisPen, start, end, GlobalContext);
            DrawAxisArrow(drawContext, AxisPen, start, end, 10f, ((float)((globals.Visufplot.Rlo.erj 
                            / 7d))), GlobalContext);
        }
        
        /// <summary>
        /// With no variables left, DrawGridLines draws the axis as one line with the passed pen.
        /// </summary>
        public virtual void ClearVariables(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Variables.Clear(GlobalContext);
        }
        
        /// <summary>
        /// Draws the title only while Config.IsDirty is set. Its anchor is Position combined with
        /// delta through rjs, then moved by (5, 0) through rjs for axis type 1, or by (50, 15)
        /// through rkf otherwise.
        /// </summary>
        public virtual void DrawDescription(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            PlotVector textPosition = new PlotVector(GlobalContext);
            PlotVector delta = new PlotVector(GlobalContext);
            PlotVector offset = new PlotVector(GlobalContext);
            bool isUnicode = false;
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext2 drawContext2 = default(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext2);
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4 drawContext4 = default(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4);
            bool hasDrawContext2 = false;
            if (Config.IsDirty) {
                delta = ((PlotVector)(GetDelta(GlobalContext)));
                if ((1 == GetAxisType(GlobalContext))) {
                    offset.X = 5f;
                    offset.Y = 0f;
                    textPosition = globals.Visufplot.rjs(globals.Visufplot.rjs(Position, delta, GlobalContext), offset, GlobalContext);
                }
                else {
                    offset.X = 50f;
                    offset.Y = 15f;
                    textPosition = globals.Visufplot.rkf(globals.Visufplot.rjs(Position, delta, GlobalContext), offset, GlobalContext);
                }
                // Without an IDrawContext2 only Config.Text can be drawn, so DrawText is called
                // with it even when it is empty.
                drawContext2 = drawContext as _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext2;
                hasDrawContext2 = (drawContext2 != null);
                if (((!Config.Text.Equals("") 
                            && (Config.TextBuffer 
                            == globals.Visuelembase.E.yd)) 
                            || (hasDrawContext2 == false))) {
                    drawContext.DrawText(Config.Text.GetString(), textPosition, LabelFont, LabelBrush, 0, 0, GlobalContext);
                }
                else {
                    // TextBuffer is drawn only when Text is empty. If both Text and TextBuffer are
                    // set, or neither is, and the context supports IDrawContext2, neither branch
                    // runs and no title is drawn.
                    if ((Config.Text.Equals("") 
                                && (!(Config.TextBuffer == globals.Visuelembase.E.yd) 
                                && (hasDrawContext2 == true)))) {
                        isUnicode = true;
                        // With no trace variables the buffer is drawn as one string; otherwise
                        // DrawLabelText draws it rotated or one letter at a time.
                        if ((0 == Variables.GetCount(GlobalContext))) {
                            drawContext2.DrawText2(Config.TextBuffer, isUnicode, textPosition, LabelFont, LabelBrush, 0, 0, GlobalContext);
                        }
                        else {
                            drawContext4 = drawContext as _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4;
                            DrawLabelText(drawContext2, drawContext4, isUnicode, textPosition, GlobalContext);
                        }
                    }
                }
            }
        }
        
        public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen GetMinorTickMarkGridPen(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen = default(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen);
            pen = MinorTickMarkGridPen;
            return pen;
        }
        
        /// <summary>
        /// Splits the axis line into equal pieces, one per visible trace variable (at most 20),
        /// each drawn downward from start in that variable's graph color. Example: start.Y 200,
        /// end.Y 0 and four visible variables give the pieces 200–150, 150–100, 100–50 and 50–0.
        /// </summary>
        public virtual void DrawGridLines(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext drawContext, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen, PlotVector start, PlotVector end, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            start = ((PlotVector)(start.__getDeepCopy(GlobalContext)));
            end = ((PlotVector)(end.__getDeepCopy(GlobalContext)));
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.ITraceMgrVariableEnumerator enumerator = default(_3S.ElreVia.VisuInterfaceExtensions.FPlot.ITraceMgrVariableEnumerator);
            _3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable variable = default(_3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable);
            _3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable3 variable3 = default(_3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable3);
            bool visible = false;
            long[] colors;
            int nextIndex = 0;
            int index = 0;
            float totalHeight = 0f;
            float segmentHeight = 0f;
            int[] dimensions = new int[1] {
                    20};
            // colors holds up to 20 entries, and nextIndex always stays one past the number
            // filled.
            colors = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_13(dimensions, GlobalContext);
            nextIndex = 1;
            index = 0;
            totalHeight = 0f;
            segmentHeight = 0f;
            // Without any variables the whole line is drawn once with the given pen.
            if ((0 == Variables.GetCount(GlobalContext))) {
                drawContext.DrawLine(pen, start, end, GlobalContext);
            }
            else {
                enumerator = Variables.GetEnumerator(GlobalContext);
                enumerator.Reset(GlobalContext);
                while (enumerator.MoveNext(GlobalContext)) {
                    variable = enumerator.GetCurrent(GlobalContext);
                    variable3 = variable as _3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable3;
                    if ((variable3 != null)) {
                        visible = variable3.IsVisible(GlobalContext);
                    }
                    else {
                        visible = true;
                    }
                    if (visible) {
                        // A 21st visible variable ends the scan, so later variables get no piece.
                        if ((nextIndex <= 20)) {
                            colors[(nextIndex - 1)] = ((long)((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(variable.GetGraphColor(GlobalContext)) 
                                            * 1)));
                            nextIndex = (nextIndex + 1);
                        }
                        else {
                            break;
                        }
                    }
                }
                totalHeight = ((float)((Math.Abs((start.Y - end.Y)) / 1f)));
                // When variables exist but none is visible, nextIndex stays 1, the loop below runs
                // zero times and no line is drawn.
                segmentHeight = ((float)((totalHeight / (nextIndex - 1))));
                index = 1;
                for (; (index <= (nextIndex - 1)); index = (index + 1)) {
                    // Each piece starts where the previous one ended; end.Y is recomputed from
                    // start.Y in every round, so the decrement after the call does not carry over.
                    end.Y = ((float)((start.Y - segmentHeight)));
                    DrawGridLine(drawContext, pen, start, end, colors[(index - 1)], GlobalContext);
                    end.Y = ((float)((end.Y - segmentHeight)));
                    start.Y = ((float)((start.Y - segmentHeight)));
                }
            }
        }
        
        /// <summary>
        /// Computes the major tick values and positions and passes every tick mark, minor tick run
        /// and label to the graphics object, which is Shl.shm when measuring labels and Shl.skd
        /// when drawing.
        /// </summary>
        public virtual void DrawTicks(IPlotGraphics graphics, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            float range = 0f;
            AxisLimits majorTicks = default(AxisLimits);
            AxisLimits minorTicks = default(AxisLimits);
            PlotVector unitVector = new PlotVector(GlobalContext);
            long subdivisions = 0;
            float step = 0f;
            float firstTick = 0f;
            int tickCount = 0;
            PlotVector normal = new PlotVector(GlobalContext);
            float minorStep = 0f;
            int minorCount = 0;
            float tickValue = 0f;
            int tickIndex = 0;
            PlotVector tickPosition = new PlotVector(GlobalContext);
            char[] label;
            bool labelFlag = false;
            int trailingMinorCount = 0;
            float temp = 0f;
            IPlotResizable resizable = default(IPlotResizable);
            range = ((float)(GetRange(GlobalContext)));
            majorTicks = Config.Limits;
            minorTicks = Config.DefaultLimits;
            // Nothing is drawn for a zero length, a range or Config.Spacing of 0 or less, or when
            // Config.Limits equals E.yd.
            if (((((0f == GetLength(GlobalContext)) 
                        || (range <= 0f)) 
                        || (Config.Spacing <= 0f)) 
                        || (majorTicks == globals.Visuelembase.E.yd))) {
            }
            else {
                // unitVector is shd of delta and range; a tick's offset from Position is skw of
                // (tickValue − MinValue) and unitVector.
                unitVector = globals.Visufplot.shd(((PlotVector)(GetDelta(GlobalContext))), range, GlobalContext);
                subdivisions = ((long)((_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(Config.Precision) * 1)));
                step = ((float)((Config.Step * 1f)));
                // Unless fixed distances are requested, the configured step and subdivision count
                // are replaced by ComputeTickSpacing's results.
                if ((UseFixedTickDistance == false)) {
                    _3S.ElreVia.ConvertedIECCode.LongWrapper subdivisionWrapper = new _3S.ElreVia.ConvertedIECCode.LongWrapper(0);
                    float computedStep = ((float)(ComputeTickSpacing(range, GetLength(GlobalContext), Config, subdivisionWrapper, GlobalContext)));
                    subdivisions = subdivisionWrapper.value;
                    step = computedStep;
                }
                // The first tick is the smallest multiple of step that is not below MinValue, and
                // tickCount covers all multiples up to MaxValue. Example: MinValue 3, MaxValue 47
                // and step 10 give ceil(0.3) = 1, so firstTick is 10, and floor(37 / 10) = 3, so
                // tickCount is 4: ticks at 10, 20, 30 and 40.
                temp = ((float)((MinValue / step)));
                temp = ((float)(Math.Ceiling(temp)));
                firstTick = ((float)((temp * step)));
                temp = ((float)(((MaxValue - firstTick) / step)));
                temp = ((float)(Math.Floor(temp)));
                // The Max with 0 keeps at least one tick: MinValue 3, MaxValue 7 and step 10 give
                // floor(−0.3) = −1, so tickCount is 1 and a single tick at 10 is placed.
                tickCount = (1 + Math.Max(((short)(0)), _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(temp)));
                // The normal is (0, 1) for AxisKind 0 and (−1, 0) for other kinds; tick marks and
                // labels are offset along it.
                if ((0 == Config.AxisKind)) {
                    normal.X = 0f;
                    normal.Y = 1f;
                }
                else {
                    normal.X = (0f - 1f);
                    normal.Y = 0f;
                }
                // Example: step 10 with 5 subdivisions gives minorStep 2.
                minorStep = ((float)((step / subdivisions)));
                // A resizable graphics object first gets a separate BeginDraw/EndDraw pass that
                // reports every major tick position through SetBounds, before the real drawing
                // pass.
                if (((resizable = graphics as IPlotResizable) != null)) {
                    graphics.BeginDraw(GlobalContext);
                    tickValue = ((float)(firstTick));
                    tickIndex = 0;
                    for (; (tickIndex <= (tickCount - 1)); tickIndex = (tickIndex + 1)) {
                        tickValue = ((float)((firstTick + (tickIndex * step))));
                        tickPosition = globals.Visufplot.rjs(Position, globals.Visufplot.skw((tickValue - MinValue), unitVector, GlobalContext), GlobalContext);
                        resizable.SetBounds(tickPosition, GlobalContext);
                    }
                    graphics.EndDraw(GlobalContext);
                }
                graphics.BeginDraw(GlobalContext);
                // Minor ticks before the first major tick: continuing the example, floor((10 − 3)
                // / 2) = 3 are requested, starting at firstTick with a negative step.
                if ((minorTicks != globals.Visuelembase.E.yd)) {
                    temp = ((float)(((firstTick - MinValue) / minorStep)));
                    temp = ((float)(Math.Floor(temp)));
                    minorCount = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(temp);
                    graphics.DrawLine(firstTick, (0f - minorStep), minorCount, unitVector, normal, GlobalContext);
                }
                tickValue = ((float)(firstTick));
                tickIndex = 0;
                for (; (tickIndex <= (tickCount - 1)); tickIndex = (tickIndex + 1)) {
                    tickValue = ((float)((firstTick + (tickIndex * step))));
                    tickPosition = globals.Visufplot.rjs(Position, globals.Visufplot.skw((tickValue - MinValue), unitVector, GlobalContext), GlobalContext);
                    // Logarithmic limits add a DrawFrame call at each major tick.
                    if (majorTicks.IsLogarithmic) {
                        graphics.DrawFrame(tickPosition, GlobalContext);
                    }
                    // The tick mark is a rectangle from the tick position to that position moved
                    // by majorTicks.Padding along the normal.
                    graphics.FillRectangle(tickPosition, globals.Visufplot.rjs(tickPosition, globals.Visufplot.skw(majorTicks.Padding, normal, GlobalContext), GlobalContext), GlobalContext);
                    // Each gap between major ticks gets subdivisions − 1 minor ticks; the last
                    // major tick is skipped here because the call after the loop fills the span
                    // beyond it.
                    if (((minorTicks != globals.Visuelembase.E.yd) 
                                && (tickIndex != (tickCount - 1)))) {
                        graphics.DrawLine(tickValue, minorStep, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_INT((subdivisions - 1)), unitVector, normal, GlobalContext);
                    }
                    // Labels are formatted from the tick value with the step passed along, and the
                    // formatter's flag output goes to DrawText together with the text.
                    if (Config.IsVisible) {
                        _3S.ElreVia.ConvertedIECCode.BoolWrapper flagWrapper = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(false);
                        char[] labelText = Config.ValueFormatter.TValueToStr(tickValue, step, flagWrapper, GlobalContext);
                        labelFlag = flagWrapper.value;
                        label = labelText;
                        graphics.DrawText(label, labelFlag, tickPosition, normal, globals.Visufplot.sod(unitVector, GlobalContext), GlobalContext);
                    }
                }
                // tickValue still holds the last major tick, so the trailing minor ticks run
                // toward MaxValue: with the last tick at 40, MaxValue 47 and minorStep 2, floor(7
                // / 2) = 3.
                if ((minorTicks != globals.Visuelembase.E.yd)) {
                    temp = ((float)(((MaxValue - tickValue) / minorStep)));
                    temp = ((float)(Math.Floor(temp)));
                    trailingMinorCount = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(temp);
                    graphics.DrawLine(tickValue, minorStep, trailingMinorCount, unitVector, normal, GlobalContext);
                }
                graphics.EndDraw(GlobalContext);
            }
        }
        
        /// <summary>
        /// Starts from Config.Spacing, multiplies it by label factors from LabelIndices while more
        /// labels would appear than the length allows, then divides it by tick factors while fewer
        /// than 3 would remain. It returns the resulting spacing and writes the subdivision count,
        /// never below 2, into subdivisions.
        /// </summary>
        public virtual float ComputeTickSpacing(float range, float length, PlotAxisConfig config, _3S.ElreVia.ConvertedIECCode.LongWrapper subdivisions, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            config = ((PlotAxisConfig)(config.__getDeepCopy(GlobalContext)));
            float spacing = 0f;
            double baseSpacing = 0;
            double labelCount = 0;
            double majorFactor = 0;
            double pixelsPerLabel = 0;
            double minorFactor = 0;
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerator labelEnumerator = default(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerator);
            double upperBound = 0;
            long currentValue = 0;
            double ratio = 0;
            // upperBound is the largest float value; both loop guards stop a factor from growing
            // past it.
            upperBound = 3.4028234663852886E+38;
            baseSpacing = ((double)((config.Spacing * 1)));
            ratio = ((double)((range / baseSpacing)));
            // Each label count is estimated as 1 plus soe of range divided by the current spacing.
            ratio = globals.Visufplot.soe(ratio, GlobalContext);
            labelCount = (1 + ratio);
            ValueSet.Clear(GlobalContext);
            labelEnumerator = config.LabelIndices.GetEnumerator(GlobalContext);
            labelEnumerator.MoveNext(GlobalContext);
            majorFactor = 1;
            // An AxisKind 0 axis allows one label per 150 units of length, any other kind one per
            // 50.
            if ((0 == config.AxisKind)) {
                pixelsPerLabel = 150;
            }
            else {
                pixelsPerLabel = 50;
            }
            // The allowed label count is length / pixelsPerLabel clamped to 3..11. Example: an
            // AxisKind 0 axis 600 long allows 4 labels, and another kind 1000 long gives 20,
            // capped at 11.
            while (((labelCount > Math.Min(11, Math.Max(3, (length / pixelsPerLabel)))) 
                        && (majorFactor <= (upperBound / (labelEnumerator.GetCurrent(GlobalContext) * baseSpacing))))) {
                currentValue = ((long)((labelEnumerator.GetCurrent(GlobalContext) * 1)));
                _3S.ElreVia.ConvertedIECCode.LongWrapper valueWrapper = new _3S.ElreVia.ConvertedIECCode.LongWrapper();
                valueWrapper.value = currentValue;
                // Each applied factor is recorded in ValueSet so that the tick phase below can
                // walk it together with TickIndices.
                ValueSet.AddValue(valueWrapper, GlobalContext);
                currentValue = valueWrapper.value;
                majorFactor = (majorFactor * labelEnumerator.GetCurrent(GlobalContext));
                ratio = ((double)((range / (baseSpacing * majorFactor))));
                ratio = globals.Visufplot.soe(ratio, GlobalContext);
                labelCount = (1 + ratio);
                labelEnumerator.MoveNext(GlobalContext);
            }
            // UdintEnumerator walks ValueSet together with Config.TickIndices; its first value
            // also supplies the subdivision count when the loop below does not run.
            UdintEnumerator.Initialize(ValueSet, config.TickIndices, GlobalContext);
            UdintEnumerator.MoveNext(GlobalContext);
            minorFactor = 1;
            // Runs only while fewer than 3 labels remain; each factor shrinks the spacing, since
            // majorFactor is divided by the growing minorFactor.
            while (((labelCount < 3) 
                        && (minorFactor <= (upperBound / UdintEnumerator.GetCurrent(GlobalContext))))) {
                minorFactor = (minorFactor * UdintEnumerator.GetCurrent(GlobalContext));
                ratio = ((double)((range / (baseSpacing * (majorFactor / minorFactor)))));
                ratio = globals.Visufplot.soe(ratio, GlobalContext);
                labelCount = (1 + ratio);
                UdintEnumerator.MoveNext(GlobalContext);
            }
            // subdivisions takes the enumerator's current value, but never less than 2.
            subdivisions.value = ((long)((Math.Max(2, UdintEnumerator.GetCurrent(GlobalContext)) * 1)));
            // Example: Spacing 1, majorFactor 10 and minorFactor 2 give a spacing of 5.
            spacing = ((float)(((majorFactor / minorFactor) * baseSpacing)));
            return spacing;
        }
        
        /// <summary>
        /// DrawTickMarksAndGrid passes these values on only for AxisKind 1.
        /// </summary>
        public virtual void SetDrawBackground(bool draw, long color, long altColor, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            DrawBackground = draw;
            BackgroundColor = ((uint)((color * 1)));
            BackgroundAltColor = ((uint)((altColor * 1)));
        }
        
        public virtual void OnIdle(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual float GetLength(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            float length = 0f;
            length = ((float)(Length));
            return length;
        }
        
        public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen GetMajorTickMarkPen(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen pen = default(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IPen);
            pen = MajorTickMarkPen;
            return pen;
        }
        
        /// <summary>
        /// Draws TextBuffer in one call when the IDrawContext4 supports text rotation. Otherwise it
        /// draws the text one character at a time downward, stepping by Config.Title.rxf, the value
        /// SetConfig stores as the label font size.
        /// </summary>
        public virtual void DrawLabelText(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext2 drawContext2, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4 drawContext4, bool isUnicode, PlotVector position, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            position = ((PlotVector)(position.__getDeepCopy(GlobalContext)));
            _3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString fullText = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, ((ushort)(16)), GlobalContext);
            long stringType = 0;
            int bufferSize = 0;
            short charCount = 0;
            short charIndex = 0;
            _3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString character = new _3S.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, ((ushort)(16)), GlobalContext);
            char[] charBuffer;
            int[] dimensions = new int[1] {
                    4};
            charBuffer = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_29(dimensions, GlobalContext);
            // drawContext4 is compared with E.yd before use, because DrawDescription passes the
            // result of an as-cast.
            if (((drawContext4 != globals.Visuelembase.E.yd) 
                        && drawContext4.IsTextRotationSupported(GlobalContext))) {
                drawContext4.DrawText4(Config.TextBuffer, isUnicode, position, LabelFont, LabelBrush, 0, 0, 1, true, GlobalContext);
            }
            else {
                // The Unicode case uses stringType 17 and a size of 2 × (fnj + 1); the other case
                // uses 16 and etw + 1. SetBuffer receives these so that fullText spans the whole
                // buffer.
                if (isUnicode) {
                    stringType = 17;
                    bufferSize = (2 
                                * (globals.Stringutils.fnj(Config.TextBuffer, GlobalContext) + 1));
                }
                else {
                    stringType = 16;
                    bufferSize = (globals.Stringutils.etw(Config.TextBuffer, GlobalContext) + 1);
                }
                fullText.SetBuffer(Config.TextBuffer, _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UINT(bufferSize), stringType, GlobalContext);
                charCount = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(fullText.GetLength(GlobalContext));
                if ((0 < charCount)) {
                    // character wraps the 4-element charBuffer, and each round CopyRangeTo(1,
                    // charIndex, ...) fills it from fullText before it is drawn.
                    character.SetBuffer(charBuffer, 4, stringType, GlobalContext);
                    charIndex = 1;
                    for (; (charIndex <= charCount); charIndex = ((short)((charIndex + 1)))) {
                        fullText.CopyRangeTo(1, charIndex, character, GlobalContext);
                        drawContext2.DrawText2(character.chars, isUnicode, position, LabelFont, LabelBrush, 0, 0, GlobalContext);
                        // Example: rxf 12 and a starting position.Y of 100 put three characters at
                        // 100, 112 and 124.
                        position.Y = ((float)((position.Y + Config.Title.rxf)));
                    }
                }
            }
        }
        
        /// <summary>
        /// Accepts only a config with the same AxisKind; any other is logged through Gb and leaves
        /// the axis unchanged. On success it stores a copy and restyles the label brush and axis
        /// pen from Config.Offset, the major pens from Config.Limits, the minor pens from
        /// Config.DefaultLimits and the font from Config.Title.
        /// </summary>
        public virtual void SetConfig(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig config, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            config = ((PlotAxisConfig)(((PlotAxisConfig)(config)).__getDeepCopy(GlobalContext)));
            PenConfig penConfig = new PenConfig(GlobalContext);
            if ((Config.AxisKind == ((PlotAxisConfig)(config)).AxisKind)) {
                Config = ((PlotAxisConfig)(((PlotAxisConfig)(config)).__getDeepCopy(GlobalContext)));
                LabelBrush.SetColor(Config.Offset, GlobalContext);
                penConfig.Color = ((uint)((Config.Offset 
                                * 1)));
                // Only the axis pen is built here with width 0; the four tick pens get their
                // settings from the Limits and DefaultLimits entries instead.
                penConfig.Width = 0;
                AxisPen.ApplyConfig(penConfig, GlobalContext);
                MajorTickMarkPen.ApplyConfig(Config.Limits.Minimum, GlobalContext);
                MajorTickMarkGridPen.ApplyConfig(Config.Limits.Maximum, GlobalContext);
                MinorTickMarkPen.ApplyConfig(Config.DefaultLimits.Minimum, GlobalContext);
                MinorTickMarkGridPen.ApplyConfig(Config.DefaultLimits.Maximum, GlobalContext);
                LabelFontImpl.Name.__MOVE(Config.Title.rxe);
                LabelFontImpl.Size = ((float)(Config.Title.rxf));
                LabelFontImpl.Flags = ((uint)((Config.Title.rxg * 1)));
            }
            else {
                globals.Visuelembase.Gb(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(44, "VisuFbPlotAxis.SetConfig: Type must be equal"), globals.Cmplog.Evw.ewa, GlobalContext);
            }
        }
    }
}
