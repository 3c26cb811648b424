/*
 * Provides a mark drawer with no state and no output. hzm takes a position and colour but makes no
 * drawing calls, so points handed to it leave no mark. Construction runs arm, which runs __init,
 * and neither sets any field. A deep copy is therefore just a fresh instance, and __MOVE has
 * nothing to transfer.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	public class Afz : Afv {

		public Afz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			// arm returns false here, and the constructor discards that result.
			arm(false, false, GlobalContext);
		}

		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			Afz __getDeepCopy = new Afz(GlobalContext);
			// __MOVE only casts the source, so passing an object that is not an Afz throws
			// InvalidCastException before the copy is returned.
			__getDeepCopy.__MOVE(this, GlobalContext);
			return (object) __getDeepCopy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Afz afz = (Afz) obj;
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
			// Settings are copied into the parameter only, so nothing here changes the caller's
			// settings and the copy has no further use.
			settings = (Afi) settings.__getDeepCopy(GlobalContext);

		}

		//
		// Method hzm
		//
		public virtual void hzm(IDrawContext drawContext, PlotVector position, long color, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		}

		#region FBBody_Interface
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { }
		#endregion

	}
}
