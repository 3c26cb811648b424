namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart {
    
    
    /// The instance of this class represents a visu element for implementing a XY-Chart 
    /// with freely configurable axes and curves.
    public partial class Toa : _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fo, _3S.ElreVia.VisuGenerated.IClientManagerListener, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Df, _3S.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, _3S.ElreVia.VisuGenerated.IVisualElementIEC, _3S.ElreVia.VisuGenerated.IGenericAccess {
        
        /// <summary>
        /// Returns false while gjr.ue or gjr.agy is set, or while gio is the yd sentinel. Otherwise
        /// a negative amn gives true without asking gio. For amn 0 or above, the result is whether
        /// GetElementInfo returns something other than Fg.ali.
        /// </summary>
        public virtual bool acy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            bool i = false;
            _3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Ff j = this.gio;
            bool k = false;
            if ((((this.gjr.ue == false) &
                        (this.gjr.agy == false)) &
                    (this.gio != f.Visuelembase.E.yd))) {
                if (((j != f.Visuelembase.E.yd) &
                        (this.amn >= 0))) {
                    k = (j.GetElementInfo(this.ami, this, this.amn, GlobalContext) != f.Visuinputs.Fg.ali);
                }
                else {
                    k = true;
                }
            }
            i = k;
            return i;
        }
        
        /// <summary>
        /// Draws only when ukh is 0; every other value returns without drawing. The rectangle
        /// starts at the corner of uyh and spans a quarter of its width and height, using integer
        /// division. Example: uyh at (40, 60) with size 200 by 100 gives corners (40, 60) and (90,
        /// 85).
        /// </summary>
        public virtual void uib(short ukh, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo uyh, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            uyh = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(uyh.__getDeepCopy(GlobalContext)));
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe i = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea j = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed k = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em l = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            bool m = false;
            if ((ukh == 0)) {
                i.vn.vf = uyh.vf;
                i.vn.vg = uyh.vg;
                i.vo.vf = ((short)(i.vn.vf + (uyh.uc / 4)));
                i.vo.vg = ((short)(i.vn.vg + (uyh.ud / 4)));
                m = true;
            }
            if (m) {
                k.agw = 0;
                k.agx = 0;
                k.vi = 1;
                j.agp = 4294901760;
                f.Visuelembase.Cq(i.vn, i.vo, l, GlobalContext);
                this.ami.agg.ahg.qj(l, 0, k, j, true, this.ami, this.ami.cb, GlobalContext);
            }
        }
        
        /// <summary>
        /// Resets etq by moving a newly constructed Uma into it. An etq equal to the yd sentinel is
        /// left alone.
        /// </summary>
        public virtual void uuf(_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Uma etq, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Uma i = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Uma(GlobalContext);
            if ((etq != f.Visuelembase.E.yd)) {
                etq.__MOVE(i, GlobalContext);
            }
        }
        
        /// <summary>
        /// Draws up to two cursors into tzr. A twy of 0 draws nothing, 1 draws only the first
        /// cursor, and any other value draws the second as well. The first cursor uses txl, ubi,
        /// ubj and tzm; the second uses txn, ubk, ubl and tzn. txd picks the shape. Values 0, 1 and
        /// 3 draw a vertical line at x = m across the tou rectangle of gxj. Value 1 adds a
        /// horizontal line at y = n. Value 3 adds a 20-pixel tick on each curve with bgs set and
        /// ufc.umb clear. Value 2 draws only a 20-pixel cross on the curve named by txp.
        /// </summary>
        public virtual void uuj(_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ttj tzr, bool tzs, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            short i = 0;
            short j = 0;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V k = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V l = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            short m = 0;
            short n = 0;
            long o = 0;
            short p = 0;
            short q = 0;
            _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ucl r = null;
            float s = 0F;
            short t = 0;
            short u = 0;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ufb v = null;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ulz w = null;
            if ((this.tyu.twy != 0)) {
                j = this.usu(this.tyu.txl, GlobalContext);
                m = this.ubi;
                n = this.ubj;
                // Only the low 32 bits of tzm reach uay; the same masking is applied to tzn for
                // the second cursor.
                o = ((long)((this.tzm & 4294967295)));
                i = 0;
                // The body is written for the first cursor; j, m, n and o are reloaded for the
                // second cursor at the bottom of the loop.
                for (; (i <= 1); i = ((short)(i + 1))) {
                    if ((((this.tyu.txd == 0) | (this.tyu.txd == 1)) | (this.tyu.txd == 3))) {
                        k.vf = m;
                        l.vf = m;
                        k.vg = this.gxj.tou.vn.vg;
                        l.vg = this.gxj.tou.vo.vg;
                        f.Visufplot.uay(tzr, k, l, o, 1, j, tzs, GlobalContext);
                    }
                    if ((this.tyu.txd == 3)) {
                        u = 0;
                        for (; (u <= (this.tuj - 1)); u = ((short)(u + 1))) {
                            w = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ulz)(this.tra.GetPntWorkingDataCurve(u, GlobalContext)));
                            if ((w != f.Visuelembase.E.yd)) {
                                if ((w.bgs & (w.ufc.umb == false))) {
                                    // A curve whose axis lookup gives -1, or whose axis or uez is
                                    // the yd sentinel, gets no tick. The tick height is the curve
                                    // value utl(u, m) mapped through the axis with ucn.
                                    p = this.uqr(u, GlobalContext);
                                    if ((p != -1)) {
                                        v = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ufb)(this.tra.GetPntWorkingDataAxis(p, GlobalContext)));
                                        if ((v != f.Visuelembase.E.yd)) {
                                            r = v.uez;
                                            if ((r != f.Visuelembase.E.yd)) {
                                                s = ((float)(this.utl(u, m, GlobalContext)));
                                                t = r.ucn(s, GlobalContext);
                                                k.vg = t;
                                                l.vg = t;
                                                // Example: m 200 gives a tick from x 190 to 210. The
                                                // short casts wrap if m lies within 10 of the ends
                                                // of the short range.
                                                k.vf = ((short)(m - 10));
                                                l.vf = ((short)(m + 10));
                                                f.Visufplot.uay(tzr, k, l, o, 1, j, tzs, GlobalContext);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if ((this.tyu.txd == 1)) {
                        k.vg = n;
                        l.vg = n;
                        k.vf = this.gxj.tou.vn.vf;
                        // The horizontal line stops one pixel before vo.vf, and with ueh set it is
                        // pulled in by one more pixel at each end. Example: vn.vf 0 and vo.vf 300
                        // give 0 to 299, or 1 to 298 with ueh.
                        l.vf = ((short)(this.gxj.tou.vo.vf - 1));
                        if (this.ueh) {
                            k.vf = ((short)(k.vf + 1));
                            l.vf = ((short)(l.vf - 1));
                        }
                        f.Visufplot.uay(tzr, k, l, o, 1, j, tzs, GlobalContext);
                    }
                    if ((this.tyu.txd == 2)) {
                        // An empty txp draws nothing in mode 2. Otherwise utu turns the name into
                        // a curve index, uqr gives that curve's axis, and -1 skips the cross.
                        if ((this.tyu.txp.Equals("") == false)) {
                            q = this.utu(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.tyu.txp), GlobalContext);
                            p = this.uqr(q, GlobalContext);
                            if ((p != -1)) {
                                v = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ufb)(this.tra.GetPntWorkingDataAxis(p, GlobalContext)));
                                if ((v != f.Visuelembase.E.yd)) {
                                    r = v.uez;
                                    if ((r != f.Visuelembase.E.yd)) {
                                        s = ((float)(this.utl(q, m, GlobalContext)));
                                        t = r.ucn(s, GlobalContext);
                                        // Both strokes of the cross are 20 pixels long and centred
                                        // on (m, t), for example y 90 to 110 for t 100.
                                        k.vg = ((short)(t - 10));
                                        l.vg = ((short)(t + 10));
                                        k.vf = m;
                                        l.vf = m;
                                        f.Visufplot.uay(tzr, k, l, o, 1, j, tzs, GlobalContext);
                                        k.vg = t;
                                        l.vg = t;
                                        k.vf = ((short)(m - 10));
                                        l.vf = ((short)(m + 10));
                                        f.Visufplot.uay(tzr, k, l, o, 1, j, tzs, GlobalContext);
                                    }
                                }
                            }
                        }
                    }
                    // With twy 1 the loop stops here, before the second cursor's values are
                    // loaded.
                    if ((this.tyu.twy == 1)) {
                        break;
                    }
                    j = this.usu(this.tyu.txn, GlobalContext);
                    m = this.ubk;
                    n = this.ubl;
                    o = ((long)((this.tzn & 4294967295)));
                }
            }
        }
        
        public override bool amw(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            bool i = false;
            short j = 0;
            short k = 0;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ufd p = null;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ufb q = null;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Uma r = null;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ulz s = null;
            _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V t = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo u = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            short v = 0;
            short w = 0;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Uef x = null;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ufr y = null;
            if ((this.gie != f.Visuelembase.E.yd)) {
                // Centre of amg: its position plus half its size, rounded down. Example: vf 100
                // and uc 41 give 120.
                t.vf = ((short)(this.amg.vf + (this.amg.uc / 2)));
                t.vg = ((short)(this.amg.vg + (this.amg.ud / 2)));
                // A zero or negative ahs is replaced by 1000 before fk is called, so fk never sees
                // such a value in that field.
                if ((this.gie.fj.ahs <= 0)) {
                    this.gie.fj.ahs = 1000;
                }
                this.gie.fk(4, this.amh.ahu, t, GlobalContext);
            }

            // Check for moving motion and size changes
            if ((this.gxj != f.Visuelembase.E.yd)) {
                // Nothing in this block runs while uyi returns true for the stored tpf and the
                // current amh.
                if ((f.Visufplot.uyi(this.gxj.tpf, this.amh, GlobalContext) == false)) {
                    // When uyj holds for tpf, amh is only stored. tpg, tox, toy and the cursor
                    // positions are left as they are for this cycle.
                    if (f.Visufplot.uyj(this.gxj.tpf, GlobalContext)) {
                        this.gxj.tpf = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)(this.amh.__getDeepCopy(GlobalContext)));
                    }
                    else {
                        // The old tpf is kept in tpg before it is replaced, and tox and toy are
                        // raised for the code that reads them.
                        this.gxj.tpg = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)(this.gxj.tpf.__getDeepCopy(GlobalContext)));
                        this.gxj.tpf = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)(this.amh.__getDeepCopy(GlobalContext)));
                        this.gxj.tox = true;
                        this.gxj.toy = true;
                        v = ((short)(this.amh.ahu[0].vf - this.amg.vf));
                        w = ((short)(this.amh.ahu[0].vg - this.amg.vg));
                        // Cursor positions are rebuilt from the base values ubm to ubp plus the
                        // current offset, not added to ubi to ubl, so moves do not accumulate.
                        // Example: ubm 120 and v 30 give ubi 150; if v later becomes 50, ubi
                        // becomes 170, not 200.
                        this.ubi = ((short)(this.ubm + v));
                        this.ubj = ((short)(this.ubn + w));
                        this.ubk = ((short)(this.ubo + v));
                        this.ubl = ((short)(this.ubp + w));
                    }
                }
            }
            // tyw and tyu are taken again from ghz and ial on every call, so changes made to them
            // between calls do not last. tyu keeps its previous value when ial is the yd sentinel.
            this.tyw = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tyx)(this.ghz.__getDeepCopy(GlobalContext)));
            this.tyy.tza = 0;
            u.vf = this.amh.ahu[((int)(f.Visuelembase.E.apr))].vf;
            u.vg = this.amh.ahu[((int)(f.Visuelembase.E.apr))].vg;
            // Width and height count both corner pixels, hence the +1. Example: corners at x 10
            // and 109 give uc 100.
            u.uc = ((short)((this.amh.ahu[((int)(f.Visuelembase.E.aps))].vf - this.amh.ahu[((int)(f.Visuelembase.E.apr))].vf) 
                        + 1));
            u.ud = ((short)((this.amh.ahu[((int)(f.Visuelembase.E.apu))].vg - this.amh.ahu[((int)(f.Visuelembase.E.apr))].vg) + 1));
            this.ttf.khx = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(u.__getDeepCopy(GlobalContext)));
            this.aml = this.tyw.vi;

            if ((this.gin != f.Visuelembase.E.yd)) {
                // gjr is handed to gin, alb runs on it, and the result is taken back through
                // __getDeepCopy. This way gjr is not left as the same object as gin.ek.
                this.gin.ek = this.gjr;
                this.gin.alb(GlobalContext);
                this.gjr = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef)(this.gin.ek.__getDeepCopy(GlobalContext)));
            }

            if ((this.ial != f.Visuelembase.E.yd)) {
                this.tyu = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tuk)(this.ial.__getDeepCopy(GlobalContext)));
            }

            // read in axes information
            if ((this.tra != f.Visuelembase.E.yd)) {
                j = 0;
                // tuh is the last axis index and is included, so tuh + 1 axes are read. The curve
                // loop below uses tuj as a count instead.
                for (; (j <= this.tuh); j = ((short)(j + 1))) {
                    p = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ufd)(this.tra.GetPntAxis(j, GlobalContext)));
                    q = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ufb)(this.tra.GetPntWorkingDataAxis(j, GlobalContext)));
                    if (((p != f.Visuelembase.E.yd) & (q != f.Visuelembase.E.yd))) {
                        // The working value ufv is written into the axis settings before those
                        // settings are deep-copied into q.ufc. Reversing the two steps would leave
                        // q.ufc.ufe holding whatever the provider returned instead of ufv.
                        p.ufe = q.ufv;
                        q.ufc = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ufd)(p.__getDeepCopy(GlobalContext)));
                        // Axis fonts and line levels are refreshed only while Ct.zl is false;
                        // otherwise q.ufc keeps the values that came with p.
                        if ((f.Visuelembase.Ct.zl == false)) {
                            x = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Uef)(this.tra.GetAxisFontLabel(j, GlobalContext)));
                            if ((x != f.Visuelembase.E.yd)) {
                                q.ufc.rg.aha.__MOVE(x.aha);
                                q.ufc.rg.ahb = x.ahb;
                                // Masking with 4294967295 keeps only the low 32 bits of agl and
                                // ahd.
                                q.ufc.rg.agl = ((long)((x.agl & 4294967295)));
                                q.ufc.rg.ahd = ((long)((x.ahd & 4294967295)));
                            }
                            k = 1;
                            // Levels run from 1 to uuo inclusive. Slot k - 1 in ufn matches the
                            // index passed to GetLineLevelStruct and GetLineLevelFont.
                            for (; (k <= f.Visuelemxychart.Jjz.uuo); k = ((short)(k + 1))) {
                                y = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ufr)(this.tra.GetLineLevelStruct(j, ((short)(k - 1)), GlobalContext)));
                                if ((y != f.Visuelembase.E.yd)) {
                                    q.ufc.ufn[(k - 1)].bgs = y.bgs;
                                    q.ufc.ufn[(k - 1)].dx = ((float)(y.dx));
                                    q.ufc.ufn[(k - 1)].uaz = y.uaz;
                                    q.ufc.ufn[(k - 1)].vi = y.vi;
                                    q.ufc.ufn[(k - 1)].ufk = y.ufk;
                                    q.ufc.ufn[(k - 1)].uff = y.uff;
                                    q.ufc.ufn[(k - 1)].tof = y.tof;
                                    q.ufc.ufn[(k - 1)].ufm = y.ufm;
                                    x = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Uef)(this.tra.GetLineLevelFont(j, ((short)(k - 1)), GlobalContext)));
                                    if ((x != f.Visuelembase.E.yd)) {
                                        q.ufc.ufn[(k - 1)].rg.aha.__MOVE(x.aha);
                                        q.ufc.ufn[(k - 1)].rg.ahb = x.ahb;
                                        q.ufc.ufn[(k - 1)].rg.agl = ((long)((x.agl & 4294967295)));
                                        q.ufc.ufn[(k - 1)].rg.ahd = ((long)((x.ahd & 4294967295)));
                                    }
                                }
                            }
                        }
                    }
                }
                j = 0;
                for (; (j <= (this.tuj - 1)); j = ((short)(j + 1))) {
                    r = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Uma)(this.tra.GetPntCurve(j, GlobalContext)));
                    s = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Ulz)(this.tra.GetPntWorkingDataCurve(j, GlobalContext)));
                    if (((r != f.Visuelembase.E.yd) & (s != f.Visuelembase.E.yd))) {
                        // The same order applies here as for the axes. une and unf are carried
                        // back into the curve settings first, so the copy into s.ufc keeps them.
                        r.umc = s.une;
                        r.umd = s.unf;
                        s.ufc = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Uma)(r.__getDeepCopy(GlobalContext)));
                    }
                }
            }

            // The block below runs while tub is false. Because tub is set at the end of this
            // method, after one call it is skipped until tub is cleared again, and uom is told
            // which case applies.
            this.uom((this.tub == false), GlobalContext);

            // Proper initialization
            if ((this.tub == false)) {
                this.unz(GlobalContext);
                this.ure(this.tyv, GlobalContext);
                this.ulo(GlobalContext);
                this.upb(GlobalContext);
                this.uqj(true, GlobalContext);
            }
            this.urq(GlobalContext);
            this.tub = true;
            // i is never assigned after its declaration, so amw always returns false.
            return i;
        }
    }
    
    /// <summary>
    /// Data record. Construction goes through arm, which runs __init and always returns false.
    /// </summary>
    public class Tob {
        
        public bool odg;
        
        public bool odh;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString toc;
        
        public bool kpl;
        
        public int kpm;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe tod;
        
        public short[] toi;
        
        public short kpp;
        
        public short[] toj;
        
        public bool tok;
        
        public bool kph;
        
        public bool tol;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em tom;
        
        public bool ton;
        
        public short too;
        
        public short top;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe toq;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe tor;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe tos;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe tot;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe tou;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe tov;
        
        public long tow;
        
        public bool tox;
        
        public bool toy;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tpi[] toz;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqj[] tpa;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V tpb;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V tpc;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V tpd;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V tpe;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em tpf;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em tpg;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tph;
        
        public Tob(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.odg = false;
            this.odh = false;
            this.toc = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(80);
            this.kpl = false;
            this.kpm = 0;
            this.tod = null;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tob i = this;
            int[] j = new int[1];
            j[0] = 83;
            i.toi = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_2(j, GlobalContext);
            this.kpp = 0;
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tob k = this;
            j = new int[1];
            j[0] = 10;
            k.toj = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_2(j, GlobalContext);
            this.tok = false;
            this.kph = false;
            this.tol = false;
            this.tom = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            this.ton = false;
            this.too = 0;
            this.top = 0;
            this.toq = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            this.tor = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            this.tos = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            this.tot = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            this.tou = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            this.tov = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            this.tow = 0;
            this.tox = false;
            this.toy = false;
            this.toz = null;
            this.tpa = null;
            this.tpb = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            this.tpc = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            this.tpd = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            this.tpe = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            this.tpf = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            this.tpg = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            this.tph = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        }
        
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tob v = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tob(GlobalContext);
            v.__MOVE(this, GlobalContext);
            return v;
        }
        
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tob f = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tob)(obj));
            this.odg = f.odg;
            this.odh = f.odh;
            this.toc.__MOVE(f.toc);
            this.kpl = f.kpl;
            this.kpm = f.kpm;
            // Unlike the other object fields, tod, toz and tpa are assigned by reference, so the
            // copy and its source share them afterwards.
            this.tod = f.tod;
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.toi, this.toi, GlobalContext);
            this.kpp = f.kpp;
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.toj, this.toj, GlobalContext);
            this.tok = f.tok;
            this.kph = f.kph;
            this.tol = f.tol;
            this.tom = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)(f.tom.__getDeepCopy(GlobalContext)));
            this.ton = f.ton;
            this.too = f.too;
            this.top = f.top;
            this.toq = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(f.toq.__getDeepCopy(GlobalContext)));
            this.tor = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(f.tor.__getDeepCopy(GlobalContext)));
            this.tos = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(f.tos.__getDeepCopy(GlobalContext)));
            this.tot = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(f.tot.__getDeepCopy(GlobalContext)));
            this.tou = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(f.tou.__getDeepCopy(GlobalContext)));
            this.tov = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(f.tov.__getDeepCopy(GlobalContext)));
            this.tow = f.tow;
            this.tox = f.tox;
            this.toy = f.toy;
            this.toz = f.toz;
            this.tpa = f.tpa;
            this.tpb = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(f.tpb.__getDeepCopy(GlobalContext)));
            this.tpc = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(f.tpc.__getDeepCopy(GlobalContext)));
            this.tpd = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(f.tpd.__getDeepCopy(GlobalContext)));
            this.tpe = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(f.tpe.__getDeepCopy(GlobalContext)));
            this.tpf = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)(f.tpf.__getDeepCopy(GlobalContext)));
            this.tpg = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)(f.tpg.__getDeepCopy(GlobalContext)));
            this.tph.__MOVE(f.tph);
        }
        
        public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
    
    public class Toe {
        public _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tof;
        
        public char[] kqv;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh rg;
        
        public short tog;
        
        public short kqy;
        
        public short toh;
        
        public short ifj;
        
        public Toe(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.tof = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.rg = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh(GlobalContext);
            this.tog = 0;
            this.kqy = 0;
            this.toh = 0;
            this.ifj = 0;
        }
        
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe v = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe(GlobalContext);
            v.__MOVE(this, GlobalContext);
            return v;
        }
        
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe f = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe)(obj));
            this.tof.__MOVE(f.tof);
            // kqv is shared with the source by reference; rg is copied through __getDeepCopy.
            this.kqv = f.kqv;
            this.rg = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh)(f.rg.__getDeepCopy(GlobalContext)));
            this.tog = f.tog;
            this.kqy = f.kqy;
            this.toh = f.toh;
            this.ifj = f.ifj;
        }
        
        public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
    
    public class Tpi : _3S.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStructAxisClientSpecific {
        public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe tpj;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe tpk;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Tpm tpl;
        
        public bool tpy;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em tpz;
        
        public bool tqa;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe tqb;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe[] tqc;
        
        public _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqf[] tqd;
        
        public Tpi(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            this.tpj = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            this.tpk = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            this.tpl = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Tpm(GlobalContext);
            this.tpy = false;
            this.tpz = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            this.tqa = false;
            this.tqb = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe(GlobalContext);
            // tqc and tqd get 10 slots each, and every slot receives its own new instance, so no
            // two entries share an object.
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tpi j = this;
            int i;
            int[] k = new int[1];
            k[0] = 10;
            j.tqc = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_54(k, GlobalContext);
            i = 0;
            for (; (i < 10); i = (i + 1)) {
                this.tqc[i] = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe(GlobalContext);
            }
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tpi l = this;
            k = new int[1];
            k[0] = 10;
            l.tqd = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_55(k, GlobalContext);
            i = 0;
            for (; (i < 10); i = (i + 1)) {
                this.tqd[i] = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tqf(GlobalContext);
            }
        }
        
        public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext f = ((__GlobalContext)(GlobalContext));
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tpi v = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tpi(GlobalContext);
            v.__MOVE(this, GlobalContext);
            return v;
        }
        
        public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tpi f = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Tpi)(obj));
            this.tpj = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(f.tpj.__getDeepCopy(GlobalContext)));
            this.tpk = ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(f.tpk.__getDeepCopy(GlobalContext)));
            this.tpl = ((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Tpm)(f.tpl.__getDeepCopy(GlobalContext)));
            this.tpy = f.tpy;
            this.tpz = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)(f.tpz.__getDeepCopy(GlobalContext)));
            this.tqa = f.tqa;
            this.tqb = ((_3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart.Toe)(f.tqb.__getDeepCopy(GlobalContext)));
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.tqc, this.tqc, GlobalContext);
            _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.tqd, this.tqd, GlobalContext);
        }
        
        public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool f = false;
            return f;
        }
    }
}
