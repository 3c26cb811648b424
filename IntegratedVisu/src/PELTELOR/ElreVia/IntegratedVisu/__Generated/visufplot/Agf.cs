/*
 * Draws a signal as separate marks. Initialize stores a mark drawer in hzp. Draw walks the data
 * points in settings.hyq, passes each through iba with the area, and hands each qualifying point,
 * with a color from ibe, to hzp.hzm. A point qualifies when it lies at least Poe.pof from the last
 * drawn point or when it is the final data point. Draw needs Initialize first, because __init
 * leaves hzp null.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	//
	// CLASS VisuPlotSignalDrawerPoint
	//
	public class Agf : Afr {

		public Afv hzp;

		public Agf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}

		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			this.hzp = null; 
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			Agf __getDeepCopy = new Agf(GlobalContext);
			__getDeepCopy.__MOVE(this, GlobalContext);
			return (object) __getDeepCopy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Agf agf = (Agf) obj;
			// The copy shares the mark drawer object with the source.
			this.hzp = (Afv) agf.hzp;
		}

		//
		// Action arm
		// 
		public virtual bool arm(bool bop, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool arm = false;
			return arm;
		}

		//
		// Method Initialize
		//
		public virtual void Initialize(Afv markDrawer, IDisplayDriver displayDriver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.hzp = (Afv) markDrawer;

		}

		//
		// Method Draw
		//
		public virtual void Draw(IDrawContext drawContext, Afs area, Afi settings, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			settings = (Afi) settings.__getDeepCopy(GlobalContext);
			
			int count = 0;
			IPlotData data = null;
			PlotVector lastPoint = new PlotVector(GlobalContext);
			int index = 0;
			PlotVector dataPoint = new PlotVector(GlobalContext);
			PlotVector point = new PlotVector(GlobalContext);
			long color = 0L;
			count = settings.hyq.GetCount(GlobalContext);
			// An empty data set draws nothing; with a single point the loop body never runs, since
			// index starts at 1 and the bound is count - 1.
			if (!(((int) 0 == count))) {
				data = settings.hyq;
				// Index 0 is never passed to hzm; it only seeds lastPoint as the reference for the
				// distance test.
				lastPoint = (PlotVector) __GLOBAL.Visufplot.iba(area, (PlotVector) data.GetDataPoint((int) 0, GlobalContext), GlobalContext);
				index = (int) 1;
				for (; !(index > count - (int) 1)
				;index = index + (int) 1) {
					dataPoint = (PlotVector) data.GetDataPoint((int) index, GlobalContext);
					point = (PlotVector) __GLOBAL.Visufplot.iba(area, dataPoint, GlobalContext);
					// Example with count 5: indices 1 to 4 are tested, and index 4 is always drawn
					// because 4 + 1 >= 5.
					if (__GLOBAL.Visufplot.VectorLength(__GLOBAL.Visufplot.VectorSub(lastPoint, point, GlobalContext), GlobalContext) >= __GLOBAL.Visufplot.Poe.pof || (index + (int) 1 >= count)) {
						color = (long) (__GLOBAL.Visufplot.ibe((float) dataPoint.Y, settings, GlobalContext) & 4294967295L);
						this.hzp.hzm(drawContext, point, color, GlobalContext);
						// lastPoint moves only when a mark is drawn, so distance is measured from
						// the last drawn point, not from the previous data point.
						lastPoint = (PlotVector) point.__getDeepCopy(GlobalContext);
					}
				}
			}

		}

		#region FBBody_Interface
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { }
		#endregion
	}
}
