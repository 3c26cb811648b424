namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	/// <summary>
	/// Base plotter state: the point marker, the pen and the data source, with quick access to the
	/// richer data interface when there is one.
	/// </summary>
	public class PlotSeriesBase {
		public IPlotSeries Owner;
		public PlotPen OwnedPen;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen Pen;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData Data;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData2 ExtendedData;
		public bool UsesExtendedData;

		public PlotSeriesBase(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.Reset(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.Owner = null;
			this.OwnedPen = new PlotPen(GlobalContext);
			// The pen starts out as the built-in pen; Pen and OwnedPen are the same object until
			// someone reassigns Pen.
			this.Pen = this.OwnedPen;
			this.Data = null;
			this.ExtendedData = null;
			this.UsesExtendedData = false;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			PlotSeriesBase i = new PlotSeriesBase(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PlotSeriesBase f = (PlotSeriesBase) obj;
			// The marker, pen interface and data sources are shared by reference; only OwnedPen is
			// deep-copied.
			this.Owner = f.Owner;
			this.OwnedPen = (PlotPen) f.OwnedPen.__getDeepCopy(GlobalContext);
			// After a copy Pen still points at the source's pen, not at the new OwnedPen.
			this.Pen = f.Pen;
			this.Data = f.Data;
			this.ExtendedData = f.ExtendedData;
			this.UsesExtendedData = f.UsesExtendedData;
		}

		public virtual bool Reset(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool f = false;
			return f;
		}

		public virtual void Initialize(IPlotSeries plg, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PenConfig f = new PenConfig(GlobalContext);
			this.Owner = plg;
			// A freshly built config is applied, so Initialize resets the pen's colour and
			// dashing.
			this.Pen.ApplyConfig(f, GlobalContext);
		}

		public virtual void BindData(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData pnt, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.Data = pnt;
			// UsesExtendedData is true only when the data also offers GetDataPoint2, which gives a LINT x value
			// directly.
			this.UsesExtendedData = !((this.ExtendedData = this.Data as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData2) == null);
		}

		/// <summary>
		/// Reads point ls in LINT/REAL form, whichever interface the data source offers.
		/// </summary>
		public virtual DataPoint GetPoint(int ls, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			DataPoint f = new DataPoint(GlobalContext);
			PlotVector i = new PlotVector(GlobalContext);
			if (this.UsesExtendedData) {
				f = (DataPoint) this.ExtendedData.GetDataPoint2(ls, GlobalContext);
			}
			else {
				i = (PlotVector) this.Data.GetDataPoint(ls, GlobalContext);
				// With plain data the REAL x is converted to LINT; the y value is copied as is.
				f.XValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_LINT(i.X);
				f.YValue = i.Y;
			}
			return f;
		}

		public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
	}
}
