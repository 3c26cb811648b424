/*
 * Pjp implements the plot interfaces by keeping a Pjv configuration in pju and choosing a renderer
 * (pll) and a painter (plc) from g.Visufplot.PlotElements according to that configuration's pkg
 * and pkc codes. Initialize stores a copy of the configuration, runs plp to make the choice and
 * only then records the display driver in plm. Each Draw or Draw2 call hands the renderer and
 * driver to the painter and, while pln is set, lets the painter draw pju. ComputeMinMaxY,
 * GetErrorText and SetXRange are forwarded to pju.pjw, and the painter and renderer are references
 * taken from the global context, not objects created here.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using System;
	using IGlobalContext = PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext;
    public class Pjp : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot4, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot3, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot2, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot {
        /// <summary>
        /// Current configuration, replaced by a __getDeepCopy result in Initialize and __MOVE and
        /// read by Draw2, GetConfig and the pjw forwarders.
        /// </summary>
        public visufplot.Pjv pju;
        /// <summary>
        /// Painter chosen by plp; null until plp runs, and it keeps its earlier value when pkc is
        /// not 0, 1 or 2 unless pkc and pkg are both 0.
        /// </summary>
        public visufplot.Pld plc;
        /// <summary>
        /// Renderer chosen by plp from pkg; it is not touched when pkc and pkg are both 0, so it
        /// then keeps any earlier value.
        /// </summary>
        public visufplot.Plh pll;
        /// <summary>
        /// Display driver, assigned by Initialize after plp has run and passed to the painter on
        /// every Draw2.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plm;
        public bool pln;
        /// <summary>
        /// Additional Y axis stored by SetYAxis and returned by GetYAxis; no other method here
        /// reads it.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis plo;
        
        /// <summary>
        /// Runs arm, which resets every field through __init; the cast throws InvalidCastException
        /// if the context is not a __GlobalContext.
        /// </summary>
        public Pjp(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        /// <summary>
        /// Defaults: a new Pjv, no painter, renderer, driver or axis, and visible.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            this.pju = new visufplot.Pjv(GlobalContext);
            this.plc = null;
            this.pll = null;
            this.plm = null;
            this.pln = true;
            this.plo = null;
        }

        /// <summary>
        /// The constructor already runs __init, so __MOVE then overwrites those defaults with this
        /// object's fields.
        /// </summary>
        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            visufplot.Pjp copy = new visufplot.Pjp(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>
        /// Only pju is taken through __getDeepCopy; plc, pll, plm and plo are copied as references,
        /// so the new object shares painter, renderer, driver and axis with the source. obj must be
        /// a Pjp or the cast throws.
        /// </summary>
        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Pjp cast = ((visufplot.Pjp)(obj));
            this.pju = ((visufplot.Pjv)(cast.pju.__getDeepCopy(GlobalContext)));
            this.plc = cast.plc;
            this.pll = cast.pll;
            this.plm = cast.plm;
            this.pln = cast.pln;
            this.plo = cast.plo;
        }

        /// <summary>
        /// Reinitializes through __init and returns false in every case.
        /// </summary>
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// Example: pkg = 1 and pkc = 2 selects RendererLine, initializes it with the copied plr
        /// and plk, then picks PainterMarker if plq returns true and PainterCursor otherwise. With
        /// pkg = 0 and pkc = 0 only plc is set, to PainterLabel, and no renderer is initialized.
        /// </summary>
        public virtual void plp(visufplot.Pjv plr, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, IGlobalContext GlobalContext) {
            __GlobalContext g = ((__GlobalContext)(GlobalContext));
            // The renderer's Initialize receives this copy, not the caller's object.
            plr = ((visufplot.Pjv)(plr.__getDeepCopy(GlobalContext)));
            if ((0 == plr.pkc & 0 == plr.pkg)) {
                this.plc = g.Visufplot.PlotElements.PainterLabel;
            }
            else {
                if ((plr.pkg == 0)) {
                    this.pll = g.Visufplot.PlotElements.RendererNone;
                }
                else
                if ((plr.pkg == 1)) {
                    this.pll = g.Visufplot.PlotElements.RendererLine;
                }
                else
                if ((plr.pkg == 2)) {
                    this.pll = g.Visufplot.PlotElements.RendererPoint;
                }
                else
                if ((plr.pkg == 3)) {
                    this.pll = g.Visufplot.PlotElements.RendererStep;
                }
                else
                if ((plr.pkg == 4)) {
                    this.pll = g.Visufplot.PlotElements.RendererBar;
                }
                else {
                }
                // The renderer is initialized before the painter is picked; a pkg outside 0 to 4
                // matches no branch and leaves pll at its previous value.
                this.pll.Initialize(plr, plk, GlobalContext);
                // pkc values other than 0, 1 and 2 leave plc unchanged.
                if ((plr.pkc == 0)) {
                    this.plc = g.Visufplot.PlotElements.PainterCurve;
                }
                else
                if ((plr.pkc == 1)) {
                    if (this.plq(plr, GlobalContext)) {
                        this.plc = g.Visufplot.PlotElements.PainterFill;
                    }
                    else {
                        this.plc = g.Visufplot.PlotElements.PainterGrid;
                    }
                }
                else
                if ((plr.pkc == 2)) {
                    if (this.plq(plr, GlobalContext)) {
                        this.plc = g.Visufplot.PlotElements.PainterMarker;
                    }
                    else {
                        this.plc = g.Visufplot.PlotElements.PainterCursor;
                    }
                }
                else {
                }
            }
            return;
        }

        /// <summary>
        /// Reads a copy of plf: when pko and pkl both have pkn set the result is pko.irn &lt;=
        /// pkl.irn (irn 5 and 3 give false, 3 and 3 give true); when exactly one has pkn set it is
        /// true; when neither does it is false.
        /// </summary>
        public virtual bool plq(visufplot.Pjv plf, IGlobalContext GlobalContext) {
            plf = ((visufplot.Pjv)(plf.__getDeepCopy(GlobalContext)));
            bool result = false;
            if ((plf.pko.pkn & plf.pkl.pkn)) {
                result = (plf.pko.irn <= plf.pkl.irn);
            }
            else {
                result = (plf.pko.pkn | plf.pkl.pkn);
            }
            return result;
        }

        /// <summary>
        /// Delegates to Draw2 with a null pjm axis.
        /// </summary>
        public virtual void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D pri, IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.Draw2(piv, pri, null, GlobalContext);
        }

        public virtual void SetYAxis(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAdditionalYAxis prj, IGlobalContext GlobalContext) {
            this.plo = prj;
        }

        /// <summary>
        /// Returns the object produced by pju.__getDeepCopy rather than pju itself; the Pjv created
        /// on the first line is discarded.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig GetConfig(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig result = new visufplot.Pjv(GlobalContext);
            result = ((visufplot.Pjv)(this.pju.__getDeepCopy(GlobalContext)));
            return result;
        }

        /// <summary>
        /// Forwarded to pju.pjw; the cast to Prk throws InvalidCastException if pjw returns another
        /// interval type.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval ComputeMinMaxY(IGlobalContext GlobalContext) {
            __GlobalContext g = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval result = new visufplot.Prk(GlobalContext);
            result = ((visufplot.Prk)(this.pju.pjw.ComputeMinMaxY(GlobalContext)));
            return result;
        }

        /// <summary>
        /// When plc is not Constants2.NullObject it is re-initialized with the current pll and plm
        /// on every call; the Draw call on pju with axis pjm happens only while pln is true.
        /// </summary>
        public virtual void Draw2(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D pri, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis pjm, IGlobalContext GlobalContext) {
            __GlobalContext g = ((__GlobalContext)(GlobalContext));
            if (((object)(this.plc) != g.Visuelembase.Constants2.NullObject)) {
                this.plc.Initialize(this.pll, this.plm, GlobalContext);
            }
            if (this.pln) {
                this.plc.Draw(piv, pri, this.pju, pjm, GlobalContext);
            }
        }

        /// <summary>
        /// The empty initial string is always replaced by pju.pjw's text.
        /// </summary>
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

        /// <summary>
        /// Only pln changes; Draw2 still re-initializes the painter for a hidden plot but skips its
        /// Draw call.
        /// </summary>
        public virtual void SetVisible(bool ejt, IGlobalContext GlobalContext) {
            this.pln = ejt;
        }

        public virtual bool IsVisible(IGlobalContext GlobalContext) {
            bool result = false;
            result = this.pln;
            return result;
        }

        /// <summary>
        /// plr must be a Pjv or the cast throws. It is copied into plr and again into pju, then plp
        /// runs on pju, and plk is stored in plm last, so plm still holds the previous driver while
        /// plp runs.
        /// </summary>
        public virtual void Initialize(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig plr, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, IGlobalContext GlobalContext) {
            plr = ((visufplot.Pjv)((visufplot.Pjv)(plr)).__getDeepCopy(GlobalContext));
            this.pju = ((visufplot.Pjv)(((visufplot.Pjv)(plr)).__getDeepCopy(GlobalContext)));
            this.plp(this.pju, plk, GlobalContext);
            this.plm = plk;
        }

        public virtual void alb(IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// prp must be a Prk; a copy of it, not the caller's object, is passed to
        /// pju.pjw.SetXRange.
        /// </summary>
        public virtual void SetXRange(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval prp, IGlobalContext GlobalContext) {
            prp = ((visufplot.Prk)((visufplot.Prk)(prp)).__getDeepCopy(GlobalContext));
            this.pju.pjw.SetXRange(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval)(((visufplot.Prk)(prp)))), GlobalContext);
        }
    }
}
