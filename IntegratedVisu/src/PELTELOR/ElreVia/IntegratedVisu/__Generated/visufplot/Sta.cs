/*
 * Models one plot axis whose value range is a pair of 64-bit integers and whose on-screen extent
 * is a start point plus a length along a direction set by the configured axis kind. Initialize or
 * SetConfig loads a PlotAxisConfig that sets the pens, label brush and title font. SetRange or
 * SetRange2 set the range, and AxisToGlobal2 and GlobalToAxis2 then map values to points and back
 * by linear interpolation over that range. DrawAxis draws the arrow line and DrawDescription the
 * text near its end. DrawTickMarksAndGrid and MeasureAxisLabels load a shared component on the
 * global context and hand it to the PlotAxis2 helper in stf. The float-based members wrap the
 * long-based ones, and __MOVE makes deep copies whose pen, brush, font and provider references
 * stay bound to the copy's own objects.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using global::PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using global::PELTELOR.ElreVia.VisuInterfaceExtensions.Base;
    using global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    
    
    public class Sta : IPlotAxis3, IPlotAxis2, IPlotAxis, Sbe, IPlotAxisConfigurationProvider {
        /// <summary>
        /// Axis configuration; its AxisKind picks the direction in rmc and decides whether
        /// SetConfig accepts a new config.
        /// </summary>
        public PlotAxisConfig rjo;
        
        /// <summary>
        /// Global position of the axis start, the point that the range minimum sry maps to.
        /// </summary>
        public PlotVector rjp;
        
        /// <summary>
        /// Axis length in global units; GetDelta scales the direction by it, and GlobalToAxis2
        /// returns 0 while it is 0.
        /// </summary>
        public float rjq;
        
        /// <summary>
        /// Display driver passed to Initialize; __MOVE shares this reference rather than copying
        /// it.
        /// </summary>
        public IDisplayDriver qsu;
        
        /// <summary>
        /// Range minimum, with srz below as the maximum, both whole numbers; they start at 0, so
        /// the range is 0 until SetRange or SetRange2 succeeds, and Initialize resets both to 0.
        /// </summary>
        public long sry;
        
        public long srz;
        
        /// <summary>
        /// The five pens and the brush and font after them are owned objects; the interface fields
        /// rke to rkk start out pointing at them, and the drawing and getter code works through
        /// those interface fields.
        /// </summary>
        public PlotPen rjt;
        
        public PlotPen rju;
        
        public PlotPen rjv;
        
        public PlotPen rjw;
        
        public PlotPen rjx;
        
        public PlotBrush rjy;
        
        public FontInfo rjz;
        
        /// <summary>
        /// Pen for the axis line and arrow head, used by DrawAxis; SetConfig colors it from
        /// rjo.Offset.
        /// </summary>
        public IPen rke;
        
        /// <summary>
        /// rkf to rki are returned by GetMajorTickMarkPen, GetMajorTickMarkGridPen,
        /// GetMinorTickMarkPen and GetMinorTickMarkGridPen in that order; SetConfig fills them from
        /// Limits.Minimum, Limits.Maximum, DefaultLimits.Minimum and DefaultLimits.Maximum.
        /// </summary>
        public IPen rkf;
        
        public IPen rkg;
        
        public IPen rkh;
        
        public IPen rki;
        
        /// <summary>
        /// Brush for the description text, also returned by GetLabelBrush.
        /// </summary>
        public IBrush rkj;
        
        /// <summary>
        /// Font for the description text, returned by GetFont.
        /// </summary>
        public IFont rkk;
        
        /// <summary>
        /// Fixed-distance tick flag read through IsTickMarkFixedDistance; set by
        /// SetUseTickMarkFixedDistance and reset to false by Initialize.
        /// </summary>
        public bool rkl;
        
        /// <summary>
        /// Value formatter set by SetAxisValueFormatter; __MOVE shares it rather than copying it.
        /// </summary>
        public IAxisValueFormatter2 ste;
        
        /// <summary>
        /// Helper whose rnh measures or draws tick marks and grid; DrawTickMarksAndGrid copies sti
        /// and stj into it first.
        /// </summary>
        public PlotAxis2 stf;
        
        /// <summary>
        /// Configuration provider handed to stf.rnh; __init points it at this axis, and __MOVE
        /// keeps that self-reference pointing at the copy.
        /// </summary>
        public IPlotAxisConfigurationProvider swn;
        
        /// <summary>
        /// stj is set through sbg; stj and sti are pushed into stf on each DrawTickMarksAndGrid
        /// call.
        /// </summary>
        public short stj;
        
        public bool sti;
        
        /// <summary>
        /// Label alignment written into the shared Scale component before ticks are drawn; __init
        /// sets it to 1.
        /// </summary>
        public short sbs;
        
        /// <summary>
        /// Runs __init through arm, so every field holds a fresh object before any other call;
        /// arm's result is discarded.
        /// </summary>
        public Sta(IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Resets every field and creates new owned pens, brush, font, config and tick helper, then
        /// aims each interface field at its matching owned object, so configuring rke, for example,
        /// changes rjt.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            this.rjo = new PlotAxisConfig(GlobalContext);
            this.rjp = new PlotVector(GlobalContext);
            this.rjq = 0;
            this.qsu = null;
            this.sry = 0;
            this.srz = 0;
            this.rjt = new PlotPen(GlobalContext);
            this.rju = new PlotPen(GlobalContext);
            this.rjv = new PlotPen(GlobalContext);
            this.rjw = new PlotPen(GlobalContext);
            this.rjx = new PlotPen(GlobalContext);
            this.rjy = new PlotBrush(GlobalContext);
            this.rjz = new FontInfo(GlobalContext);
            this.rke = this.rjt;
            this.rkf = this.rju;
            this.rkg = this.rjv;
            this.rkh = this.rjw;
            this.rki = this.rjx;
            this.rkj = this.rjy;
            this.rkk = this.rjz;
            this.rkl = false;
            this.ste = null;
            this.stf = new PlotAxis2(GlobalContext);
            this.swn = this;
            this.stj = 0;
            this.sti = false;
            this.sbs = 1;
        }
        
        /// <summary>
        /// The constructor builds a fully initialized instance, and __MOVE then replaces its fields
        /// with copies of this one's.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            Sta __Result = new Sta(GlobalContext);
            __Result.__MOVE(this, GlobalContext);
            return __Result;
        }
        
        /// <summary>
        /// Deep-copies owned objects and copies value fields from obj, which must be a Sta or the
        /// cast throws; qsu and ste stay shared references.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            Sta __src_obj = ((Sta)(obj));
            this.rjo = ((PlotAxisConfig)(__src_obj.rjo.__getDeepCopy(GlobalContext)));
            this.rjp = ((PlotVector)(__src_obj.rjp.__getDeepCopy(GlobalContext)));
            this.rjq = __src_obj.rjq;
            this.qsu = __src_obj.qsu;
            this.sry = __src_obj.sry;
            this.srz = __src_obj.srz;
            this.rjt = ((PlotPen)(__src_obj.rjt.__getDeepCopy(GlobalContext)));
            this.rju = ((PlotPen)(__src_obj.rju.__getDeepCopy(GlobalContext)));
            this.rjv = ((PlotPen)(__src_obj.rjv.__getDeepCopy(GlobalContext)));
            this.rjw = ((PlotPen)(__src_obj.rjw.__getDeepCopy(GlobalContext)));
            this.rjx = ((PlotPen)(__src_obj.rjx.__getDeepCopy(GlobalContext)));
            this.rjy = ((PlotBrush)(__src_obj.rjy.__getDeepCopy(GlobalContext)));
            this.rjz = ((FontInfo)(__src_obj.rjz.__getDeepCopy(GlobalContext)));
            // If the source's interface field pointed at its own owned pen, the copy points at its
            // own new pen; otherwise the outside object is shared. Without this the copy would
            // draw with the source's pens. The lines below follow the same rule.
            this.rke = ((__src_obj.rke == __src_obj.rjt) ? this.rjt : __src_obj.rke);
            this.rkf = ((__src_obj.rkf == __src_obj.rju) ? this.rju : __src_obj.rkf);
            this.rkg = ((__src_obj.rkg == __src_obj.rjv) ? this.rjv : __src_obj.rkg);
            this.rkh = ((__src_obj.rkh == __src_obj.rjw) ? this.rjw : __src_obj.rkh);
            this.rki = ((__src_obj.rki == __src_obj.rjx) ? this.rjx : __src_obj.rki);
            this.rkj = ((__src_obj.rkj == __src_obj.rjy) ? this.rjy : __src_obj.rkj);
            this.rkk = ((__src_obj.rkk == __src_obj.rjz) ? this.rjz : __src_obj.rkk);
            this.rkl = __src_obj.rkl;
            this.ste = __src_obj.ste;
            this.stf = ((PlotAxis2)(__src_obj.stf.__getDeepCopy(GlobalContext)));
            // A provider that was the source itself becomes this copy; an outside provider is
            // shared.
            this.swn = ((__src_obj.swn == __src_obj) ? this : __src_obj.swn);
            this.stj = __src_obj.stj;
            this.sti = __src_obj.sti;
            this.sbs = __src_obj.sbs;
        }
        
        /// <summary>
        /// Reinitializes all fields through __init; dqc and baj are not read, and the result is
        /// always false.
        /// </summary>
        public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool arm = false;
            return arm;
        }
        
        public virtual IFont GetFont(IGlobalContext GlobalContext) {
            IFont GetFont = default(IFont);
            GetFont = this.rkk;
            return GetFont;
        }
        
        /// <summary>
        /// Works on a copy of the interval and stores Start and End converted with REAL_TO_LINT, so
        /// fractional bounds lose their fraction. If IsInvalidInterval rejects the interval, a
        /// message is logged and the old range stays.
        /// </summary>
        public virtual void SetRange(IVisuStructInterval qyw, IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            qyw = ((PlotInterval)(((PlotInterval)(qyw)).__getDeepCopy(GlobalContext)));
            if (__context.Visufplot.IsInvalidInterval(((PlotInterval)(qyw)), GlobalContext)) {
                __context.Visuelembase.LogMessage(new __IecString(38, "VisuFbPlotAxis.SetRange: invalid range"), __context.Cmplog.EventFlags.FlagC, GlobalContext);
            }
            else {
                this.sry = __ConversionFunctions.REAL_TO_LINT(((PlotInterval)(qyw)).Start);
                this.srz = __ConversionFunctions.REAL_TO_LINT(((PlotInterval)(qyw)).End);
            }
        }
        
        /// <summary>
        /// Delegates to GlobalToAxis2, so the result is always a whole number cast to float.
        /// </summary>
        public virtual float GlobalToAxis(IVisuStructVector qqv, IGlobalContext GlobalContext) {
            qqv = ((PlotVector)(((PlotVector)(qqv)).__getDeepCopy(GlobalContext)));
            float GlobalToAxis;
            GlobalToAxis = ((float)(this.GlobalToAxis2(((PlotVector)(qqv)), GlobalContext)));
            return GlobalToAxis;
        }
        
        /// <summary>
        /// Long-valued counterpart of SetRange: Min and Max are stored unchanged when
        /// IsInvalidLongInterval accepts the interval; otherwise a message is logged and the old
        /// range stays.
        /// </summary>
        public virtual void SetRange2(IVisuStructLintInterval qyw, IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            qyw = ((LongInterval)(((LongInterval)(qyw)).__getDeepCopy(GlobalContext)));
            if (__context.Visufplot.IsInvalidLongInterval(((LongInterval)(qyw)), GlobalContext)) {
                __context.Visuelembase.LogMessage(new __IecString(39, "VisuFbPlotAxis.SetRange2: invalid range"), __context.Cmplog.EventFlags.FlagC, GlobalContext);
            }
            else {
                this.sry = ((LongInterval)(qyw)).Min;
                this.srz = ((LongInterval)(qyw)).Max;
            }
        }
        
        /// <summary>
        /// Casting long to float keeps about 24 bits of precision, so a minimum of 16,777,217 comes
        /// back as 16,777,216; GetMinVal2 returns the exact value.
        /// </summary>
        public virtual float GetMinVal(IGlobalContext GlobalContext) {
            float GetMinVal;
            GetMinVal = ((float)(this.sry));
            return GetMinVal;
        }
        
        public virtual long GetMinVal2(IGlobalContext GlobalContext) {
            long GetMinVal2;
            GetMinVal2 = this.sry;
            return GetMinVal2;
        }
        
        /// <summary>
        /// Same float conversion as GetMinVal, applied to srz.
        /// </summary>
        public virtual float GetMaxVal(IGlobalContext GlobalContext) {
            float GetMaxVal;
            GetMaxVal = ((float)(this.srz));
            return GetMaxVal;
        }
        
        public virtual bool IsTickMarkFixedDistance(IGlobalContext GlobalContext) {
            bool IsTickMarkFixedDistance;
            IsTickMarkFixedDistance = this.rkl;
            return IsTickMarkFixedDistance;
        }
        
        /// <summary>
        /// Returns a deep copy, so changes to the result do not reach the axis; the PlotAxisConfig
        /// created on the first line is replaced.
        /// </summary>
        public virtual IVisuStructPlotAxisConfig GetConfig(IGlobalContext GlobalContext) {
            IVisuStructPlotAxisConfig GetConfig = new PlotAxisConfig(GlobalContext);
            GetConfig = ((PlotAxisConfig)(this.rjo.__getDeepCopy(GlobalContext)));
            return GetConfig;
        }
        
        public virtual long GetMaxVal2(IGlobalContext GlobalContext) {
            long GetMaxVal2;
            GetMaxVal2 = this.srz;
            return GetMaxVal2;
        }
        
        /// <summary>
        /// Draws a line from qxq to qxr, then a filled triangle whose tip is qxr. The other two
        /// corners are a scaled vector built from the line direction and rrg, rotated by +rrh and
        /// -rrh and subtracted from qxr. The brush comes from the same pen.
        /// </summary>
        public virtual void axf(IDrawContext qqd, IPen qqe, PlotVector qxq, PlotVector qxr, float rrg, float rrh, IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            qxq = ((PlotVector)(qxq.__getDeepCopy(GlobalContext)));
            qxr = ((PlotVector)(qxr.__getDeepCopy(GlobalContext)));
            PlotVector direction = new PlotVector(GlobalContext);
            PlotVector scaledUnit = new PlotVector(GlobalContext);
            Rlu rotationLeft = new Rlu(GlobalContext);
            Rlu rotationRight = new Rlu(GlobalContext);
            PlotVector[] arrowHead;
            int[] __size_arrowHead = new int[1];
            __size_arrowHead[0] = 3;
            arrowHead = __ArrayCopy.__CREATE_44(__size_arrowHead, GlobalContext);
            arrowHead[0] = new PlotVector(GlobalContext);
            arrowHead[1] = new PlotVector(GlobalContext);
            arrowHead[2] = new PlotVector(GlobalContext);
            // The line is drawn before the head is filled, so the head covers the line's end.
            qqd.DrawLine(qqe, ((IVisuStructVector)(qxq)), ((IVisuStructVector)(qxr)), GlobalContext);
            direction = __context.Visufplot.VectorSub(qxr, qxq, GlobalContext);
            // The head vector is the unit direction scaled by rrg, passed through
            // VectorLimitLength with the line's own length as limit. Example: qxq (0, 0), qxr
            // (100, 0), rrg 10 gives direction (100, 0), unit (1, 0), scaled (10, 0).
            scaledUnit = __context.Visufplot.VectorLimitLength(__context.Visufplot.VectorScale(__context.Visufplot.VectorNormalize(direction, GlobalContext), rrg, GlobalContext), __context.Visufplot.VectorLength(direction, GlobalContext), GlobalContext);
            rotationLeft = __context.Visufplot.RotationMatrix(rrh, GlobalContext);
            rotationRight = __context.Visufplot.RotationMatrix((0 - rrh), GlobalContext);
            arrowHead[0] = ((PlotVector)(qxr.__getDeepCopy(GlobalContext)));
            // Rotating that vector by +rrh and -rrh and subtracting it from the tip gives the two
            // back corners, one on each side of the line.
            arrowHead[1] = __context.Visufplot.VectorSub(qxr, rotationLeft.rlv(scaledUnit, GlobalContext), GlobalContext);
            arrowHead[2] = __context.Visufplot.VectorSub(qxr, rotationRight.rlv(scaledUnit, GlobalContext), GlobalContext);
            qqd.FillPolygon(qqe.GetBrush(GlobalContext), arrowHead, ((short)(3)), GlobalContext);
        }
        
        public virtual IPen GetMinorTickMarkPen(IGlobalContext GlobalContext) {
            IPen GetMinorTickMarkPen = default(IPen);
            GetMinorTickMarkPen = this.rkh;
            return GetMinorTickMarkPen;
        }
        
        /// <summary>
        /// Stores a copy of ui, so later changes to the caller's vector do not move the axis.
        /// </summary>
        public virtual void SetPos(IVisuStructVector ui, IGlobalContext GlobalContext) {
            ui = ((PlotVector)(((PlotVector)(ui)).__getDeepCopy(GlobalContext)));
            this.rjp = ((PlotVector)(((PlotVector)(ui)).__getDeepCopy(GlobalContext)));
        }
        
        public virtual IBrush GetLabelBrush(IGlobalContext GlobalContext) {
            IBrush GetLabelBrush = default(IBrush);
            GetLabelBrush = this.rkj;
            return GetLabelBrush;
        }
        
        /// <summary>
        /// Loads the shared Ticks component on the global context with the measurer, width array,
        /// scale and title-derived values, lets stf.rnh process it with the true flag, and reads
        /// back TotalExtent. Ticks lives on the global context rather than on this axis, so rnh
        /// sees only what was written here on this call.
        /// </summary>
        public virtual short MeasureAxisLabels(IStringApproxMeasurer rfi, short[] rfj, float rhv, IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            short MeasureAxisLabels = 0;
            __context.Visufplot.ChartComponents.Ticks.SimpleMeasurer = rfi;
            __context.Visufplot.ChartComponents.Ticks.Widths = rfj;
            __context.Visufplot.ChartComponents.Ticks.Scale = rhv;
            __context.Visufplot.ChartComponents.Ticks.Text = this.rjo.Title.Text.GetString();
            // Title.Rotation goes to FontId through REAL_TO_INT, and Title.Color is masked to its
            // low 32 bits for Flags.
            __context.Visufplot.ChartComponents.Ticks.FontId = __ConversionFunctions.REAL_TO_INT(this.rjo.Title.Rotation);
            __context.Visufplot.ChartComponents.Ticks.Flags = (this.rjo.Title.Color & 4294967295);
            this.stf.rnh(this.swn, __context.Visufplot.ChartComponents.Ticks, true, GlobalContext);
            MeasureAxisLabels = __context.Visufplot.ChartComponents.Ticks.TotalExtent;
            return MeasureAxisLabels;
        }
        
        /// <summary>
        /// Returns a copy of the start position, not rjp itself.
        /// </summary>
        public virtual IVisuStructVector GetPos(IGlobalContext GlobalContext) {
            IVisuStructVector GetPos = new PlotVector(GlobalContext);
            GetPos = ((PlotVector)(this.rjp.__getDeepCopy(GlobalContext)));
            return GetPos;
        }
        
        public virtual IPen GetMajorTickMarkGridPen(IGlobalContext GlobalContext) {
            IPen GetMajorTickMarkGridPen = default(IPen);
            GetMajorTickMarkGridPen = this.rkg;
            return GetMajorTickMarkGridPen;
        }
        
        /// <summary>
        /// Unlike GetConfig, returns the stored object itself, so edits made through the result act
        /// on rjo directly.
        /// </summary>
        public virtual IVisuStructPlotAxisConfig GetConfiguration(IGlobalContext GlobalContext) {
            IVisuStructPlotAxisConfig GetConfiguration = default(IVisuStructPlotAxisConfig);
            GetConfiguration = this.rjo;
            return GetConfiguration;
        }
        
        /// <summary>
        /// Fills the shared Scale component with the draw context, this axis, the diagrams and the
        /// label alignment, syncs sti and stj into stf, and has stf.rnh draw with the false flag.
        /// Afterwards rui.rlg on the chart components is set to false.
        /// </summary>
        public virtual void DrawTickMarksAndGrid(IDrawContext qqd, IPlotDiagramEnumerable rcp, IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            __context.Visufplot.ChartComponents.Scale.DrawContext = qqd;
            __context.Visufplot.ChartComponents.Scale.Axis = this;
            __context.Visufplot.ChartComponents.Scale.Diagrams = rcp;
            __context.Visufplot.ChartComponents.Scale.LabelAlignment = this.sbs;
            this.stf.sti = this.sti;
            this.stf.stj = this.stj;
            this.stf.rnh(this.swn, __context.Visufplot.ChartComponents.Scale, false, GlobalContext);
            __context.Visufplot.ChartComponents.rui.rlg = false;
        }
        
        /// <summary>
        /// Converts the float value with REAL_TO_LINT before mapping, so a fractional value loses
        /// its fraction; see AxisToGlobal2.
        /// </summary>
        public virtual IVisuStructVector AxisToGlobal(float ryd, IGlobalContext GlobalContext) {
            IVisuStructVector AxisToGlobal = new PlotVector(GlobalContext);
            AxisToGlobal = ((PlotVector)(this.AxisToGlobal2(__ConversionFunctions.REAL_TO_LINT(ryd), GlobalContext)));
            return AxisToGlobal;
        }
        
        public virtual void SetUseTickMarkFixedDistance(bool rdp, IGlobalContext GlobalContext) {
            this.rkl = rdp;
        }
        
        /// <summary>
        /// Axis direction as a unit vector: AxisKind 0 gives (1, 0); any other kind gives (0, -1).
        /// </summary>
        public virtual PlotVector rmc(IGlobalContext GlobalContext) {
            PlotVector rmc = new PlotVector(GlobalContext);
            if ((0 == this.rjo.AxisKind)) {
                rmc.X = 1;
                rmc.Y = 0;
            }
            else {
                rmc.X = 0;
                rmc.Y = (0 - 1);
            }
            return rmc;
        }
        
        /// <summary>
        /// float of GetRange2, with the same precision loss as GetMinVal for large spans.
        /// </summary>
        public virtual float GetRange(IGlobalContext GlobalContext) {
            float GetRange;
            GetRange = ((float)(this.GetRange2(GlobalContext)));
            return GetRange;
        }
        
        /// <summary>
        /// Example: sry -50 and srz 150 give 200. The result is 0 when both bounds are equal, and
        /// AxisToGlobal2 then maps no point.
        /// </summary>
        public virtual long GetRange2(IGlobalContext GlobalContext) {
            long GetRange2;
            GetRange2 = (this.srz - this.sry);
            return GetRange2;
        }
        
        public virtual void SetLength(float ryg, IGlobalContext GlobalContext) {
            this.rjq = ryg;
        }
        
        /// <summary>
        /// Finds the point where value 0 lies on the axis line. span is sry minus srz, the negated
        /// range, so ratio equals -sry / range. Example: sry -50, srz 150, length 200, kind 0 give
        /// span -200, ratio 0.25, delta (200, 0) and origin rjp plus (50, 0), the same point
        /// AxisToGlobal2(0) gives. With equal bounds the ratio is 0 and the origin is rjp.
        /// </summary>
        public virtual IVisuStructVector GetOrigin(IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            IVisuStructVector GetOrigin = new PlotVector(GlobalContext);
            long span = 0;
            float ratio = 0F;
            PlotVector delta = new PlotVector(GlobalContext);
            span = (this.sry - this.srz);
            if ((span == 0)) {
                ratio = 0F;
            }
            else {
                ratio = ((float)((((double)(this.sry)) / ((double)(span)))));
            }
            delta = ((PlotVector)(this.GetDelta(GlobalContext)));
            GetOrigin = __context.Visufplot.VectorAdd(this.rjp, __context.Visufplot.VectorScale(delta, ratio, GlobalContext), GlobalContext);
            return GetOrigin;
        }
        
        /// <summary>
        /// Vector from rjp to the axis end, of length rjq along rmc. Example: rjq 200 with AxisKind
        /// 0 gives (200, 0); with any other kind it gives (0, -200).
        /// </summary>
        public virtual IVisuStructVector GetDelta(IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            IVisuStructVector GetDelta = new PlotVector(GlobalContext);
            PlotVector unit = new PlotVector(GlobalContext);
            unit = this.rmc(GlobalContext);
            GetDelta = __context.Visufplot.VectorMultiply(this.rjq, unit, GlobalContext);
            return GetDelta;
        }
        
        /// <summary>
        /// Stores sbf in stj for the next DrawTickMarksAndGrid; always returns false.
        /// </summary>
        public virtual bool sbg(short sbf, IGlobalContext GlobalContext) {
            bool sbg = false;
            this.stj = sbf;
            return sbg;
        }
        
        /// <summary>
        /// Maps a value linearly: rjp plus delta scaled by (cem - sry) / range, divided in double.
        /// Example: rjp (10, 20), sry 0, srz 100, delta (200, 0) and cem 25 give ratio 0.25 and the
        /// point (60, 20). Values outside the range map beyond the ends. With a zero range the
        /// PlotVector created on the first line is returned instead of a point on the axis.
        /// </summary>
        public virtual IVisuStructVector AxisToGlobal2(long cem, IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            IVisuStructVector AxisToGlobal2 = new PlotVector(GlobalContext);
            PlotVector delta = new PlotVector(GlobalContext);
            long offset = 0;
            long range = 0;
            float ratio = 0F;
            delta = ((PlotVector)(this.GetDelta(GlobalContext)));
            offset = (cem - this.sry);
            range = this.GetRange2(GlobalContext);
            if ((range != 0)) {
                ratio = ((float)((((double)(offset)) / ((double)(range)))));
                AxisToGlobal2 = __context.Visufplot.VectorAdd(this.rjp, __context.Visufplot.VectorMultiply(ratio, delta, GlobalContext), GlobalContext);
            }
            return AxisToGlobal2;
        }
        
        /// <summary>
        /// baj is not read; always returns false.
        /// </summary>
        public virtual bool arn(bool baj, IGlobalContext GlobalContext) {
            bool arn = false;
            return arn;
        }
        
        /// <summary>
        /// Passes a newly constructed PlotVector as position and 0 as length, so GetDelta is zero
        /// and GlobalToAxis2 returns 0 until SetLength is called.
        /// </summary>
        public virtual void Initialize2(IVisuStructPlotAxisConfig qsn, IDisplayDriver qss, IGlobalContext GlobalContext) {
            qsn = ((PlotAxisConfig)(((PlotAxisConfig)(qsn)).__getDeepCopy(GlobalContext)));
            PlotVector pos = new PlotVector(GlobalContext);
            this.Initialize(((PlotAxisConfig)(qsn)), pos, 0F, qss, GlobalContext);
        }
        
        public virtual short GetAxisType(IGlobalContext GlobalContext) {
            short GetAxisType = 0;
            GetAxisType = this.rjo.AxisKind;
            return GetAxisType;
        }
        
        /// <summary>
        /// Draws the axis as an arrow from GetPos to GetPos plus GetDelta with pen rke, a head
        /// length of 10 and each head side turned by Qvm.enp divided by 7.
        /// </summary>
        public virtual void DrawAxis(IDrawContext qqd, IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            PlotVector pos = new PlotVector(GlobalContext);
            PlotVector delta = new PlotVector(GlobalContext);
            pos = ((PlotVector)(this.GetPos(GlobalContext)));
            delta = ((PlotVector)(this.GetDelta(GlobalContext)));
            this.axf(qqd, this.rke, pos, __context.Visufplot.VectorAdd(pos, delta, GlobalContext), 10F, ((float)((__context.Visufplot.Qvm.enp / 7D))), GlobalContext);
        }
        
        /// <summary>
        /// Stores copies of the config and position plus the length and driver, resets the range to
        /// 0..0, gives the five pens and the label brush ColorArgbRed, clears the fixed-distance
        /// flag, then hands qsn to SetConfig, which applies its own pen and color settings to the
        /// same objects.
        /// </summary>
        public virtual void Initialize(PlotAxisConfig qsn, PlotVector qpl, float qtp, IDisplayDriver qss, IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            qsn = ((PlotAxisConfig)(qsn.__getDeepCopy(GlobalContext)));
            qpl = ((PlotVector)(qpl.__getDeepCopy(GlobalContext)));
            Qrg penConfig = new Qrg(GlobalContext);
            // rjo must be assigned from qsn before SetConfig runs at the end, because SetConfig
            // only accepts a config whose axis type equals the stored one; after __init the stored
            // config is a fresh PlotAxisConfig whose type need not match.
            this.rjo = ((PlotAxisConfig)(qsn.__getDeepCopy(GlobalContext)));
            this.rjp = ((PlotVector)(qpl.__getDeepCopy(GlobalContext)));
            this.rjq = qtp;
            this.qsu = qss;
            this.sry = 0;
            this.srz = 0;
            penConfig.qrh = (__context.Visuelembase.Constants2.ColorArgbRed & 4294967295);
            penConfig.qri = 0;
            // These calls go through the interface fields, so after __init they configure the
            // owned pens rjt to rjx.
            this.rke.ApplyConfig(((IVisuStructPenConfig)(penConfig)), GlobalContext);
            this.rkf.ApplyConfig(((IVisuStructPenConfig)(penConfig)), GlobalContext);
            this.rkg.ApplyConfig(((IVisuStructPenConfig)(penConfig)), GlobalContext);
            this.rkh.ApplyConfig(((IVisuStructPenConfig)(penConfig)), GlobalContext);
            this.rki.ApplyConfig(((IVisuStructPenConfig)(penConfig)), GlobalContext);
            this.rkj.SetColor(__context.Visuelembase.Constants2.ColorArgbRed, GlobalContext);
            this.rkl = false;
            this.SetConfig(qsn, GlobalContext);
        }
        
        /// <summary>
        /// Draws the config text near the axis end, and only while rjo.IsDirty is true.
        /// </summary>
        public virtual void DrawDescription(IDrawContext qqd, IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            PlotVector textPos = new PlotVector(GlobalContext);
            PlotVector delta = new PlotVector(GlobalContext);
            PlotVector offset = new PlotVector(GlobalContext);
            bool textFlag = false;
            IDrawContext2 drawContext2 = null;
            bool hasDrawContext2 = false;
            if (this.rjo.IsDirty) {
                delta = ((PlotVector)(this.GetDelta(GlobalContext)));
                // For axis type 1 the text is placed 5 units right of the end; for other types the
                // end is shifted by (-50, -15), so an end at (210, 20) gives (160, 5).
                if ((1 == this.GetAxisType(GlobalContext))) {
                    offset.X = 5;
                    offset.Y = 0;
                    textPos = __context.Visufplot.VectorAdd(__context.Visufplot.VectorAdd(this.rjp, delta, GlobalContext), offset, GlobalContext);
                }
                else {
                    offset.X = 50;
                    offset.Y = 15;
                    textPos = __context.Visufplot.VectorSub(__context.Visufplot.VectorAdd(this.rjp, delta, GlobalContext), offset, GlobalContext);
                }
                // Records whether the context also implements IDrawContext2, which DrawText2
                // needs.
                hasDrawContext2 = (!((drawContext2 = (qqd as IDrawContext2)) == null));
                // Plain DrawText runs when Text.Equals("") is false and TextBuffer is NullObject,
                // or whenever the context lacks IDrawContext2, whatever Text holds.
                if (((!this.rjo.Text.Equals(((object)(""))) & (this.rjo.TextBuffer == __context.Visuelembase.Constants2.NullObject)) | !hasDrawContext2)) {
                    qqd.DrawText(this.rjo.Text.GetString(), ((IVisuStructVector)(textPos)), this.rkk, this.rkj, ((short)(0)), ((short)(0)), GlobalContext);
                }
                else {
                    // DrawText2 with the buffer runs only when Text.Equals("") is true, TextBuffer
                    // is set and IDrawContext2 is present. On an IDrawContext2 context, nothing is
                    // drawn if that check is false while a buffer is set, or true while no buffer
                    // is set.
                    if ((this.rjo.Text.Equals(((object)(""))) & !(this.rjo.TextBuffer == __context.Visuelembase.Constants2.NullObject) 
                                && hasDrawContext2)) {
                        textFlag = true;
                        drawContext2.DrawText2(this.rjo.TextBuffer, textFlag, ((IVisuStructVector)(textPos)), this.rkk, this.rkj, ((short)(0)), ((short)(0)), GlobalContext);
                    }
                }
            }
        }
        
        public virtual IPen GetMinorTickMarkGridPen(IGlobalContext GlobalContext) {
            IPen GetMinorTickMarkGridPen = default(IPen);
            GetMinorTickMarkGridPen = this.rki;
            return GetMinorTickMarkGridPen;
        }
        
        public virtual void alb(IGlobalContext GlobalContext) {
        }
        
        public virtual float GetLength(IGlobalContext GlobalContext) {
            float GetLength;
            GetLength = this.rjq;
            return GetLength;
        }
        
        public virtual IPen GetMajorTickMarkPen(IGlobalContext GlobalContext) {
            IPen GetMajorTickMarkPen = default(IPen);
            GetMajorTickMarkPen = this.rkf;
            return GetMajorTickMarkPen;
        }
        
        public virtual void SetAxisValueFormatter(IAxisValueFormatter2 stq, IGlobalContext GlobalContext) {
            this.ste = stq;
        }
        
        /// <summary>
        /// Applies qsn only when its AxisKind equals the stored one; otherwise it logs and changes
        /// nothing, so the direction from rmc cannot change through this method.
        /// </summary>
        public virtual void SetConfig(IVisuStructPlotAxisConfig qsn, IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            qsn = ((PlotAxisConfig)(((PlotAxisConfig)(qsn)).__getDeepCopy(GlobalContext)));
            Qrg penConfig = new Qrg(GlobalContext);
            if ((this.rjo.AxisKind == ((PlotAxisConfig)(qsn)).AxisKind)) {
                this.rjo = ((PlotAxisConfig)(((PlotAxisConfig)(qsn)).__getDeepCopy(GlobalContext)));
                // rjo.Offset serves as the color for the label brush and, masked to 32 bits, for
                // the axis-line pen; the four tick and grid pens take their settings from the
                // Limits and DefaultLimits entries.
                this.rkj.SetColor(this.rjo.Offset, GlobalContext);
                penConfig.qrh = (this.rjo.Offset & 4294967295);
                penConfig.qri = 0;
                this.rke.ApplyConfig(((IVisuStructPenConfig)(penConfig)), GlobalContext);
                this.rkf.ApplyConfig(((IVisuStructPenConfig)(this.rjo.Limits.Minimum)), GlobalContext);
                this.rkg.ApplyConfig(((IVisuStructPenConfig)(this.rjo.Limits.Maximum)), GlobalContext);
                this.rkh.ApplyConfig(((IVisuStructPenConfig)(this.rjo.DefaultLimits.Minimum)), GlobalContext);
                this.rki.ApplyConfig(((IVisuStructPenConfig)(this.rjo.DefaultLimits.Maximum)), GlobalContext);
                // The title text, rotation and masked color go into the owned font info rjz, which
                // rkk refers to after __init, so DrawDescription uses them.
                this.rjz.rkc.__MOVE(this.rjo.Title.Text);
                this.rjz.rkd = this.rjo.Title.Rotation;
                this.rjz.rhh = (this.rjo.Title.Color & 4294967295);
            }
            else {
                __context.Visuelembase.LogMessage(new __IecString(44, "VisuFbPlotAxis.SetConfig: Type must be equal"), __context.Cmplog.EventFlags.FlagC, GlobalContext);
            }
        }
        
        /// <summary>
        /// Inverse of AxisToGlobal2: projects qqv minus rjp onto the axis direction, divides by the
        /// length, scales by the range and adds sry. Example: rjp (10, 20), kind 0, length 200, sry
        /// 0, srz 100 and qqv (60, 99) give projection 50, ratio 0.25 and result 25; the Y offset
        /// is ignored. Returns 0 when the length is 0.
        /// </summary>
        public virtual long GlobalToAxis2(IVisuStructVector qqv, IGlobalContext GlobalContext) {
            __GlobalContext __context = ((__GlobalContext)(GlobalContext));
            qqv = ((PlotVector)(((PlotVector)(qqv)).__getDeepCopy(GlobalContext)));
            long GlobalToAxis2 = 0;
            PlotVector unit = new PlotVector(GlobalContext);
            double projection = 0F;
            double length = 0F;
            double ratio = 0F;
            double range = 0F;
            length = this.GetLength(GlobalContext);
            if ((length != 0)) {
                unit = this.rmc(GlobalContext);
                // For a non-zero AxisKind the direction is (0, -1), so points with a smaller Y
                // than rjp give positive projections.
                projection = __context.Visufplot.VectorDot(unit, __context.Visufplot.VectorSub(((PlotVector)(qqv)), this.rjp, GlobalContext), GlobalContext);
                ratio = (projection / length);
                range = this.GetRange2(GlobalContext);
                // LREAL_TO_LINT turns range times ratio into a whole number before sry is added.
                GlobalToAxis2 = (__ConversionFunctions.LREAL_TO_LINT((range * ratio)) + this.sry);
            }
            return GlobalToAxis2;
        }
    }
}
