/*
 * Draws one circle at each point a series hands it, provided the draw context can draw circles.
 * The integer in cti is the third argument given to DrawCircle. Construction leaves it at 0 and
 * Initialize sets it to 5, so Initialize should run before the first draw.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	public class CircleMarkerLarge : IPlotSeries {
		public short cti;

		public CircleMarkerLarge(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.cti = 0;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			// The copy is built through the constructor, so it starts with cti at 0 until __MOVE
			// overwrites it with this instance's value.
			CircleMarkerLarge i = new CircleMarkerLarge(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			CircleMarkerLarge f = (CircleMarkerLarge) obj;
			this.cti = f.cti;
		}

		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool f = false;
			return f;
		}

		public virtual void Initialize(PlotConfig plf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			plf = (PlotConfig) plf.__getDeepCopy(GlobalContext);
			this.cti = 5;
		}

		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		public virtual void DrawSeries(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PlotVector plj, long ane, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext5 f = null;
			// A context that does not implement IDrawContext5 draws nothing and raises no error.
			if ((f = piv as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext5) != null) {
				// X and Y are turned into integers by REAL_TO_INT. The ane value, which
				// DataPlotSeries derives from the point's y, passes through unchanged.
				f.DrawCircle(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(plj.X), PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(plj.Y), this.cti, ane, 1, 0, GlobalContext);
			}
		}
	}
}
