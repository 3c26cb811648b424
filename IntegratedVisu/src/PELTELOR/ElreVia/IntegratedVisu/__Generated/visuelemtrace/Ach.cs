/*
 * Keeps the state of one plot element that implements both IVisu_FbPlotLib interfaces. AddAxis
 * fills gvx and AddGraph fills gve, while position, size, colors and flags sit in the remaining
 * fields. Most setters store deep copies of the shapes, points and color schemes passed in, and
 * most getters return deep copies, so callers and the element do not share those objects. hjt
 * rescales the element and passes the scale on to gvx's and gve's entries. gwa and hkr set the
 * anchor point dwg, and hkg paints the frame, the axis systems and then the graphs, clipping the
 * graphs while flg is set. The constructor runs arm, which runs __init, so the object fields
 * except qo are filled before any other call.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
    public class Ach : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbPlotLib2, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbPlotLib {
        /// <summary>
        /// Handed out as the same instance by hjm and emptied by Initialize; apart from that it is
        /// only created and copied here.
        /// </summary>
        public Hs gva;
        /// <summary>
        /// Frame rectangle: X and Y are the top-left corner, and Extra1 and Extra2 are added to
        /// them as width and height. hkg recomputes it from dwg and gvf on every paint that gets
        /// past the gvd check.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint gvb;
        /// <summary>
        /// Frame color scheme passed to DrawElementFrame; hkg overwrites it with a copy of gvi
        /// before drawing.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme gvc;
        /// <summary>
        /// Set by hjp and cleared by hkm; while it is true, hkg returns before computing or drawing
        /// anything.
        /// </summary>
        public bool gvd;
        /// <summary>
        /// Graph list: AddGraph adds the IVisu_FbLineGraph objects it receives, cast to Hq, and
        /// gvy, FillData, hbf, gxr and hkg index it from 0 up to the count bcf reports minus 1.
        /// </summary>
        public Hp gve;
        /// <summary>
        /// Anchor point, set by gwa and hkr and returned as a copy by hds. hkg places the frame's
        /// top-left corner 60 to the left of it and 10 above it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint dwg;
        /// <summary>
        /// Size used for scaling: hjt divides the new size by its X and Y, so zero in either one
        /// makes hjt return early. Its Extra1 and Extra2 feed the frame width and height in hkg.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint gvf;
        /// <summary>
        /// Selection back color: __setBackColorOnSelection stores a copy here and hku returns a
        /// copy.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme gvg;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme gvh;
        /// <summary>
        /// Back color: __setBackColor stores a copy here, and hkg copies it into gvc through hkl on
        /// each paint.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme gvi;
        /// <summary>
        /// Visibility flag, true after __init, written by __setVisibleEx and read by hkj.
        /// </summary>
        public bool gvj;
        /// <summary>
        /// Shared-X-axis flag, true after __init, written by __setBindAllAxisX and read through hjv
        /// when hkg decides whether to align later axis systems.
        /// </summary>
        public bool gvk;
        /// <summary>
        /// Appearance name, "Standard" after __init. __setAppearanceName writes into this instance
        /// and gvz returns its text as a string.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString gvl;
        /// <summary>
        /// Selection flag, written by __setSelected and read by hki.
        /// </summary>
        public bool gvm;
        /// <summary>
        /// Null after __init. __MOVE copies this reference without a deep copy, so an element and
        /// its copy share the object. Inside hkg a parameter with the same name hides this field.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo;
        /// <summary>
        /// Element look passed unchanged to DrawElementFrame in hkg.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook gvn;
        /// <summary>
        /// Online flag set by __setOnline; while it is true, hkg wraps the graph painting in
        /// OpenClip and CloseClip.
        /// </summary>
        public bool flg;
        /// <summary>
        /// X and Y come from gwa, and Extra1 and Extra2 come from hjt.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint amg;
        /// <summary>
        /// Set by __setInitialized and set to true by Initialize.
        /// </summary>
        public bool gdg;
        /// <summary>
        /// Axis-system list: AddAxis clears it and adds the IVisu_FbAxisSystem it receives, cast to
        /// He. hkg paints entry 0 first and treats the rest as followers.
        /// </summary>
        public Hd gvx;
        /// <summary>
        /// Both arm flags are passed as false; arm ignores them and runs __init, so a new instance
        /// starts with default field values.
        /// </summary>
        public Ach(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext h;
            h = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Gives every field its starting value. Calling arm again goes through here and swaps gve
        /// and gvx for new objects, which drops the graphs and axis systems added so far.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext h;
            h = ((__GlobalContext)(GlobalContext));
            this.gva = new Hs(GlobalContext);
            this.gvb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            this.gvc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.gvd = false;
            this.gve = new Hp(GlobalContext);
            this.dwg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            // With the anchor at (0, 0), an hkg call made before gwa or hkr puts the frame's
            // top-left corner at (-60, -10).
            this.dwg.X = 0;
            this.dwg.Y = 0;
            this.gvf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            this.gvg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.gvh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.gvi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            this.gvj = true;
            this.gvk = true;
            this.gvl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Standard");
            this.gvm = false;
            this.qo = null;
            this.gvn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            this.flg = false;
            this.amg = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            this.gdg = false;
            this.gvx = new Hd(GlobalContext);
        }
        
        /// <summary>
        /// The constructor first runs __init on the new instance, and __MOVE then overwrites its
        /// fields from this one.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext h;
            h = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Ach i;
            i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Ach(GlobalContext);
            i.__MOVE(this, GlobalContext);
            return i;
        }
        
        /// <summary>
        /// obj must be an Ach, or the cast throws InvalidCastException. Object fields receive deep
        /// copies and bools are copied by value, so the two elements share only what qo points to.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Ach h;
            h = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Ach)(obj));
            this.gva = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hs)(h.gva.__getDeepCopy(GlobalContext)));
            this.gvb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(h.gvb.__getDeepCopy(GlobalContext)));
            this.gvc = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(h.gvc.__getDeepCopy(GlobalContext)));
            this.gvd = h.gvd;
            this.gve = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hp)(h.gve.__getDeepCopy(GlobalContext)));
            this.dwg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(h.dwg.__getDeepCopy(GlobalContext)));
            this.gvf = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(h.gvf.__getDeepCopy(GlobalContext)));
            this.gvg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(h.gvg.__getDeepCopy(GlobalContext)));
            this.gvh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(h.gvh.__getDeepCopy(GlobalContext)));
            this.gvi = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(h.gvi.__getDeepCopy(GlobalContext)));
            this.gvj = h.gvj;
            this.gvk = h.gvk;
            // gvl is not replaced with a new object: the existing instance is filled from the
            // source through __MOVE.
            this.gvl.__MOVE(h.gvl);
            this.gvm = h.gvm;
            this.qo = h.qo;
            this.gvn = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(h.gvn.__getDeepCopy(GlobalContext)));
            this.flg = h.flg;
            this.amg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(h.amg.__getDeepCopy(GlobalContext)));
            this.gdg = h.gdg;
            this.gvx = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hd)(h.gvx.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// Ignores bez and baj, reinitializes every field through __init and returns false.
        /// </summary>
        public virtual bool arm(bool bez, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool i;
            i = false;
            return i;
        }
        
        /// <summary>
        /// Returns false for any hkv.
        /// </summary>
        public virtual bool jd(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cy hkv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            return h;
        }
        
        /// <summary>
        /// Returns the gve entry at index mm when mm is below the count bcf reports. For any other
        /// mm, gve is cleared first and then index 0 is requested. Example: with three graphs,
        /// gvy(1) returns the second one, while gvy(3) empties the list. A negative mm passes the
        /// check and goes to bcz unchanged.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hq gvy(int mm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hq h;
            h = null;
            if ((mm < this.gve.bcf(GlobalContext))) {
                h = this.gve.bcz(mm, GlobalContext);
            }
            else {
                this.gve.Clear(GlobalContext);
                h = this.gve.bcz(0, GlobalContext);
            }
            return h;
        }
        
        /// <summary>
        /// Copies gvl into a temporary __IecString and returns its text, so the caller never gets
        /// the gvl instance itself.
        /// </summary>
        public virtual string gvz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            string h;
            h = "";
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString i;
            i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            i.__MOVE(this.gvl);
            h = i.GetString();
            return h;
        }
        
        /// <summary>
        /// Stores hkx and hky in amg.X and amg.Y, and stores a deep copy of hkw as the anchor dwg.
        /// Later changes the caller makes to hkw do not move the element. Returns false.
        /// </summary>
        public virtual bool gwa(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint hkw, short hkx, short hky, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            hkw = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(hkw.__getDeepCopy(GlobalContext)));
            bool h;
            h = false;
            this.amg.X = hkx;
            this.amg.Y = hky;
            this.dwg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(hkw.__getDeepCopy(GlobalContext)));
            return h;
        }
        
        /// <summary>
        /// Replaces gvf with a copy of gvv without checking it. A zero X or Y stored here makes
        /// later hjt calls return before doing anything.
        /// </summary>
        public virtual bool gwb(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint gvv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            gvv = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(gvv.__getDeepCopy(GlobalContext)));
            bool h;
            h = false;
            this.gvf = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(gvv.__getDeepCopy(GlobalContext)));
            return h;
        }
        
        /// <summary>
        /// Ack indexes gve. If Ack is at or above the count, the method returns false and changes
        /// nothing. Otherwise it passes hep and heq, cast to Hk, together with this element to that
        /// graph's FillData and returns true. Example: with two graphs, Ack 2 returns false and Ack
        /// 1 fills the second graph. The casts throw if the vectors are not Hk.
        /// </summary>
        public virtual bool FillData(int Ack, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IRealVector2Dim hep, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IRealVector2Dim heq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hq i;
            i = null;
            if ((Ack >= this.gve.bcf(GlobalContext))) {
                h = false;
                return h;
            }
            else {
                i = this.gve.bcz(Ack, GlobalContext);
                i.FillData(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk)(hep)), ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk)(heq)), this, GlobalContext);
                h = true;
                return h;
            }
        }
        
        /// <summary>
        /// With hkz true, both gvx and gve are cleared; with hkz false nothing changes. The result
        /// equals hkz.
        /// </summary>
        public virtual bool Dispose(bool hkz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            if (hkz) {
                this.gvx.Clear(GlobalContext);
                this.gve.Clear(GlobalContext);
            }
            h = hkz;
            return h;
        }
        
        /// <summary>
        /// Sets gvd, so hkg draws nothing until hkm clears it again.
        /// </summary>
        public virtual bool hjp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            this.gvd = true;
            return h;
        }
        
        /// <summary>
        /// Only stores the flag; it takes effect on the next hkg call, where it turns clipping
        /// around the graphs on or off.
        /// </summary>
        public virtual bool __setOnline(bool gvt, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            this.flg = gvt;
            return h;
        }
        
        /// <summary>
        /// Returns a deep copy of dwg, so a caller that changes the result does not move the
        /// element.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint hds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint h;
            h = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint i;
            i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            i = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(this.dwg.__getDeepCopy(GlobalContext)));
            h = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(i.__getDeepCopy(GlobalContext)));
            return h;
        }
        
        /// <summary>
        /// Rescales the element to the new size hla. The ratio for each axis is new size over the
        /// stored gvf, so a zero gvf.X or gvf.Y makes the method return false with nothing changed.
        /// Example: gvf (200, 100) and hla (400, 300) give gxm 2 and gxn 3, and gvf then becomes
        /// hla. Returns false in every path.
        /// </summary>
        public virtual bool hjt(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint hla, short fyj, short hlb, bool hlc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            hla = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(hla.__getDeepCopy(GlobalContext)));
            bool h;
            h = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.ArrayDataSource i;
            i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.ArrayDataSource(GlobalContext);
            int j;
            j = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He k;
            k = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hq l;
            l = null;
            if ((this.gvf.X == 0)) {
                return h;
            }
            if ((this.gvf.Y == 0)) {
                return h;
            }
            // amg's extras are written only after both zero checks, so an early return leaves amg
            // as it was.
            this.amg.Extra1 = fyj;
            this.amg.Extra2 = hlb;
            i.gxm = (hla.X / this.gvf.X);
            i.gxn = (hla.Y / this.gvf.Y);
            // gvf takes the new size only after the ratios are computed from the old one; doing it
            // before would make both ratios 1.
            this.gvf = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(hla.__getDeepCopy(GlobalContext)));
            // With hlc true, the ratios are not passed on: the gzk and hfn loops are skipped, but
            // the hbf refresh after this block still runs.
            if (!hlc) {
                j = 0;
                // Each axis system in gvx gets the ratios through gzk first, and then each graph
                // in gve gets them through hfn.
                while (((this.gvx.bcf(GlobalContext) != 0) 
                            && (j < this.gvx.bcf(GlobalContext)))) {
                    k = this.gvx.bcc(j, GlobalContext);
                    k.gzk(i, GlobalContext);
                    j = (j + 1);
                }
                j = 0;
                while (((this.gve.bcf(GlobalContext) != 0) 
                            && (j < this.gve.bcf(GlobalContext)))) {
                    l = this.gve.bcz(j, GlobalContext);
                    l.hfn(i, GlobalContext);
                    j = (j + 1);
                }
            }
            // This loop runs once for each axis system, from index 0 to the count minus 1.
            j = 0;
            for (; (j < this.gvx.bcf(GlobalContext)); j = (j + 1)) {
                k = this.gvx.bcc(j, GlobalContext);
                k.hbf(this, GlobalContext);
            }
            return h;
        }
        
        /// <summary>
        /// Only stores the flag; hkg reads it through hjv when there is more than one axis system.
        /// </summary>
        public virtual bool __setBindAllAxisX(bool gvr, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            this.gvk = gvr;
            return h;
        }
        
        public virtual bool hju(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hq hjs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            long i;
            i = 0;
            i = 0;
            for (; (i <= (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(this.gve.bcf(GlobalContext)) 
                        - 1)); i = ((i + 1) 
                        & 4294967295)) {
                hjs.Dispose(GlobalContext);
            }
            // gve is emptied here whatever the loop did, so the element holds no graphs when this
            // returns.
            this.gve.Clear(GlobalContext);
            return h;
        }
        
        /// <summary>
        /// Returns gvk, the shared-X-axis flag, which hkg checks before aligning axis ranges.
        /// </summary>
        public virtual bool hjv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            bool i;
            i = false;
            i = this.gvk;
            h = i;
            return h;
        }
        
        /// <summary>
        /// Returns false for any hld.
        /// </summary>
        public virtual bool hjw(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString hld, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            hld = hld.__getDeepCopy();
            bool h;
            h = false;
            return h;
        }
        
        /// <summary>
        /// Only stores the flag in gdg; Initialize sets the same field to true.
        /// </summary>
        public virtual bool __setInitialized(bool gvs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            this.gdg = gvs;
            return h;
        }
        
        /// <summary>
        /// Returns null for any hld.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Ack hjx(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString hld, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            hld = hld.__getDeepCopy();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Ack h;
            h = null;
            return h;
        }
        
        /// <summary>
        /// Stores the visibility flag that hkj returns.
        /// </summary>
        public virtual bool __setVisibleEx(bool gvw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            this.gvj = gvw;
            return h;
        }
        
        /// <summary>
        /// Returns null for any mm.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hd hjy(short mm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hd h;
            h = null;
            return h;
        }
        
        /// <summary>
        /// Returns gva itself rather than a copy, unlike most getters here, so changes the caller
        /// makes to it reach this element.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hs hjm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hs h;
            h = null;
            h = this.gva;
            return h;
        }
        
        /// <summary>
        /// Returns entry 0 of gvx when bcf reports a positive count, and null otherwise.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He hft(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He h;
            h = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He i;
            i = null;
            if ((this.gvx.bcf(GlobalContext) > 0)) {
                i = this.gvx.bcc(0, GlobalContext);
                h = i;
            }
            else {
                return h;
            }
            return h;
        }
        
        /// <summary>
        /// Paints the element using the given client data qo and render target qp; here qo is the
        /// parameter, not the field. The order is frame, first axis system, X-range alignment of
        /// the later axis systems, the remaining axis systems, and then the graphs. The graphs are
        /// clipped while flg is set. Returns false in every path.
        /// </summary>
        public virtual bool hkg(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext h;
            h = ((__GlobalContext)(GlobalContext));
            bool i;
            i = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He j;
            j = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He k;
            k = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList l;
            l = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList m;
            m = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList(GlobalContext);
            int n;
            n = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots o;
            o = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He p;
            p = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hq q;
            q = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle r;
            r = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            // While gvd is set, gvb and gvc keep their old values because the method returns
            // before they are recomputed.
            if (this.gvd) {
                return i;
            }
            if ((this.gve.bcf(GlobalContext) > 0)) {
                n = 0;
                for (; (n <= (this.gve.bcf(GlobalContext) - 1)); n = (n + 1)) {
                    q = this.gve.bcz(n, GlobalContext);
                }
            }
            // The frame color is refreshed from gvi on every paint, so a scheme put directly into
            // gvc lasts only until the next hkg call.
            this.gvc = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(this.hkl(GlobalContext).__getDeepCopy(GlobalContext)));
            // Example: dwg (100, 50) with gvf.Extra1 200 and gvf.Extra2 100 gives gvb X 40, Y 40,
            // Extra1 279 and Extra2 124. Each result is cast to short.
            this.gvb.X = ((short)((this.dwg.X - 60)));
            this.gvb.Y = ((short)((this.dwg.Y - 10)));
            this.gvb.Extra1 = ((short)((this.gvf.Extra1 + 79)));
            this.gvb.Extra2 = ((short)((this.gvf.Extra2 + 24)));
            // r runs from gvb's corner to the opposite corner plus 2 on each axis. For the example
            // above that is (40, 40) to (321, 166).
            r.TopLeft.X = this.gvb.X;
            r.TopLeft.Y = this.gvb.Y;
            r.BottomRight.X = ((short)((((this.gvb.X + this.gvb.Extra1) 
                        + 2))));
            r.BottomRight.Y = ((short)((((this.gvb.Y + this.gvb.Extra2) 
                        + 2))));
            // The four corners go top-left, top-right, bottom-right, bottom-left; for the example
            // they are (40, 40), (319, 40), (319, 164) and (40, 164).
            o.Items[0].X = this.gvb.X;
            o.Items[0].Y = this.gvb.Y;
            o.Items[1].X = ((short)((this.gvb.X + this.gvb.Extra1)));
            o.Items[1].Y = this.gvb.Y;
            o.Items[2].X = ((short)((this.gvb.X + this.gvb.Extra1)));
            o.Items[2].Y = ((short)((this.gvb.Y + this.gvb.Extra2)));
            o.Items[3].X = this.gvb.X;
            o.Items[3].Y = ((short)((this.gvb.Extra2 + this.gvb.Y)));
            // DrawElementFrame is reached through the qo parameter, so a null qo throws
            // NullReferenceException here.
            qo.GlobalData.ChartMath.DrawElementFrame(o, 0, this.gvn, this.gvc, qo, qp, GlobalContext);
            // Entry 0 is painted before the alignment step, and p keeps pointing at it unless
            // later entries are painted further down.
            if ((this.gvx.bcf(GlobalContext) > 0)) {
                p = this.gvx.bcc(0, GlobalContext);
                p.Paint(qo, qp, this, GlobalContext);
            }
            // When more than one axis system exists and shared X axes are enabled (gvk), each
            // later axis system whose X range, read from GetValue(0) and GetValue(1) of gwm(true), differs
            // from the first one's is given the first one's range through gwh and then refreshed
            // with hbf.
            if (((this.gvx.bce(GlobalContext) > 1) 
                        && this.hjv(GlobalContext))) {
                j = this.gvx.bcc(0, GlobalContext);
                l = j.gwm(true, GlobalContext);
                n = 1;
                for (; (n <= (this.gvx.bcf(GlobalContext) - 1)); n = (n + 1)) {
                    k = this.gvx.bcc(n, GlobalContext);
                    m = k.gwm(true, GlobalContext);
                    if (((m.GetValue(0, GlobalContext) != l.GetValue(0, GlobalContext)) 
                                || (m.GetValue(1, GlobalContext) != l.GetValue(1, GlobalContext)))) {
                        // If bit 0 of gxp is set, the first gwg call passes gxp with bit 0
                        // cleared, and the second call reads gxp again and passes it with bit 1
                        // set. Example: with gxp 5, the first call passes 4; if gxp then returns
                        // 4, the second call passes 6.
                        if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(k.gxp(GlobalContext)) 
                                    & 1) 
                                    == PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(1))) {
                            k.gwg(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(k.gxp(GlobalContext)) 
                                                & -2)), GlobalContext);
                            k.gwg(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(k.gxp(GlobalContext)) 
                                                | 2)), GlobalContext);
                        }
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList s;
                        s = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList(GlobalContext);
                        // s and t end up pointing at the same object as m; the new RealList objects
                        // created just above are discarded.
                        s = m;
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList t;
                        t = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList(GlobalContext);
                        t = m;
                        // k receives the first axis system's range l, while s and t both carry k's
                        // own range m.
                        k.gwh(l, null, s, t, GlobalContext);
                        k.hbf(this, GlobalContext);
                    }
                }
            }
            // Entries 1 onward are painted only when entry 0 is not NullObject. After this loop p
            // holds the last axis system, which the clip step below uses.
            if ((this.gvx.bcc(0, GlobalContext) != h.Visuelembase.Constants2.NullObject)) {
                n = 1;
                for (; (n <= (this.gvx.bcf(GlobalContext) - 1)); n = (n + 1)) {
                    p = this.gvx.bcc(n, GlobalContext);
                    p.Paint(qo, qp, this, GlobalContext);
                }
            }
            // When online, the graphs are painted inside a clip region: from the last axis system
            // if p is set, or else from the frame rectangle r. The matching CloseClip call after the
            // graph loop has to stay paired with this OpenClip call.
            if (this.flg) {
                if ((p != h.Visuelembase.Constants2.NullObject)) {
                    r = p.hcx(GlobalContext);
                }
                qo.GlobalData.ChartMath.OpenClip(r, qp, GlobalContext);
            }
            // Graphs are painted in gve order, and each one receives qo, qp and this element.
            if ((this.gve.bcf(GlobalContext) > 0)) {
                n = 0;
                for (; (n <= (this.gve.bcf(GlobalContext) - 1)); n = (n + 1)) {
                    q = this.gve.bcz(n, GlobalContext);
                    q.Paint(qo, qp, this, GlobalContext);
                }
            }
            // Closes the clip with the same r that OpenClip received, which covers both the
            // axis-system and the frame case.
            if (this.flg) {
                qo.GlobalData.ChartMath.CloseClip(r, qp, GlobalContext);
            }
            return i;
        }
        
        /// <summary>
        /// Returns false for any mm.
        /// </summary>
        public virtual bool hkh(short mm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            return h;
        }
        
        /// <summary>
        /// Returns gvm, the selection flag stored by __setSelected.
        /// </summary>
        public virtual bool hki(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            bool i;
            i = false;
            i = this.gvm;
            h = i;
            return h;
        }
        
        /// <summary>
        /// Returns false whatever gve holds.
        /// </summary>
        public virtual bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hq i;
            i = null;
            int j;
            j = 0;
            if ((this.gve.bcf(GlobalContext) > 0)) {
                j = 0;
                for (; (j <= (this.gve.bcf(GlobalContext) - 1)); j = (j + 1)) {
                    i = this.gve.bcz(j, GlobalContext);
                }
            }
            return h;
        }
        
        /// <summary>
        /// Returns gvj, the visibility flag stored by __setVisibleEx.
        /// </summary>
        public virtual bool hkj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            bool i;
            i = false;
            i = this.gvj;
            h = i;
            return h;
        }
        
        /// <summary>
        /// Returns null.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Ack[] hkk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Ack[] h;
            h = null;
            return h;
        }
        
        /// <summary>
        /// Clears gva and gve and sets gdg to true; gvx and its axis systems are left as they are.
        /// Returns false.
        /// </summary>
        public virtual bool Initialize(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint mr, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            mr = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(mr.__getDeepCopy(GlobalContext)));
            bool h;
            h = false;
            this.gva.Clear(GlobalContext);
            this.gve.Clear(GlobalContext);
            mr.Extra2 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(this.gvf.Extra2);
            mr.Extra1 = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(this.gvf.Extra1);
            mr.X = this.dwg.X;
            mr.Y = this.dwg.Y;
            this.gdg = true;
            return h;
        }
        
        /// <summary>
        /// Returns a deep copy of gvi typed as IVisuStructColors; hkg copies it once more into gvc.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuGenerated.IVisuStructColors hkl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuGenerated.IVisuStructColors h;
            h = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.VisuGenerated.IVisuStructColors i;
            i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            i = ((PELTELOR.ElreVia.VisuGenerated.IVisuStructColors)(this.gvi.__getDeepCopy(GlobalContext)));
            h = ((PELTELOR.ElreVia.VisuGenerated.IVisuStructColors)(i.__getDeepCopy(GlobalContext)));
            return h;
        }
        
        /// <summary>
        /// The graph is added to gve only when hle reports itself initialized; otherwise the call
        /// has no effect. hle must be an Hq, or the cast throws InvalidCastException.
        /// </summary>
        public virtual void AddGraph(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbAxisSystem hkn, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbGraphTypeConfig het, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbLineGraph hle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if (hle.__getIsInitialized(GlobalContext)) {
                this.gve.bda(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hq)(hle)), GlobalContext);
            }
        }
        
        /// <summary>
        /// Clears gvd, so the next hkg call draws again.
        /// </summary>
        public virtual bool hkm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            this.gvd = false;
            return h;
        }
        
        /// <summary>
        /// Calls gxr on every entry of gvx first and then on every entry of gve, in list order.
        /// </summary>
        public virtual bool gxr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            int i;
            i = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He j;
            j = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hq k;
            k = null;
            if ((this.gvx.bce(GlobalContext) != 0)) {
                i = 0;
                for (; (i <= (this.gvx.bcf(GlobalContext) - 1)); i = (i + 1)) {
                    j = this.gvx.bcc(i, GlobalContext);
                    j.gxr(GlobalContext);
                }
            }
            if ((this.gve.bcf(GlobalContext) != 0)) {
                i = 0;
                for (; (i <= (this.gve.bcf(GlobalContext) - 1)); i = (i + 1)) {
                    k = this.gve.bcz(i, GlobalContext);
                    k.gxr(GlobalContext);
                }
            }
            return h;
        }
        
        /// <summary>
        /// gvq must be a FilledColorScheme, or the cast throws InvalidCastException; a copy of it
        /// becomes gvg, which hku returns.
        /// </summary>
        public virtual bool __setBackColorOnSelection(PELTELOR.ElreVia.VisuGenerated.IVisuStructColors gvq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            gvq = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(gvq.__getDeepCopy(GlobalContext)));
            bool h;
            h = false;
            this.gvg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(gvq.__getDeepCopy(GlobalContext)));
            return h;
        }
        
        /// <summary>
        /// Clears gvx before adding, so each call replaces the axis systems added earlier. hkn must
        /// be an He, or the cast throws InvalidCastException. Returns false.
        /// </summary>
        public virtual bool AddAxis(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisu_FbAxisSystem hkn, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            this.gvx.Clear(GlobalContext);
            this.gvx.bcd(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He)(hkn)), GlobalContext);
            return h;
        }
        
        /// <summary>
        /// Returns false for any baj.
        /// </summary>
        public virtual bool arn(bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            return h;
        }
        
        /// <summary>
        /// Calls hig on every graph in gve, passing this element. hjt triggers the corresponding
        /// refresh on the axis systems through their own hbf.
        /// </summary>
        public virtual bool hbf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            int i;
            i = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hq j;
            j = null;
            if ((this.gve.bcf(GlobalContext) != 0)) {
                i = 0;
                for (; (i <= (this.gve.bcf(GlobalContext) - 1)); i = (i + 1)) {
                    j = this.gve.bcz(i, GlobalContext);
                    j.hig(this, GlobalContext);
                }
            }
            return h;
        }
        
        /// <summary>
        /// Creates a new He, sets it up through hco with a copy of het and returns it as Acm. The
        /// new object is not added to gvx.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Acm hko(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aco het, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            het = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Aco)(het.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Acm h;
            h = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He i;
            i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.He(GlobalContext);
            i.hco(het, GlobalContext);
            h = i;
            return h;
        }
        
        /// <summary>
        /// Returns a deep copy of gvb, which reflects the last hkg paint or hkq call, whichever
        /// came later.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint hkp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint h;
            h = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint i;
            i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            i = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(this.gvb.__getDeepCopy(GlobalContext)));
            h = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(i.__getDeepCopy(GlobalContext)));
            return h;
        }
        
        /// <summary>
        /// Replaces gvb with a copy of vd. The next hkg call that gets past the gvd check
        /// recomputes gvb from dwg and gvf, so this value lasts only until then.
        /// </summary>
        public virtual bool hkq(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint vd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            vd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(vd.__getDeepCopy(GlobalContext)));
            bool h;
            h = false;
            this.gvb = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(vd.__getDeepCopy(GlobalContext)));
            return h;
        }
        
        /// <summary>
        /// Sets the anchor dwg from a copy of gvu. Unlike gwa, it leaves amg unchanged.
        /// </summary>
        public virtual bool hkr(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gvu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            gvu = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(gvu.__getDeepCopy(GlobalContext)));
            bool h;
            h = false;
            this.dwg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(gvu.__getDeepCopy(GlobalContext)));
            return h;
        }
        
        /// <summary>
        /// Does nothing.
        /// </summary>
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Writes gvo into the existing gvl instance; gvz reads it back as a string.
        /// </summary>
        public virtual bool __setAppearanceName(string gvo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            this.gvl.__MOVE(gvo);
            return h;
        }
        
        /// <summary>
        /// Returns true when mm is below the count bcf reports for gvx, and false otherwise; gvx
        /// itself is not changed.
        /// </summary>
        public virtual bool hks(int mm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            bool i;
            i = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hd j;
            j = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hd(GlobalContext);
            i = false;
            if ((mm < this.gvx.bcf(GlobalContext))) {
                j.Clear(GlobalContext);
                i = true;
            }
            h = i;
            return h;
        }
        
        /// <summary>
        /// Stores the selection flag that hki returns.
        /// </summary>
        public virtual bool __setSelected(bool fne, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool h;
            h = false;
            this.gvm = fne;
            return h;
        }
        
        /// <summary>
        /// gvp must be a FilledColorScheme, or the cast throws InvalidCastException. A copy becomes
        /// gvi, which hkg copies into gvc on the next paint.
        /// </summary>
        public virtual bool __setBackColor(PELTELOR.ElreVia.VisuGenerated.IVisuStructColors gvp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            gvp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(gvp.__getDeepCopy(GlobalContext)));
            bool h;
            h = false;
            this.gvi = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(gvp.__getDeepCopy(GlobalContext)));
            return h;
        }
        
        /// <summary>
        /// Returns 0.
        /// </summary>
        public virtual short hkt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short h;
            h = 0;
            return h;
        }
        
        /// <summary>
        /// Returns a deep copy of the selection back color gvg.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuGenerated.IVisuStructColors hku(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuGenerated.IVisuStructColors h;
            h = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.VisuGenerated.IVisuStructColors i;
            i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            i = ((PELTELOR.ElreVia.VisuGenerated.IVisuStructColors)(this.gvg.__getDeepCopy(GlobalContext)));
            h = ((PELTELOR.ElreVia.VisuGenerated.IVisuStructColors)(i.__getDeepCopy(GlobalContext)));
            return h;
        }
        
        /// <summary>
        /// Returns a deep copy of gvf, the size that hjt divides by and replaces.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint hdt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint h;
            h = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint i;
            i = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
            i = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(this.gvf.__getDeepCopy(GlobalContext)));
            h = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(i.__getDeepCopy(GlobalContext)));
            return h;
        }
    }
}
