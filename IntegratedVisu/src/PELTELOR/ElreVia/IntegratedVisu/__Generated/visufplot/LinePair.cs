/*
 * Draws an X-shaped marker of two crossing diagonal lines centered on a plot point. The
 * constructor runs arm, which runs __init to create the two offset vectors and a pen that pmu also
 * refers to. Initialize sets the offsets to (2, 2) and (2, -2) and applies the config's pen
 * settings. DrawSeries then draws both diagonals around each point in the color it is given, so
 * Initialize must run before it for the offsets to hold these values.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using System;
	using IGlobalContext = PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext;
    public class LinePair : visufplot.IPlotSeries {
        /// <summary>
        /// Half-diagonal offsets: pmn spans the diagonal where X and Y change together, pmo the one
        /// where they change in opposite directions.
        /// </summary>
        public visufplot.PlotVector pmn;
        public visufplot.PlotVector pmo;
        /// <summary>
        /// Pen object owned by this instance; pmu is the interface reference that drawing goes
        /// through.
        /// </summary>
        public visufplot.PlotPen pmp;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen pmu;
        
        public LinePair(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            this.pmn = new visufplot.PlotVector(GlobalContext);
            this.pmo = new visufplot.PlotVector(GlobalContext);
            this.pmp = new visufplot.PlotPen(GlobalContext);
            this.pmu = this.pmp;
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            visufplot.LinePair copy = new visufplot.LinePair(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.LinePair cast = ((visufplot.LinePair)(obj));
            // The offsets and pen are deep-copied, while pmu takes the source's reference as it
            // is.
            this.pmn = ((visufplot.PlotVector)(cast.pmn.__getDeepCopy(GlobalContext)));
            this.pmo = ((visufplot.PlotVector)(cast.pmo.__getDeepCopy(GlobalContext)));
            this.pmp = ((visufplot.PlotPen)(cast.pmp.__getDeepCopy(GlobalContext)));
            this.pmu = cast.pmu;
        }

        /// <summary>
        /// Both flags are ignored. The call re-runs __init, which replaces the offsets and the pen.
        /// It always returns false.
        /// </summary>
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void Initialize(visufplot.PlotConfig plf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, IGlobalContext GlobalContext) {
            plf = ((visufplot.PlotConfig)(plf.__getDeepCopy(GlobalContext)));
            // Half the extent of the X on each axis, so the marker spans 4 units across and 4
            // high.
            float markerSize = ((float)(2f));
            this.pmn.X = ((float)(markerSize));
            this.pmn.Y = ((float)(markerSize));
            this.pmo.X = ((float)(markerSize));
            this.pmo.Y = ((float)((0f - markerSize)));
            // pmu and pmp refer to the same object after __init, so this configures the pen that
            // DrawSeries draws with.
            this.pmu.ApplyConfig(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)(plf.PenConfig)), GlobalContext);
        }

        public virtual void alb(IGlobalContext GlobalContext) {
        }

        public virtual void DrawSeries(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, visufplot.PlotVector plj, long ane, IGlobalContext GlobalContext) {
            __GlobalContext g = ((__GlobalContext)(GlobalContext));
            // The color ane is set once per call and shared by both lines.
            this.pmu.SetColor(ane, GlobalContext);
            // Each line runs from VectorSub(plj, offset) to VectorAdd(plj, offset). The same offset is fed to
            // both helpers, so the two ends fall on either side of plj along one diagonal.
            piv.DrawLine(this.pmu, ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(g.Visufplot.VectorSub(plj, this.pmn, GlobalContext))), ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(g.Visufplot.VectorAdd(plj, this.pmn, GlobalContext))), GlobalContext);
            // Example: for plj = (10, 10) the lines run from (8, 8) to (12, 12) and from (8, 12)
            // to (12, 8).
            piv.DrawLine(this.pmu, ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(g.Visufplot.VectorSub(plj, this.pmo, GlobalContext))), ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(g.Visufplot.VectorAdd(plj, this.pmo, GlobalContext))), GlobalContext);
        }
    }
}
