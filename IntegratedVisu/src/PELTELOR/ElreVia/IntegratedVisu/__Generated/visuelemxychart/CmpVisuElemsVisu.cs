/*
 * Implements part of an XY chart visual element together with three data types, Tob, Toe and Tpi.
 * The amw override refreshes the element on each call. It transforms the bounds, reacts when the
 * stored and current bounds differ by shifting the stored coordinates ubi to ubl, copies the
 * settings objects tyw, gjr and tyu, and pushes axis and curve settings into working data, with a
 * one-time initialization sequence guarded by tub. uuj later reads tyu, ubi to ubl and the curve
 * and axis working data to pass line segments to Visufplot.uay, while acy reads gjr and LastIndex
 * to decide a boolean. Each data type builds itself the same way: the constructor calls arm, arm
 * calls __init for defaults, and __getDeepCopy builds a new instance and fills it with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {
    
    
    /// The instance of this class represents a visu element for implementing a XY-Chart 
    /// with freely configurable axes and curves.
    public partial class Toa : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.VisuGenerated.IClientManagerListener, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
        
        /// <summary>
        /// Returns true only when gjr.ue and gjr.agy are both false and gio is set, and then either
        /// LastIndex is negative or gio.GetElementInfo for LastIndex returns something other than
        /// Visuinputs.Fg.ali; every other case returns false. The conditions use the
        /// non-short-circuit &amp; operator, so each operand is evaluated. gjr is the copy that amw
        /// takes after gin.alb runs, so the result reflects the latest amw call in which gin was
        /// set.
        /// </summary>
        public virtual bool acy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            bool i = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase j = this.gio;
            bool k = false;
            if ((((this.gjr.ue == false) &
                        (this.gjr.agy == false)) &
                    (this.gio != f.Visuelembase.Constants2.NullObject))) {
                // Inside this branch j is the same reference as gio, which the outer condition
                // already compared against NullObject, so the outcome turns on LastIndex:
                // LastIndex = -1 skips GetElementInfo and yields true, while LastIndex = 3 asks
                // GetElementInfo about index 3.
                if (((j != f.Visuelembase.Constants2.NullObject) &
                        (this.LastIndex >= 0))) {
                    // GetElementInfo also receives Data, this element and GlobalContext; any
                    // return value other than Fg.ali counts as true.
                    k = (j.GetElementInfo(this.Data, this, this.LastIndex, GlobalContext) != f.Visuinputs.Fg.ali);
                }
                else {
                    k = true;
                }
            }
            i = k;
            return i;
        }
        
        /// <summary>
        /// When ukh is 0, builds a rectangle at uyh's X and Y whose size is a quarter of uyh.Extra1
        /// by a quarter of uyh.Extra2. Visuelembase.SetRectangleCorners turns it into corner slots,
        /// and those slots are passed to ChartMath.qj together with a look of version 1, a color
        /// scheme, Data and Data.PaintBuffer. Any other ukh does nothing. At entry uyh is replaced
        /// by the object its __getDeepCopy returns, and only that object is read afterwards.
        /// </summary>
        public virtual void uib(short ukh, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint uyh, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            uyh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(uyh.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme j = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook k = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots l = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            bool m = false;
            if ((ukh == 0)) {
                i.TopLeft.X = uyh.X;
                i.TopLeft.Y = uyh.Y;
                // Integer division truncates: with uyh at X = 100, Y = 50, Extra1 = 402 and Extra2
                // = 198, the corners come out as (100, 50) and (200, 99).
                i.BottomRight.X = ((short)(i.TopLeft.X + (uyh.Extra1 / 4)));
                i.BottomRight.Y = ((short)(i.TopLeft.Y + (uyh.Extra2 / 4)));
                m = true;
            }
            // m is set only by the ukh == 0 branch above, so this block runs only in that case.
            if (m) {
                k.ValueA = 0;
                k.ValueB = 0;
                k.Version = 1;
                j.SecondaryColor = 4294901760;
                // The corners are written into the fresh slots object l before the call, because l
                // is the first argument passed to qj.
                f.Visuelembase.SetRectangleCorners(i.TopLeft, i.BottomRight, l, GlobalContext);
                this.Data.GlobalData.ChartMath.qj(l, 0, k, j, true, this.Data, this.Data.PaintBuffer, GlobalContext);
            }
        }
        
        /// <summary>
        /// Resets etq by moving the contents of a newly constructed CurveVisuData into it. An etq
        /// equal to Constants2.NullObject is left alone.
        /// </summary>
        public virtual void uuf(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData etq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData(GlobalContext);
            if ((etq != f.Visuelembase.Constants2.NullObject)) {
                etq.__MOVE(i, GlobalContext);
            }
        }
        
        /// <summary>
        /// Passes pairs of endpoints k and l to Visufplot.uay for up to two positions, each time
        /// with tzr, the value o, the constant 1, the value j from usu and the caller's tzs.
        /// tyu.twy sets how many positions are handled: 0 none, 1 only the first, and any other
        /// value both. tyu.txd selects the shape. Mode 0 gives one vertical segment and mode 1 adds
        /// a horizontal one. Mode 3 adds a short tick on each enabled, unfilled curve, and mode 2
        /// draws a cross on a single named curve.
        /// </summary>
        public virtual void uuj(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ttj tzr, bool tzs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            short i = 0;
            short j = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint k = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint l = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            short m = 0;
            short n = 0;
            long o = 0;
            short p = 0;
            short q = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ucl r = null;
            float s = 0F;
            short t = 0;
            short u = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData v = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData w = null;
            if ((this.tyu.twy != 0)) {
                // The first pass uses txl for usu, the coordinates ubi and ubj, and tzm; the end
                // of the loop switches to txn, ubk, ubl and tzn for the second pass.
                j = this.usu(this.tyu.txl, GlobalContext);
                m = this.ubi;
                n = this.ubj;
                // Masking with 4294967295 keeps only the low 32 bits as a non-negative long, so a
                // tzm of -1 becomes 4294967295.
                o = ((long)((this.tzm & 4294967295)));
                i = 0;
                // i only counts the passes, 0 and 1. The break on twy == 1 ends the loop after the
                // first pass, so only the second pass sees the values loaded at the bottom of the
                // loop.
                for (; (i <= 1); i = ((short)(i + 1))) {
                    // Modes 0, 1 and 3 all start with a segment at x = m that spans gxj.tou from
                    // its top Y to its bottom Y.
                    if ((((this.tyu.txd == 0) | (this.tyu.txd == 1)) | (this.tyu.txd == 3))) {
                        k.X = m;
                        l.X = m;
                        k.Y = this.gxj.tou.TopLeft.Y;
                        l.Y = this.gxj.tou.BottomRight.Y;
                        f.Visufplot.uay(tzr, k, l, o, 1, j, tzs, GlobalContext);
                    }
                    // Mode 3 considers each curve index from 0 to tuj - 1. A tick is drawn only
                    // when the curve's working data exists, is Enabled and is not Filled, uqr
                    // gives an axis index other than -1, and that axis has working data and
                    // CurrentPlotSettings. The tick is a 20-unit horizontal stroke centered on x =
                    // m.
                    if ((this.tyu.txd == 3)) {
                        u = 0;
                        for (; (u <= (this.tuj - 1)); u = ((short)(u + 1))) {
                            w = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData)(this.tra.GetPntWorkingDataCurve(u, GlobalContext)));
                            if ((w != f.Visuelembase.Constants2.NullObject)) {
                                if ((w.Enabled & (w.VisuData.Filled == false))) {
                                    p = this.uqr(u, GlobalContext);
                                    if ((p != -1)) {
                                        v = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(this.tra.GetPntWorkingDataAxis(p, GlobalContext)));
                                        if ((v != f.Visuelembase.Constants2.NullObject)) {
                                            r = v.CurrentPlotSettings;
                                            if ((r != f.Visuelembase.Constants2.NullObject)) {
                                                s = ((float)(this.utl(u, m, GlobalContext)));
                                                // The result of utl for the curve at m is narrowed
                                                // to float and passed to ucn on the axis's
                                                // CurrentPlotSettings, and the returned short
                                                // becomes the tick's y.
                                                t = r.ucn(s, GlobalContext);
                                                k.Y = t;
                                                l.Y = t;
                                                // For m = 120 the tick runs from x = 110 to x = 130.
                                                k.X = ((short)(m - 10));
                                                l.X = ((short)(m + 10));
                                                f.Visufplot.uay(tzr, k, l, o, 1, j, tzs, GlobalContext);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Mode 1 adds a horizontal segment at y = n across gxj.tou. The right end
                    // stops one short of BottomRight.X, and when ueh is set both ends move in by
                    // one more. With TopLeft.X = 10 and BottomRight.X = 210 the span is 10 to 209,
                    // or 11 to 208 with ueh.
                    if ((this.tyu.txd == 1)) {
                        k.Y = n;
                        l.Y = n;
                        k.X = this.gxj.tou.TopLeft.X;
                        l.X = ((short)(this.gxj.tou.BottomRight.X - 1));
                        if (this.ueh) {
                            k.X = ((short)(k.X + 1));
                            l.X = ((short)(l.X - 1));
                        }
                        f.Visufplot.uay(tzr, k, l, o, 1, j, tzs, GlobalContext);
                    }
                    if ((this.tyu.txd == 2)) {
                        // Mode 2 needs a curve name in txp, and an empty string skips it. utu
                        // turns the name into a curve index q, which then finds the axis and the y
                        // value the same way u does in mode 3.
                        if ((this.tyu.txp.Equals("") == false)) {
                            q = this.utu(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.tyu.txp), GlobalContext);
                            p = this.uqr(q, GlobalContext);
                            if ((p != -1)) {
                                v = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(this.tra.GetPntWorkingDataAxis(p, GlobalContext)));
                                if ((v != f.Visuelembase.Constants2.NullObject)) {
                                    r = v.CurrentPlotSettings;
                                    if ((r != f.Visuelembase.Constants2.NullObject)) {
                                        s = ((float)(this.utl(q, m, GlobalContext)));
                                        t = r.ucn(s, GlobalContext);
                                        // Two 20-unit strokes, one vertical and one horizontal,
                                        // both centered on (m, t), form the cross.
                                        k.Y = ((short)(t - 10));
                                        l.Y = ((short)(t + 10));
                                        k.X = m;
                                        l.X = m;
                                        f.Visufplot.uay(tzr, k, l, o, 1, j, tzs, GlobalContext);
                                        k.Y = t;
                                        l.Y = t;
                                        k.X = ((short)(m - 10));
                                        l.X = ((short)(m + 10));
                                        f.Visufplot.uay(tzr, k, l, o, 1, j, tzs, GlobalContext);
                                    }
                                }
                            }
                        }
                    }
                    // With twy == 1 only the first position is processed.
                    if ((this.tyu.twy == 1)) {
                        break;
                    }
                    // Loads the inputs for the second position; the loop condition i <= 1 ends the
                    // loop after this second pass.
                    j = this.usu(this.tyu.txn, GlobalContext);
                    m = this.ubk;
                    n = this.ubl;
                    o = ((long)((this.tzn & 4294967295)));
                }
            }
        }
        
        /// <summary>
        /// Runs the per-call update and returns false in every case, since i is never assigned. The
        /// order matters. Bounds and offsets are settled first. Then the copies tyw, gjr and tyu
        /// are taken, and then axis and curve settings are pushed into working data. Only after
        /// that do uom, the first-call initializers and urq run, so they see this call's data. tub
        /// records that the first call has completed.
        /// </summary>
        public override bool amw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            bool i = false;
            short j = 0;
            short k = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings p = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData q = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData r = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData s = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint t = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint u = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            short v = 0;
            short w = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Uef x = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ufr y = null;
            // When gie is set, the four Bounds points go to gie.TransformPoints with the centre of
            // Position. For Position X = 100, Extra1 = 50, Y = 40 and Extra2 = 30 the centre is
            // (125, 55).
            if ((this.gie != f.Visuelembase.Constants2.NullObject)) {
                t.X = ((short)(this.Position.X + (this.Position.Extra1 / 2)));
                t.Y = ((short)(this.Position.Y + (this.Position.Extra2 / 2)));
                // A non-positive Effect.ahs is replaced by 1000 first, so TransformPoints is not
                // reached from here with a zero or negative ahs.
                if ((this.gie.Effect.ahs <= 0)) {
                    this.gie.Effect.ahs = 1000;
                }
                this.gie.TransformPoints(4, this.Bounds.Items, t, GlobalContext);
            }

            // Check for moving motion and size changes
            if ((this.gxj != f.Visuelembase.Constants2.NullObject)) {
                // Nothing happens here while uyi returns true for gxj.tpf and Bounds. Otherwise
                // uyj on the stored tpf decides between only recording the new Bounds and the full
                // update in the else branch.
                if ((f.Visufplot.uyi(this.gxj.tpf, this.Bounds, GlobalContext) == false)) {
                    if (f.Visufplot.uyj(this.gxj.tpf, GlobalContext)) {
                        // In this branch only tpf is refreshed; tpg, tox, toy and ubi to ubl keep
                        // their values.
                        this.gxj.tpf = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(this.Bounds.__getDeepCopy(GlobalContext)));
                    }
                    else {
                        // The old tpf is kept in tpg before tpf takes the new Bounds, so both the
                        // previous and the current bounds stay available. tox and toy are then set
                        // to true.
                        this.gxj.tpg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(this.gxj.tpf.__getDeepCopy(GlobalContext)));
                        this.gxj.tpf = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(this.Bounds.__getDeepCopy(GlobalContext)));
                        this.gxj.tox = true;
                        this.gxj.toy = true;
                        // v and w are the offset of Bounds corner 0 from Position. Each of ubi to
                        // ubl is rebuilt from its base field ubm to ubp plus that offset, so
                        // repeated moves do not add up. With Bounds[0].X = 110, Position.X = 100
                        // and ubm = 50, ubi becomes 60.
                        v = ((short)(this.Bounds.Items[0].X - this.Position.X));
                        w = ((short)(this.Bounds.Items[0].Y - this.Position.Y));
                        this.ubi = ((short)(this.ubm + v));
                        this.ubj = ((short)(this.ubn + w));
                        this.ubk = ((short)(this.ubo + v));
                        this.ubl = ((short)(this.ubp + w));
                    }
                }
            }
            // tyw is replaced by a copy of ghz on every call, and LineWidth is taken from it
            // below, so a change to ghz shows up on the next call.
            this.tyw = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tyx)(this.ghz.__getDeepCopy(GlobalContext)));
            this.tyy.tza = 0;
            // u describes Bounds as a top-left point plus an inclusive width and height. Corners
            // at TL (10, 20), TR.X = 109 and BL.Y = 69 give Extra1 = 100 and Extra2 = 50. A copy
            // of u is stored in ttf.khx.
            u.X = this.Bounds.Items[((int)(f.Visuelembase.Constants2.CornerTopLeft))].X;
            u.Y = this.Bounds.Items[((int)(f.Visuelembase.Constants2.CornerTopLeft))].Y;
            u.Extra1 = ((short)((this.Bounds.Items[((int)(f.Visuelembase.Constants2.CornerTopRight))].X - this.Bounds.Items[((int)(f.Visuelembase.Constants2.CornerTopLeft))].X) 
                        + 1));
            u.Extra2 = ((short)((this.Bounds.Items[((int)(f.Visuelembase.Constants2.CornerBottomLeft))].Y - this.Bounds.Items[((int)(f.Visuelembase.Constants2.CornerTopLeft))].Y) + 1));
            this.ttf.khx = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(u.__getDeepCopy(GlobalContext)));
            this.LineWidth = this.tyw.vi;

            // gin works on gjr as its Target; after alb runs, gjr is replaced by a copy of that
            // Target, and acy reads ue and agy from the copy.
            if ((this.gin != f.Visuelembase.Constants2.NullObject)) {
                this.gin.Target = this.gjr;
                this.gin.alb(GlobalContext);
                this.gjr = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef)(this.gin.Target.__getDeepCopy(GlobalContext)));
            }

            // tyu, which uuj reads for its mode, count and curve name, is replaced by a copy of
            // ial only when ial is set; otherwise the previous tyu stays.
            if ((this.ial != f.Visuelembase.Constants2.NullObject)) {
                this.tyu = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tuk)(this.ial.__getDeepCopy(GlobalContext)));
            }

            // read in axes information
            if ((this.tra != f.Visuelembase.Constants2.NullObject)) {
                // Axis indices run from 0 to tuh inclusive, that is tuh + 1 axes, while the curve
                // loop below stops at tuj - 1. An axis is skipped when either its settings or its
                // working data is NullObject.
                j = 0;
                for (; (j <= this.tuh); j = ((short)(j + 1))) {
                    p = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings)(this.tra.GetPntAxis(j, GlobalContext)));
                    q = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(this.tra.GetPntWorkingDataAxis(j, GlobalContext)));
                    if (((p != f.Visuelembase.Constants2.NullObject) & (q != f.Visuelembase.Constants2.NullObject))) {
                        // The axis name from the working data is written into the settings first,
                        // so the copy stored in q.VisuSettings carries it.
                        p.AxisName = q.ufv;
                        q.VisuSettings = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings)(p.__getDeepCopy(GlobalContext)));
                        // Font and level data are copied only while Commands.IsRunning is false;
                        // otherwise q.VisuSettings keeps the Region and Levels values that came
                        // with the copy of p.
                        if ((f.Visuelembase.Commands.IsRunning == false)) {
                            x = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Uef)(this.tra.GetAxisFontLabel(j, GlobalContext)));
                            if ((x != f.Visuelembase.Constants2.NullObject)) {
                                q.VisuSettings.Region.aha.__MOVE(x.aha);
                                q.VisuSettings.Region.ahb = x.ahb;
                                // agl and ahd are masked to their low 32 bits, the same masking
                                // uuj applies to tzm.
                                q.VisuSettings.Region.agl = ((long)((x.agl & 4294967295)));
                                q.VisuSettings.Region.ahd = ((long)((x.ahd & 4294967295)));
                            }
                            k = 1;
                            // Levels are counted 1 to Jjz.uuo but stored at index k - 1, so level
                            // 1 goes to Levels[0]; GetLineLevelStruct and GetLineLevelFont are
                            // also called with k - 1.
                            for (; (k <= f.Visuelemxychart.Jjz.uuo); k = ((short)(k + 1))) {
                                y = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ufr)(this.tra.GetLineLevelStruct(j, ((short)(k - 1)), GlobalContext)));
                                if ((y != f.Visuelembase.Constants2.NullObject)) {
                                    q.VisuSettings.Levels[(k - 1)].IsEnabled = y.bgs;
                                    q.VisuSettings.Levels[(k - 1)].dx = ((float)(y.dx));
                                    q.VisuSettings.Levels[(k - 1)].uaz = y.uaz;
                                    q.VisuSettings.Levels[(k - 1)].LineWidth = y.vi;
                                    q.VisuSettings.Levels[(k - 1)].Color = y.ufk;
                                    q.VisuSettings.Levels[(k - 1)].uff = y.uff;
                                    q.VisuSettings.Levels[(k - 1)].TlLabel = y.tof;
                                    q.VisuSettings.Levels[(k - 1)].ufm = y.ufm;
                                    x = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Uef)(this.tra.GetLineLevelFont(j, ((short)(k - 1)), GlobalContext)));
                                    if ((x != f.Visuelembase.Constants2.NullObject)) {
                                        q.VisuSettings.Levels[(k - 1)].Region.aha.__MOVE(x.aha);
                                        q.VisuSettings.Levels[(k - 1)].Region.ahb = x.ahb;
                                        q.VisuSettings.Levels[(k - 1)].Region.agl = ((long)((x.agl & 4294967295)));
                                        q.VisuSettings.Levels[(k - 1)].Region.ahd = ((long)((x.ahd & 4294967295)));
                                    }
                                }
                            }
                        }
                    }
                }
                j = 0;
                // Curve indices run from 0 to tuj - 1. For each curve, umc and AxisName from the
                // working data are written into the curve settings, which are then copied into
                // VisuData, where uuj reads Filled.
                for (; (j <= (this.tuj - 1)); j = ((short)(j + 1))) {
                    r = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData)(this.tra.GetPntCurve(j, GlobalContext)));
                    s = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData)(this.tra.GetPntWorkingDataCurve(j, GlobalContext)));
                    if (((r != f.Visuelembase.Constants2.NullObject) & (s != f.Visuelembase.Constants2.NullObject))) {
                        r.umc = s.une;
                        r.AxisName = s.unf;
                        s.VisuData = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData)(r.__getDeepCopy(GlobalContext)));
                    }
                }
            }

            // uom receives true only on the first call, because tub is set only at the end of this
            // method.
            this.uom((this.tub == false), GlobalContext);

            // Proper initialization
            if ((this.tub == false)) {
                // These five calls run once, in this order, since tub becomes true at the end of
                // the first call; ure receives tyv and uqj receives true.
                this.unz(GlobalContext);
                this.ure(this.tyv, GlobalContext);
                this.ulo(GlobalContext);
                this.upb(GlobalContext);
                this.uqj(true, GlobalContext);
            }
            // urq runs on every call, after any first-call initialization.
            this.urq(GlobalContext);
            this.tub = true;
            return i;
        }
    }
    
    /// <summary>
    /// Holds flags, counters, two strings, two arrays, six rectangles, four points, three slot
    /// objects and references to Toe, Tpi and Tqj data. The constructor reaches __init through arm,
    /// so every field starts at its default.
    /// </summary>
    public class Tob {
        
        public bool odg;
        
        public bool odh;
        
        /// <summary>
        /// Created by __init with the argument 80, whereas tph uses the parameterless constructor.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString toc;
        
        public bool kpl;
        
        public int kpm;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe tod;
        
        /// <summary>
        /// Allocated in __init through __ArrayCopy.__CREATE_2 with the single dimension value 83;
        /// toj is created the same way with 10.
        /// </summary>
        public short[] toi;
        
        public short kpp;
        
        public short[] toj;
        
        public bool tok;
        
        public bool kph;
        
        public bool tol;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tom;
        
        public bool ton;
        
        public short too;
        
        public short top;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle toq;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tor;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tos;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tot;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tou;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tov;
        
        public long tow;
        
        /// <summary>
        /// amw sets fields named tox and toy on gxj to true when it records changed bounds.
        /// </summary>
        public bool tox;
        
        public bool toy;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tpi[] toz;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqj[] tpa;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tpb;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tpc;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tpd;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tpe;
        
        /// <summary>
        /// amw stores the latest Bounds copy in a field named tpf on gxj and moves the one before
        /// it into tpg.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tpf;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tpg;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tph;
        
        /// <summary>
        /// The constructor goes through arm, which runs __init, so a new instance starts with the
        /// defaults set there.
        /// </summary>
        public Tob(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Sets every field to a default. Value fields become false or 0 and tod, toz and tpa
        /// become null. Each string, array, rectangle, point and slot field gets a new object, so a
        /// fresh Tob has no null fields apart from those three.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.odg = false;
            this.odh = false;
            this.toc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(80);
            this.kpl = false;
            this.kpm = 0;
            this.tod = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tob i = this;
            int[] j = new int[1];
            j[0] = 83;
            i.toi = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_2(j, GlobalContext);
            this.kpp = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tob k = this;
            j = new int[1];
            j[0] = 10;
            k.toj = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_2(j, GlobalContext);
            this.tok = false;
            this.kph = false;
            this.tol = false;
            this.tom = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            this.ton = false;
            this.too = 0;
            this.top = 0;
            this.toq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            this.tor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            this.tos = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            this.tot = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            this.tou = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            this.tov = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            this.tow = 0;
            this.tox = false;
            this.toy = false;
            this.toz = null;
            this.tpa = null;
            this.tpb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            this.tpc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            this.tpd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            this.tpe = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            this.tpf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            this.tpg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            this.tph = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        }
        
        /// <summary>
        /// Creates a new default instance and fills it with __MOVE, so the copy is only as deep as
        /// __MOVE makes it.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tob v = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tob(GlobalContext);
            v.__MOVE(this, GlobalContext);
            return v;
        }
        
        /// <summary>
        /// Copies every field from obj, which is cast to Tob, so an object of another type throws
        /// InvalidCastException. Value fields are assigned, and the strings and both arrays are
        /// moved into this instance's existing objects. Rectangles, points and slots are replaced
        /// with deep copies, while tod, toz and tpa are assigned by reference and stay shared with
        /// the source.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tob f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tob)(obj));
            this.odg = f.odg;
            this.odh = f.odh;
            this.toc.__MOVE(f.toc);
            this.kpl = f.kpl;
            this.kpm = f.kpm;
            this.tod = f.tod;
            // toi and toj keep this instance's own arrays; __ArrayCopy.__MOVE receives the source
            // array first and this instance's array second.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.toi, this.toi, GlobalContext);
            this.kpp = f.kpp;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.toj, this.toj, GlobalContext);
            this.tok = f.tok;
            this.kph = f.kph;
            this.tol = f.tol;
            this.tom = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(f.tom.__getDeepCopy(GlobalContext)));
            this.ton = f.ton;
            this.too = f.too;
            this.top = f.top;
            this.toq = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(f.toq.__getDeepCopy(GlobalContext)));
            this.tor = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(f.tor.__getDeepCopy(GlobalContext)));
            this.tos = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(f.tos.__getDeepCopy(GlobalContext)));
            this.tot = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(f.tot.__getDeepCopy(GlobalContext)));
            this.tou = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(f.tou.__getDeepCopy(GlobalContext)));
            this.tov = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(f.tov.__getDeepCopy(GlobalContext)));
            this.tow = f.tow;
            this.tox = f.tox;
            this.toy = f.toy;
            this.toz = f.toz;
            this.tpa = f.tpa;
            this.tpb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(f.tpb.__getDeepCopy(GlobalContext)));
            this.tpc = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(f.tpc.__getDeepCopy(GlobalContext)));
            this.tpd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(f.tpd.__getDeepCopy(GlobalContext)));
            this.tpe = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(f.tpe.__getDeepCopy(GlobalContext)));
            this.tpf = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(f.tpf.__getDeepCopy(GlobalContext)));
            this.tpg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(f.tpg.__getDeepCopy(GlobalContext)));
            this.tph.__MOVE(f.tph);
        }
        
        /// <summary>
        /// Resets the instance through __init and returns false.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
    
    /// <summary>
    /// Holds a string tof, a char array kqv, font settings rg and four short values, built and
    /// copied with the same constructor, __init, __getDeepCopy and __MOVE pattern as Tob.
    /// </summary>
    public class Toe {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tof;
        
        public char[] kqv;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings rg;
        
        public short tog;
        
        public short kqy;
        
        public short toh;
        
        public short ifj;
        
        public Toe(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Every field except kqv is assigned here, so a new Toe has kqv null until a caller or
        /// __MOVE sets it.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.tof = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.rg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
            this.tog = 0;
            this.kqy = 0;
            this.toh = 0;
            this.ifj = 0;
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe v = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe(GlobalContext);
            v.__MOVE(this, GlobalContext);
            return v;
        }
        
        /// <summary>
        /// tof is moved into the existing string and rg becomes a deep copy, while kqv is assigned
        /// by reference, so source and copy share one char array.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe)(obj));
            this.tof.__MOVE(f.tof);
            this.kqv = f.kqv;
            this.rg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)(f.rg.__getDeepCopy(GlobalContext)));
            this.tog = f.tog;
            this.kqy = f.kqy;
            this.toh = f.toh;
            this.ifj = f.ifj;
        }
        
        public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
    
    /// <summary>
    /// Implements IXYChartStructAxisClientSpecific and holds two rectangles, a Tpm, two flags, a
    /// slot object, one Toe, and two ten-element arrays of Toe and Tqf.
    /// </summary>
    public class Tpi : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStructAxisClientSpecific {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tpj;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle tpk;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Tpm tpl;
        
        public bool tpy;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tpz;
        
        public bool tqa;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe tqb;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe[] tqc;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqf[] tqd;
        
        public Tpi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Each array is created with the dimension value 10 and then filled with new instances by
        /// a loop of the same bound, so the elements do not start out null.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.tpj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            this.tpk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            this.tpl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Tpm(GlobalContext);
            this.tpy = false;
            this.tpz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            this.tqa = false;
            this.tqb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tpi j = this;
            int i;
            int[] k = new int[1];
            k[0] = 10;
            j.tqc = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_54(k, GlobalContext);
            i = 0;
            for (; (i < 10); i = (i + 1)) {
                this.tqc[i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe(GlobalContext);
            }
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tpi l = this;
            k = new int[1];
            k[0] = 10;
            l.tqd = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_55(k, GlobalContext);
            i = 0;
            for (; (i < 10); i = (i + 1)) {
                this.tqd[i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqf(GlobalContext);
            }
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tpi v = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tpi(GlobalContext);
            v.__MOVE(this, GlobalContext);
            return v;
        }
        
        /// <summary>
        /// Nested rectangles, the Tpm, the slot object and tqb are replaced with deep copies, while
        /// tqc and tqd remain this instance's own arrays and receive the source's contents through
        /// __ArrayCopy.__MOVE.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tpi f = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tpi)(obj));
            this.tpj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(f.tpj.__getDeepCopy(GlobalContext)));
            this.tpk = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(f.tpk.__getDeepCopy(GlobalContext)));
            this.tpl = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Tpm)(f.tpl.__getDeepCopy(GlobalContext)));
            this.tpy = f.tpy;
            this.tpz = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(f.tpz.__getDeepCopy(GlobalContext)));
            this.tqa = f.tqa;
            this.tqb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe)(f.tqb.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.tqc, this.tqc, GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.tqd, this.tqd, GlobalContext);
        }
        
        public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
}
