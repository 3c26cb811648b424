/*
 * Implements IPlotDrawable while holding no state. Construction, __init, __MOVE and deep copy only
 * create or cast objects, and any series given to Initialize is dropped.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	/// <summary>
	/// Plotter whose Initialize and Draw do nothing; Draw only copies the config and draws no
	/// points.
	/// </summary>
	public class EmptyPlot : IPlotDrawable {
		public EmptyPlot(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			// arm only runs __init, which does nothing beyond its context cast, so a new instance
			// has nothing to set up.
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			EmptyPlot i = new EmptyPlot(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Nothing is copied, but obj must still be an EmptyPlot or the cast throws
			// InvalidCastException.
			EmptyPlot f = (EmptyPlot) obj;
		}

		/// <summary>
		/// Both flags are ignored and the result is always false.
		/// </summary>
		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool f = false;
			return f;
		}

		public virtual void Initialize(IPlotSeries plg, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		/// <summary>
		/// plf must not be null, since __getDeepCopy is called on it before anything else.
		/// </summary>
		public virtual void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D ple, PlotConfig plf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis pjm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// The copy is local only, so the caller's config stays as it was.
			plf = (PlotConfig) plf.__getDeepCopy(GlobalContext);
		}
	}
}
