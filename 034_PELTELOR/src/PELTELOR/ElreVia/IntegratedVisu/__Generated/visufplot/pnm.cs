namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	/// <summary>
	/// Base plotter state: the point marker, the pen and the data source, with quick access to the
	/// richer data interface when there is one.
	/// </summary>
	public class Pnm {
		public Plh pll;
		public Pmq pmp;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen pmu;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData pnn;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData2 pno;
		public bool pnp;

		public Pnm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.pll = null;
			this.pmp = new Pmq(GlobalContext);
			// The pen starts out as the built-in pen; pmu and pmp are the same object until
			// someone reassigns pmu.
			this.pmu = this.pmp;
			this.pnn = null;
			this.pno = null;
			this.pnp = false;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			Pnm i = new Pnm(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Pnm f = (Pnm) obj;
			// The marker, pen interface and data sources are shared by reference; only pmp is
			// deep-copied.
			this.pll = f.pll;
			this.pmp = (Pmq) f.pmp.__getDeepCopy(GlobalContext);
			// After a copy pmu still points at the source's pen, not at the new pmp.
			this.pmu = f.pmu;
			this.pnn = f.pnn;
			this.pno = f.pno;
			this.pnp = f.pnp;
		}

		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool f = false;
			return f;
		}

		public virtual void Initialize(Plh plg, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Pjy f = new Pjy(GlobalContext);
			this.pll = plg;
			// A freshly built config is applied, so Initialize resets the pen's colour and
			// dashing.
			this.pmu.ApplyConfig(f, GlobalContext);
		}

		public virtual void pnq(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData pnt, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.pnn = pnt;
			// pnp is true only when the data also offers GetDataPoint2, which gives a LINT x value
			// directly.
			this.pnp = !((this.pno = this.pnn as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData2) == null);
		}

		/// <summary>
		/// Reads point ls in LINT/REAL form, whichever interface the data source offers.
		/// </summary>
		public virtual DataPoint pns(int ls, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			DataPoint f = new DataPoint(GlobalContext);
			PlotVector i = new PlotVector(GlobalContext);
			if (this.pnp) {
				f = (DataPoint) this.pno.GetDataPoint2(ls, GlobalContext);
			}
			else {
				i = (PlotVector) this.pnn.GetDataPoint(ls, GlobalContext);
				// With plain data the REAL x is converted to LINT; the y value is copied as is.
				f.XValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_LINT(i.X);
				f.YValue = i.Y;
			}
			return f;
		}

		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
	}
}
