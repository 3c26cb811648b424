/*
 * Draws a filled diamond marker centered on a plot point. The constructor runs arm, which runs
 * __init to create the brush, four corner offsets and a four-slot vertex array. Initialize then
 * sets the offsets and a starting brush color from the config, and DrawSeries shifts the offsets
 * onto each data point and fills the resulting polygon with the color it is given. Initialize must
 * run before DrawSeries; until then the offsets hold whatever a fresh PlotVector holds.
 * __getDeepCopy and __MOVE copy one instance's state into another.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using System;
	using IGlobalContext = PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext;
    public class FillQuadPlot : visufplot.IPlotSeries {
        /// <summary>
        /// Brush object created in __init, which also sets pmb to this same object; drawing goes
        /// through pmb.
        /// </summary>
        public visufplot.PlotBrush ply;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush pmb;
        /// <summary>
        /// pmc, pmd, pme and pmf are the corner offsets relative to the data point, set in
        /// Initialize and reused unchanged by every DrawSeries call.
        /// </summary>
        public visufplot.PlotVector pmc;
        public visufplot.PlotVector pmd;
        public visufplot.PlotVector pme;
        public visufplot.PlotVector pmf;
        /// <summary>
        /// Vertex buffer of four points, refilled on every DrawSeries call and passed to
        /// FillPolygon.
        /// </summary>
        public visufplot.PlotVector[] pmg;
        
        public FillQuadPlot(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            this.ply = new visufplot.PlotBrush(GlobalContext);
            this.pmb = this.ply;
            this.pmc = new visufplot.PlotVector(GlobalContext);
            this.pmd = new visufplot.PlotVector(GlobalContext);
            this.pme = new visufplot.PlotVector(GlobalContext);
            this.pmf = new visufplot.PlotVector(GlobalContext);
            visufplot.FillQuadPlot target = this;
            int[] dimensions = new int[1];
            dimensions[0] = 4;
            // The four slots are filled explicitly right after creation, so each vertex slot holds
            // its own PlotVector before the first draw.
            target.pmg = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_44(dimensions, GlobalContext);
            this.pmg[0] = new visufplot.PlotVector(GlobalContext);
            this.pmg[1] = new visufplot.PlotVector(GlobalContext);
            this.pmg[2] = new visufplot.PlotVector(GlobalContext);
            this.pmg[3] = new visufplot.PlotVector(GlobalContext);
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            visufplot.FillQuadPlot copy = new visufplot.FillQuadPlot(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.FillQuadPlot cast = ((visufplot.FillQuadPlot)(obj));
            // ply and the four offsets are deep-copied, pmb takes the source's reference as it is,
            // and pmg is copied by __ArrayCopy.__MOVE into the array this instance already owns.
            this.ply = ((visufplot.PlotBrush)(cast.ply.__getDeepCopy(GlobalContext)));
            this.pmb = cast.pmb;
            this.pmc = ((visufplot.PlotVector)(cast.pmc.__getDeepCopy(GlobalContext)));
            this.pmd = ((visufplot.PlotVector)(cast.pmd.__getDeepCopy(GlobalContext)));
            this.pme = ((visufplot.PlotVector)(cast.pme.__getDeepCopy(GlobalContext)));
            this.pmf = ((visufplot.PlotVector)(cast.pmf.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(cast.pmg, this.pmg, GlobalContext);
        }

        /// <summary>
        /// Both flags are ignored. The call re-runs __init, which replaces every field with new
        /// objects, so offsets set by Initialize are lost. It always returns false.
        /// </summary>
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void Initialize(visufplot.PlotConfig plf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, IGlobalContext GlobalContext) {
            // Works on a private copy of the config; nothing written to plf here reaches the
            // caller's PlotConfig.
            plf = ((visufplot.PlotConfig)(plf.__getDeepCopy(GlobalContext)));
            // Half-width of the diamond; changing it scales all four offsets together.
            float markerSize = ((float)(3f));
            this.pmc.X = ((float)(0f));
            // Four points at distance 3 on each axis around the origin, in order top (0,-3), left
            // (-3,0), bottom (0,3), right (3,0), so the polygon drawn in DrawSeries is a diamond 6 units
            // across and 6 high.
            this.pmc.Y = ((float)((0f - markerSize)));
            this.pmd.X = ((float)((0f - markerSize)));
            this.pmd.Y = ((float)(0f));
            this.pme.X = ((float)(0f));
            this.pme.Y = ((float)(markerSize));
            this.pmf.X = ((float)(markerSize));
            this.pmf.Y = ((float)(0f));
            // Starting color taken from the config's pen; DrawSeries overwrites it with its ane
            // argument on each call.
            this.pmb.SetColor(plf.PenConfig.Color, GlobalContext);
        }

        public virtual void alb(IGlobalContext GlobalContext) {
        }

        public virtual void DrawSeries(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, visufplot.PlotVector plj, long ane, IGlobalContext GlobalContext) {
            __GlobalContext g = ((__GlobalContext)(GlobalContext));
            // Each corner offset is passed to VectorAdd with the data point plj, and the four results
            // fill pmg in the same order as the offsets, which keeps the polygon outline from
            // crossing itself.
            this.pmg[((int)(0))] = g.Visufplot.VectorAdd(this.pmc, plj, GlobalContext);
            this.pmg[((int)(1))] = g.Visufplot.VectorAdd(this.pmd, plj, GlobalContext);
            this.pmg[((int)(2))] = g.Visufplot.VectorAdd(this.pme, plj, GlobalContext);
            this.pmg[((int)(3))] = g.Visufplot.VectorAdd(this.pmf, plj, GlobalContext);
            // The per-call color ane is applied just before filling, so each point can get its own
            // color regardless of the config color.
            this.pmb.SetColor(ane, GlobalContext);
            // Example: with plj = (10, 20) the vertices are (10, 17), (7, 20), (10, 23) and (13,
            // 20). The count 4 matches the length of pmg.
            piv.FillPolygon(this.pmb, ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[])(((visufplot.PlotVector[])(this.pmg)))), ((short)(4)), GlobalContext);
        }
    }
}
