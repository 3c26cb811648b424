/*
 * Walks the points of a plot's data, maps each one through a 2D transform, and hands the points
 * that lie far enough apart to its owner series to draw. Initialize stores that owner, and Draw
 * calls it for each kept point, so Initialize must come first. A copy shares the owner, pen, data
 * and extended-data references but gets its own copy of OwnedPen.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	public class DataPlotSeries : PlotSeriesBase, IPlotDrawable {
		public DataPlotSeries(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.Reset(false, false, GlobalContext);
		}

		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext f = (__GlobalContext) GlobalContext;
		}

		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			DataPlotSeries i = new DataPlotSeries(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}

		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			DataPlotSeries f = (DataPlotSeries) obj;
			this.Owner = f.Owner;
			this.OwnedPen = (PlotPen) f.OwnedPen.__getDeepCopy(GlobalContext);
			this.Pen = f.Pen;
			this.Data = f.Data;
			this.ExtendedData = f.ExtendedData;
			this.UsesExtendedData = f.UsesExtendedData;
		}

		public override bool Reset(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool f = false;
			return f;
		}

		public override void Initialize(IPlotSeries plg, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.Owner = plg;
		}

		public override void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		public virtual void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D ple, PlotConfig plf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis pjm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			plf = (PlotConfig) plf.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2 i = null;
			int j = 0;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData k = null;
			PlotVector l = new PlotVector(GlobalContext);
			int m = 0;
			DataPoint n = new DataPoint(GlobalContext);
			PlotVector o = new PlotVector(GlobalContext);
			long p = 0L;
			k = plf.Data;
			// If the transform is not an IVisuStructCSTransform2D2, nothing is bound or drawn.
			if ((i = ple as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2) != null) {
				this.BindData(plf.Data, GlobalContext);
				j = plf.Data.GetCount(GlobalContext);
				// An empty data set draws nothing. With exactly one point the loop below does not
				// run either, so nothing is drawn.
				if (!(0 == j)) {
					// Point 0 only seeds the last-drawn position l and is never passed to
					// DrawSeries itself.
					l = (PlotVector) i.ApplyToPoint(k, 0, GlobalContext);
					m = 1;
					for (; !(m > j - 1); m++) {
						n = this.GetPoint(m, GlobalContext);
						o = (PlotVector) i.ApplyToPoint2(n, GlobalContext);
						// A point is drawn when it lies at least Poe.pof from the last drawn
						// point, or when it is the final point. The Poe constructor sets pof to 4.
						// Example with transformed x values 0, 2, 5 and 6 and equal y: 2 is
						// skipped, 5 is drawn and becomes l, and 6 is drawn because it is the last
						// point.
						if (f.Visufplot.VectorLength(f.Visufplot.VectorSub(l, o, GlobalContext), GlobalContext) >= f.Visufplot.Poe.pof | m + 1 >= j) {
							// The mask keeps the low 32 bits of poh's result as a non-negative
							// value.
							p = f.Visufplot.poh(n.YValue, plf, GlobalContext) & 0xFFFFFFFF;
							this.Owner.DrawSeries(piv, o, p, GlobalContext);
							l = (PlotVector) o.__getDeepCopy(GlobalContext);
						}
					}
				}
			}
		}
	}
}
