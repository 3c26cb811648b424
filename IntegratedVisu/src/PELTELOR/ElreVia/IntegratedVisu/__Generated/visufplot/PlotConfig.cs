/*
 * Gathers what is needed to draw one series: the data source, a pen setup, mode and scale codes, a
 * renderer index, two bounds, line width, count, timestamp and gradient colors. Construction runs
 * Reset, which runs __init and allocates fresh PenConfig, PlotBound and GradientColor objects, so
 * those nested fields start non-null. __getDeepCopy builds such a default instance and lets __MOVE
 * overwrite every field. Pqr and Prb take a copy this way at the start of Draw and read Data,
 * PenConfig, Scale and the bound values from it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using System;
    
    /// <summary>
    /// Mode and RendererIndex drive the painter and renderer choice in Plot.ApplyConfig. LowerBound
    /// and UpperBound feed Plot.CompareBounds.
    /// </summary>
    public class PlotConfig : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig
    {
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData Data;

        public PenConfig PenConfig;

        public System.Int16 Mode;

        public System.Int16 Scale;

        public System.Int16 RendererIndex;

        public PlotBound LowerBound;

        public PlotBound UpperBound;

        public System.Int16 LineWidth;

        public System.Int16 Count;

        public long Timestamp;

        public GradientColor GradientColor;

        public PlotConfig(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Data = null;
            this.PenConfig = new PenConfig(GlobalContext);
            this.Mode = 0;
            // Scale is the only number that defaults to 1. Pqr and Prb convert it with
            // USINT_TO_INT and pass it as the drawing mode to DrawLine2 or DrawPolygon2.
            this.Scale = 1;
            this.RendererIndex = 0;
            this.LowerBound = new PlotBound(GlobalContext);
            this.UpperBound = new PlotBound(GlobalContext);
            this.LineWidth = 0;
            this.Count = 0;
            this.Timestamp = 0L;
            this.GradientColor = new GradientColor(GlobalContext);
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            // The nested objects the constructor allocates are replaced at once by __MOVE with
            // copies taken from the source.
            PlotConfig __deepcopyobject = new PlotConfig(GlobalContext);
            __deepcopyobject.__MOVE(this, GlobalContext);
            return __deepcopyobject;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PlotConfig __src = ((PlotConfig)(obj));
            // Data is shared by reference, while the pen, bound and gradient structures are deep
            // copied.
            this.Data = __src.Data;
            // Each nested deep copy is called on the source's field, so a source whose PenConfig,
            // bounds or GradientColor was set to null makes this throw NullReferenceException.
            this.PenConfig = ((PenConfig)(__src.PenConfig.__getDeepCopy(GlobalContext)));
            this.Mode = __src.Mode;
            this.Scale = __src.Scale;
            this.RendererIndex = __src.RendererIndex;
            this.LowerBound = ((PlotBound)(__src.LowerBound.__getDeepCopy(GlobalContext)));
            this.UpperBound = ((PlotBound)(__src.UpperBound.__getDeepCopy(GlobalContext)));
            this.LineWidth = __src.LineWidth;
            this.Count = __src.Count;
            this.Timestamp = __src.Timestamp;
            this.GradientColor = ((GradientColor)(__src.GradientColor.__getDeepCopy(GlobalContext)));
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// Replaces only the data reference; the pen, the bounds and the other settings stay as
        /// they are.
        /// </summary>
        public void Set_m_plotdata(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData m_plotdata)
        {
            this.Data = m_plotdata;
        }
    }
}
