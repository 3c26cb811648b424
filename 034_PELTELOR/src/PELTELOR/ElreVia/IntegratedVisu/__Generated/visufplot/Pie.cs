namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    using System;
    using IGlobalContext = PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext;

    /// <summary>
    /// A two-component float vector (pif, pig) used both as marker offsets and as screen points.
    /// </summary>
    public class Pie : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector {
        public float pif;
        public float pig;
        
        public Pie(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public Pie() {
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            this.pif = ((float)(0f));
            this.pig = ((float)(0f));
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            // Uses the parameterless constructor, so the copy skips __init; __MOVE then sets both
            // fields.
            visufplot.Pie copy = new visufplot.Pie();
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Pie cast = ((visufplot.Pie)(obj));
            this.pif = ((float)(cast.pif));
            this.pig = ((float)(cast.pig));
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        public void Set_m_rx(float m_rx) {
            this.pif = m_rx;
        }

        public void Set_m_ry(float m_ry) {
            this.pig = m_ry;
        }
    }

    public class Piz {
        
        /// <summary>
        /// Marker kind codes: 0 none, 1 diamond, 2 cross, followed by two more. They line up with
        /// the pkg branches in Pjp.plp.
        /// </summary>
        public const short Pja = ((short)(0));
        
        public const short Pjb = ((short)(1));
        
        public const short esy = ((short)(2));
        
        public const short Pjc = ((short)(3));
        
        public const short Pjd = ((short)(4));
        
        public Piz() {
        }
    }

    public class Pjp : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot4, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot3, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot2, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot {
        public visufplot.Pjv pju;
        public visufplot.Pld plc;
        public visufplot.Plh pll;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plm;
        public bool pln;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis plo;
        
        public Pjp(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            this.pju = new visufplot.Pjv(GlobalContext);
            this.plc = null;
            this.pll = null;
            this.plm = null;
            this.pln = true;
            this.plo = null;
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            visufplot.Pjp copy = new visufplot.Pjp(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Pjp cast = ((visufplot.Pjp)(obj));
            // pju is deep-copied, while the drawers, driver and axis are shared by reference with
            // the source. Two copies therefore draw through the same Plh and Pld instances.
            this.pju = ((visufplot.Pjv)(cast.pju.__getDeepCopy(GlobalContext)));
            this.plc = cast.plc;
            this.pll = cast.pll;
            this.plm = cast.plm;
            this.pln = cast.pln;
            this.plo = cast.plo;
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void plp(visufplot.Pjv plr, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, IGlobalContext GlobalContext) {
            __GlobalContext g = ((__GlobalContext)(GlobalContext));
            plr = ((visufplot.Pjv)(plr.__getDeepCopy(GlobalContext)));
            // pkc and pkg both 0 selects prc and leaves pll unset. Draw2 then passes a null or
            // earlier pll to plc.Initialize, so this combination must not rely on a marker drawer.
            if ((0 == plr.pkc & 0 == plr.pkg)) {
                this.plc = g.Visufplot.Pls.prc;
            }
            else {
                // pkg picks the marker drawer: 0 = Plu, which draws nothing, 1 = Plx (filled
                // diamond), 2 = Pmm (crossed lines), 3 and 4 = further Plh variants. These are the
                // same shared instances aliased in Pls.__Init.
                if ((plr.pkg == 0)) {
                    this.pll = g.Visufplot.Pls.pnc;
                }
                else
                if ((plr.pkg == 1)) {
                    this.pll = g.Visufplot.Pls.pnd;
                }
                else
                if ((plr.pkg == 2)) {
                    this.pll = g.Visufplot.Pls.pne;
                }
                else
                if ((plr.pkg == 3)) {
                    this.pll = g.Visufplot.Pls.pnf;
                }
                else
                if ((plr.pkg == 4)) {
                    this.pll = g.Visufplot.Pls.png;
                }
                else {
                }
                // If pkg is outside 0..4, pll keeps its previous value, or stays null on the first
                // call, and is initialised anyway.
                this.pll.Initialize(plr, plk, GlobalContext);
                // pkc picks the line drawer. For 1 and 2 the variant also depends on plq. For any
                // other value plc keeps whatever it held before.
                if ((plr.pkc == 0)) {
                    this.plc = g.Visufplot.Pls.prd;
                }
                else
                if ((plr.pkc == 1)) {
                    if (this.plq(plr, GlobalContext)) {
                        this.plc = g.Visufplot.Pls.pre;
                    }
                    else {
                        this.plc = g.Visufplot.Pls.prf;
                    }
                }
                else
                if ((plr.pkc == 2)) {
                    if (this.plq(plr, GlobalContext)) {
                        this.plc = g.Visufplot.Pls.prg;
                    }
                    else {
                        this.plc = g.Visufplot.Pls.prh;
                    }
                }
                else {
                }
            }
            return;
        }

        public virtual bool plq(visufplot.Pjv plf, IGlobalContext GlobalContext) {
            plf = ((visufplot.Pjv)(plf.__getDeepCopy(GlobalContext)));
            bool result = false;
            // plq returns true when both pko and pkl are enabled and pko.irn <= pkl.irn, for
            // example 0 and 10. If only one of them is enabled it returns true, and if neither is
            // enabled it returns false.
            if ((plf.pko.pkn & plf.pkl.pkn)) {
                result = (plf.pko.irn <= plf.pkl.irn);
            }
            else {
                result = (plf.pko.pkn | plf.pkl.pkn);
            }
            return result;
        }

        public virtual void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D pri, IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.Draw2(piv, pri, null, GlobalContext);
        }

        public virtual void SetYAxis(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis prj, IGlobalContext GlobalContext) {
            this.plo = prj;
        }

        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig GetConfig(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig result = new visufplot.Pjv(GlobalContext);
            // The result is a copy of pju, so callers can change it without affecting this plot.
            // Only pjw is still shared.
            result = ((visufplot.Pjv)(this.pju.__getDeepCopy(GlobalContext)));
            return result;
        }

        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval ComputeMinMaxY(IGlobalContext GlobalContext) {
            __GlobalContext g = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval result = new visufplot.Prk(GlobalContext);
            // The Prk created on the line above is discarded; the plot data provides the interval.
            // This cast throws if the plot data returns a different interval type. A null pjw
            // throws NullReferenceException.
            result = ((visufplot.Prk)(this.pju.pjw.ComputeMinMaxY(GlobalContext)));
            return result;
        }

        public virtual void Draw2(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D pri, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis pjm, IGlobalContext GlobalContext) {
            __GlobalContext g = ((__GlobalContext)(GlobalContext));
            // Initialize runs on plc on every draw, so the marker drawer and driver in use are the
            // ones current at draw time and not those from plp. Comparing against E.yd gates only
            // this call, and Draw below still goes ahead.
            if (((object)(this.plc) != g.Visuelembase.Constants2.NullObject)) {
                this.plc.Initialize(this.pll, this.plm, GlobalContext);
            }
            // Visibility only suppresses drawing; configuration and initialisation above still run
            // while hidden.
            if (this.pln) {
                this.plc.Draw(piv, pri, this.pju, pjm, GlobalContext);
            }
        }

        public virtual string GetErrorText(IGlobalContext GlobalContext) {
            string result = "";
            result = this.pju.pjw.GetErrorText(GlobalContext);
            return result;
        }

        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis GetYAxis(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis result = null;
            result = this.plo;
            return result;
        }

        public virtual void SetVisible(bool ejt, IGlobalContext GlobalContext) {
            this.pln = ejt;
        }

        public virtual bool IsVisible(IGlobalContext GlobalContext) {
            bool result = false;
            result = this.pln;
            return result;
        }

        public virtual void Initialize(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig plr, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, IGlobalContext GlobalContext) {
            // Both copies cut ties with the caller's config. pju is therefore a private copy, and
            // later changes to the argument do not reach this plot. The plot data object pjw is
            // still shared by reference.
            plr = ((visufplot.Pjv)((visufplot.Pjv)(plr)).__getDeepCopy(GlobalContext));
            this.pju = ((visufplot.Pjv)(((visufplot.Pjv)(plr)).__getDeepCopy(GlobalContext)));
            // plp runs before plm is assigned, so on the first call the drawers are chosen while
            // plm is still null. plk itself is passed straight through to them.
            this.plp(this.pju, plk, GlobalContext);
            this.plm = plk;
        }

        public virtual void alb(IGlobalContext GlobalContext) {
        }

        public virtual void SetXRange(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval prp, IGlobalContext GlobalContext) {
            // The interval is copied before being handed to the plot data, so the caller may reuse
            // its Prk object afterwards.
            prp = ((visufplot.Prk)((visufplot.Prk)(prp)).__getDeepCopy(GlobalContext));
            this.pju.pjw.SetXRange(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval)(((visufplot.Prk)(prp)))), GlobalContext);
        }
    }

    public class Pjv : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig {
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData pjw;
        public visufplot.Pjy pjx;
        public short pkc;
        public short pkf;
        public short pkg;
        public visufplot.Pkm pkl;
        public visufplot.Pkm pko;
        public short pkp;
        public short pks;
        public long pkv;
        public visufplot.Pkx pkw;
        
        public Pjv(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            this.pjw = null;
            this.pjx = new visufplot.Pjy(GlobalContext);
            this.pkc = ((short)(0));
            // pkf starts at 1 while every other short field starts at 0.
            this.pkf = ((short)(1));
            this.pkg = ((short)(0));
            this.pkl = new visufplot.Pkm(GlobalContext);
            this.pko = new visufplot.Pkm(GlobalContext);
            this.pkp = ((short)(0));
            this.pks = ((short)(0));
            this.pkv = 0L;
            this.pkw = new visufplot.Pkx(GlobalContext);
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            visufplot.Pjv copy = new visufplot.Pjv(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Pjv cast = ((visufplot.Pjv)(obj));
            // pjw is shared by reference, while every nested struct is deep-copied.
            this.pjw = cast.pjw;
            this.pjx = ((visufplot.Pjy)(cast.pjx.__getDeepCopy(GlobalContext)));
            this.pkc = ((short)(cast.pkc));
            this.pkf = ((short)(cast.pkf));
            this.pkg = ((short)(cast.pkg));
            this.pkl = ((visufplot.Pkm)(cast.pkl.__getDeepCopy(GlobalContext)));
            this.pko = ((visufplot.Pkm)(cast.pko.__getDeepCopy(GlobalContext)));
            this.pkp = ((short)(cast.pkp));
            this.pks = ((short)(cast.pks));
            this.pkv = ((long)(cast.pkv));
            this.pkw = ((visufplot.Pkx)(cast.pkw.__getDeepCopy(GlobalContext)));
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        public void Set_m_plotdata(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData m_plotdata) {
            this.pjw = m_plotdata;
        }
    }

    public class Pjy : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig {
        public long pjz;
        public short pka;
        
        public Pjy(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            this.pjz = (0L);
            this.pka = ((short)(0));
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            visufplot.Pjy copy = new visufplot.Pjy(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Pjy cast = ((visufplot.Pjy)(obj));
            this.pjz = ((long)(cast.pjz));
            this.pka = ((short)(cast.pka));
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }

    public class Pkd {
        
        public const short gt = ((short)(0));
        
        public const short jrr = ((short)(1));
        
        public const short Pke = ((short)(2));
        
        public Pkd() {
        }
    }

    public class Pkh {
        
        /// <summary>
        /// Line kind codes. Pjp.plp tests pkc against 0, 1 and 2 only.
        /// </summary>
        public const short gt = ((short)(0));
        
        public const short esy = ((short)(1));
        
        public const short Pki = ((short)(2));
        
        public const short Pkj = ((short)(3));
        
        public const short Pkk = ((short)(4));
        
        public Pkh() {
        }
    }

    public class Pkm {
        public bool pkn;
        public float irn;
        public long pjz;
        
        public Pkm(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public Pkm() {
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            this.pkn = false;
            this.irn = ((float)(0f));
            this.pjz = (0L);
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            // The parameterless constructor skips __init; all three fields are overwritten by
            // __MOVE right after.
            visufplot.Pkm copy = new visufplot.Pkm();
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Pkm cast = ((visufplot.Pkm)(obj));
            this.pkn = ((bool)(cast.pkn));
            this.irn = ((float)(cast.irn));
            this.pjz = ((long)(cast.pjz));
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }

    public class Pkx : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructGradientColor {
        public visuelembase.FilledColorScheme asp;
        public long ean;
        public short wr;
        public cmpvisuhandler.VisuPoint ws;
        public short pky;
        public short asc;
        public short asd;
        public long pkz;
        
        public Pkx(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            this.asp = new visuelembase.FilledColorScheme(GlobalContext);
            this.ean = (0L);
            this.wr = ((short)(0));
            this.ws = new cmpvisuhandler.VisuPoint(GlobalContext);
            this.pky = ((short)(0));
            this.asc = ((short)(0));
            this.asd = ((short)(0));
            this.pkz = (0L);
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            visufplot.Pkx copy = new visufplot.Pkx(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Pkx cast = ((visufplot.Pkx)(obj));
            this.asp = ((visuelembase.FilledColorScheme)(cast.asp.__getDeepCopy(GlobalContext)));
            this.ean = ((long)(cast.ean));
            this.wr = ((short)(cast.wr));
            this.ws = ((cmpvisuhandler.VisuPoint)(cast.ws.__getDeepCopy(GlobalContext)));
            this.pky = ((short)(cast.pky));
            this.asc = ((short)(cast.asc));
            this.asd = ((short)(cast.asd));
            this.pkz = ((long)(cast.pkz));
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }

    public class Pls {
        public visufplot.Plu plt;
        public visufplot.Plx plw;
        public visufplot.Pmm pml;
        public visufplot.Pmx pmw;
        public visufplot.Pnb pna;
        public visufplot.Plh pnc;
        public visufplot.Plh pnd;
        public visufplot.Plh pne;
        public visufplot.Plh pnf;
        public visufplot.Plh png;
        public visufplot.Pni pnh;
        public visufplot.Pnl pnk;
        public visufplot.Poo pon;
        public visufplot.Pqp pqo;
        public visufplot.Pqr pqq;
        public visufplot.Prb pra;
        public visufplot.Pld prc;
        public visufplot.Pld prd;
        public visufplot.Pld pre;
        public visufplot.Pld prf;
        public visufplot.Pld prg;
        public visufplot.Pld prh;
        public visufplot.Ppn ppo;
        
        /// <summary>
        /// Fields stay null until __Init runs; plp dereferences them through the global context.
        /// </summary>
        public Pls(IGlobalContext GlobalContext) {
        }
        
        public void __Init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            this.plt = new visufplot.Plu(GlobalContext);
            this.plw = new visufplot.Plx(GlobalContext);
            this.pml = new visufplot.Pmm(GlobalContext);
            this.pmw = new visufplot.Pmx(GlobalContext);
            this.pna = new visufplot.Pnb(GlobalContext);
            // The Plh slots pnc..png and the Pld slots prc..prh are aliases of the concrete
            // instances created just above. Every plot that selects, say, pnd uses the same Plx
            // and its scratch state.
            this.pnc = this.plt;
            this.pnd = this.plw;
            this.pne = this.pml;
            this.pnf = this.pmw;
            this.png = this.pna;
            this.pnh = new visufplot.Pni(GlobalContext);
            this.pnk = new visufplot.Pnl(GlobalContext);
            this.pon = new visufplot.Poo(GlobalContext);
            this.pqo = new visufplot.Pqp(GlobalContext);
            this.pqq = new visufplot.Pqr(GlobalContext);
            this.pra = new visufplot.Prb(GlobalContext);
            this.prc = this.pnh;
            this.prd = this.pnk;
            this.pre = this.pon;
            this.prf = this.pqo;
            this.prg = this.pqq;
            this.prh = this.pra;
            this.ppo = new visufplot.Ppn(GlobalContext);
        }
    }

    public class Plu : visufplot.Plh {
        public Plu(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            visufplot.Plu copy = new visufplot.Plu(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Plu cast = ((visufplot.Plu)(obj));
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// This variant draws no marker; the copied config is not used.
        /// </summary>
        public virtual void Initialize(visufplot.Pjv plf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, IGlobalContext GlobalContext) {
            plf = ((visufplot.Pjv)(plf.__getDeepCopy(GlobalContext)));
        }

        public virtual void alb(IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// Empty, so the no-marker style costs nothing per point.
        /// </summary>
        public virtual void pli(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, visufplot.Pie plj, long ane, IGlobalContext GlobalContext) {
        }
    }

    public class Plx : visufplot.Plh {
        public visufplot.Plz ply;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush pmb;
        public visufplot.Pie pmc;
        public visufplot.Pie pmd;
        public visufplot.Pie pme;
        public visufplot.Pie pmf;
        public visufplot.Pie[] pmg;
        
        public Plx(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            this.ply = new visufplot.Plz(GlobalContext);
            // pmb is the same object as ply, so SetColor on the brush changes ply.pjz.
            this.pmb = this.ply;
            this.pmc = new visufplot.Pie(GlobalContext);
            this.pmd = new visufplot.Pie(GlobalContext);
            this.pme = new visufplot.Pie(GlobalContext);
            this.pmf = new visufplot.Pie(GlobalContext);
            visufplot.Plx target = this;
            int[] dimensions = new int[1];
            dimensions[0] = 4;
            // pmg always holds four vertex slots, and __MOVE into it assumes the source array has
            // the same length.
            target.pmg = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_39(dimensions, GlobalContext);
            this.pmg[0] = new visufplot.Pie(GlobalContext);
            this.pmg[1] = new visufplot.Pie(GlobalContext);
            this.pmg[2] = new visufplot.Pie(GlobalContext);
            this.pmg[3] = new visufplot.Pie(GlobalContext);
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            visufplot.Plx copy = new visufplot.Plx(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Plx cast = ((visufplot.Plx)(obj));
            this.ply = ((visufplot.Plz)(cast.ply.__getDeepCopy(GlobalContext)));
            // pmb is copied by reference and still points at the source's brush rather than at the
            // fresh ply copy above.
            this.pmb = cast.pmb;
            this.pmc = ((visufplot.Pie)(cast.pmc.__getDeepCopy(GlobalContext)));
            this.pmd = ((visufplot.Pie)(cast.pmd.__getDeepCopy(GlobalContext)));
            this.pme = ((visufplot.Pie)(cast.pme.__getDeepCopy(GlobalContext)));
            this.pmf = ((visufplot.Pie)(cast.pmf.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(cast.pmg, this.pmg, GlobalContext);
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void Initialize(visufplot.Pjv plf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, IGlobalContext GlobalContext) {
            // Works on a private copy of the config; nothing written to plf here reaches the
            // caller's Pjv.
            plf = ((visufplot.Pjv)(plf.__getDeepCopy(GlobalContext)));
            float markerSize = ((float)(3f));
            this.pmc.pif = ((float)(0f));
            // Four points at distance 3 on each axis around the origin, in order top (0,-3), left
            // (-3,0), bottom (0,3), right (3,0), so the polygon drawn in pli is a diamond 6 units
            // across and 6 high.
            this.pmc.pig = ((float)((0f - markerSize)));
            this.pmd.pif = ((float)((0f - markerSize)));
            this.pmd.pig = ((float)(0f));
            this.pme.pif = ((float)(0f));
            this.pme.pig = ((float)(markerSize));
            this.pmf.pif = ((float)(markerSize));
            this.pmf.pig = ((float)(0f));
            this.pmb.SetColor(plf.pjx.pjz, GlobalContext);
        }

        public virtual void alb(IGlobalContext GlobalContext) {
        }

        public virtual void pli(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, visufplot.Pie plj, long ane, IGlobalContext GlobalContext) {
            __GlobalContext g = ((__GlobalContext)(GlobalContext));
            // Each corner offset is passed to pmi with the data point plj, and the four results
            // fill pmg in the same order as the offsets, which keeps the polygon outline from
            // crossing itself.
            this.pmg[((int)(0))] = g.Visufplot.pmi(this.pmc, plj, GlobalContext);
            this.pmg[((int)(1))] = g.Visufplot.pmi(this.pmd, plj, GlobalContext);
            this.pmg[((int)(2))] = g.Visufplot.pmi(this.pme, plj, GlobalContext);
            this.pmg[((int)(3))] = g.Visufplot.pmi(this.pmf, plj, GlobalContext);
            // The brush colour is set per point from ane, so the colour applied in Initialize only
            // holds until the first marker is drawn.
            this.pmb.SetColor(ane, GlobalContext);
            // The count 4 must match the length of pmg set up in __init; pmg is reused on every
            // call rather than allocated per point.
            piv.FillPolygon(this.pmb, ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[])(((visufplot.Pie[])(this.pmg)))), ((short)(4)), GlobalContext);
        }
    }

    public class Plz : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush {
        public long pjz;
        
        public Plz(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            this.pjz = (0L);
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            visufplot.Plz copy = new visufplot.Plz(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Plz cast = ((visufplot.Plz)(obj));
            this.pjz = ((long)(cast.pjz));
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void alb(IGlobalContext GlobalContext) {
        }

        public virtual void SetColor(long ane, IGlobalContext GlobalContext) {
            // Only the low 32 bits of the colour are kept, so for example 0x1_FF00FF00 is stored
            // as 0xFF00FF00.
            this.pjz = ((ane & 4294967295L));
        }

        public virtual long GetColor(IGlobalContext GlobalContext) {
            long result = (0L);
            result = ((long)((this.pjz & 4294967295L)));
            return result;
        }
    }

    public class Pmm : visufplot.Plh {
        public visufplot.Pie pmn;
        public visufplot.Pie pmo;
        public visufplot.Pmq pmp;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen pmu;
        
        public Pmm(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            this.pmn = new visufplot.Pie(GlobalContext);
            this.pmo = new visufplot.Pie(GlobalContext);
            this.pmp = new visufplot.Pmq(GlobalContext);
            this.pmu = this.pmp;
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            visufplot.Pmm copy = new visufplot.Pmm(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Pmm cast = ((visufplot.Pmm)(obj));
            this.pmn = ((visufplot.Pie)(cast.pmn.__getDeepCopy(GlobalContext)));
            this.pmo = ((visufplot.Pie)(cast.pmo.__getDeepCopy(GlobalContext)));
            this.pmp = ((visufplot.Pmq)(cast.pmp.__getDeepCopy(GlobalContext)));
            // pmu keeps the source's pen rather than the newly copied pmp, so the two objects stop
            // being the same one after a move.
            this.pmu = cast.pmu;
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void Initialize(visufplot.Pjv plf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, IGlobalContext GlobalContext) {
            plf = ((visufplot.Pjv)(plf.__getDeepCopy(GlobalContext)));
            float markerSize = ((float)(2f));
            // pmn is (2,2) and pmo is (2,-2); each one gives one diagonal of an X marker 4 units
            // wide and 4 high.
            this.pmn.pif = ((float)(markerSize));
            this.pmn.pig = ((float)(markerSize));
            this.pmo.pif = ((float)(markerSize));
            this.pmo.pig = ((float)((0f - markerSize)));
            // pmu and pmp refer to the same object after __init, so this configures the pen that
            // pli draws with.
            this.pmu.ApplyConfig(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)(plf.pjx)), GlobalContext);
        }

        public virtual void alb(IGlobalContext GlobalContext) {
        }

        public virtual void pli(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, visufplot.Pie plj, long ane, IGlobalContext GlobalContext) {
            __GlobalContext g = ((__GlobalContext)(GlobalContext));
            // Only the pen colour is replaced per point; width and other settings stay as
            // ApplyConfig left them in Initialize.
            this.pmu.SetColor(ane, GlobalContext);
            // Each line runs from pmv(plj, offset) to pmi(plj, offset). The same offset is fed to
            // both helpers, so the two ends fall on either side of plj along one diagonal.
            piv.DrawLine(this.pmu, ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(g.Visufplot.pmv(plj, this.pmn, GlobalContext))), ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(g.Visufplot.pmi(plj, this.pmn, GlobalContext))), GlobalContext);
            piv.DrawLine(this.pmu, ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(g.Visufplot.pmv(plj, this.pmo, GlobalContext))), ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(g.Visufplot.pmi(plj, this.pmo, GlobalContext))), GlobalContext);
        }
    }
}
