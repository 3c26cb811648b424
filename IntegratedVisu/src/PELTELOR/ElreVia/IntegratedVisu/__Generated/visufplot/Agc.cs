/*
 * Draws a mark made of two line segments at a given position with a single pen. __init creates the
 * offset vectors iam and ian and the pen object iao, and points ias at that same object, so
 * configuring ias configures iao. Initialize sets the offsets to (2, 2) and (2, -2) and applies
 * the hyr configuration from the settings to the pen. hzm then sets the pen color and draws one
 * segment per offset, from VectorSub to VectorAdd of the position and that offset.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	public class Agc : Afv {

		public PlotVector iam;
		public PlotVector ian;
		public Agd iao;
		public IPen ias;

		public Agc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}

		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			this.iam = new PlotVector(GlobalContext); 
			this.ian = new PlotVector(GlobalContext); 
			this.iao = new Agd(GlobalContext); 
			this.ias = (IPen) this.iao; 
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			Agc __getDeepCopy = new Agc(GlobalContext);
			__getDeepCopy.__MOVE(this, GlobalContext);
			return (object) __getDeepCopy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Agc agc = (Agc) obj;
			// iam, ian and iao are deep-copied, while ias is copied as the reference held by the
			// source.
			this.iam = (PlotVector) agc.iam.__getDeepCopy(GlobalContext);
			this.ian = (PlotVector) agc.ian.__getDeepCopy(GlobalContext);
			this.iao = (Agd) agc.iao.__getDeepCopy(GlobalContext);
			this.ias = (IPen) agc.ias;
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
		public virtual void Initialize(Afi settings, IDisplayDriver displayDriver, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Working on a copy leaves the caller's settings untouched.
			settings = (Afi) settings.__getDeepCopy(GlobalContext);
			float offset = 2.0f;
			this.iam.X = (float) offset;
			this.iam.Y = (float) offset;
			this.ian.X = (float) offset;
			// ian mirrors iam in y only, so the two segments in hzm use offsets that differ just
			// in the sign of y.
			this.ian.Y = (float) -offset;
			this.ias.ApplyConfig((IVisuStructPenConfig) settings.hyr, GlobalContext);

		}

		//
		// Method hzm
		//
		public virtual void hzm(IDrawContext drawContext, PlotVector position, long color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			// The color is set on every call, so afterwards the pen keeps the color of the last
			// mark drawn.
			this.ias.SetColor(color, GlobalContext);
			drawContext.DrawLine(this.ias, (IVisuStructVector) __GLOBAL.Visufplot.VectorSub(position, this.iam, GlobalContext), (IVisuStructVector) __GLOBAL.Visufplot.VectorAdd(position, this.iam, GlobalContext), GlobalContext);
			drawContext.DrawLine(this.ias, (IVisuStructVector) __GLOBAL.Visufplot.VectorSub(position, this.ian, GlobalContext), (IVisuStructVector) __GLOBAL.Visufplot.VectorAdd(position, this.ian, GlobalContext), GlobalContext);

		}

		#region FBBody_Interface
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { }
		#endregion
	}
}
