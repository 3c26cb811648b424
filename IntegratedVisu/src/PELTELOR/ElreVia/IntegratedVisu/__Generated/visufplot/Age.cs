/*
 * Fills the signal drawer role without output. Initialize ignores its mark drawer and display
 * driver, and Draw takes a private copy of the settings and draws nothing. The class holds no
 * fields, so __init and __MOVE have nothing to reset or copy.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	//
	// CLASS VisuPlotSignalDrawerNone
	//
	public class Age : Afr {

		public Age(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}

		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			Age __getDeepCopy = new Age(GlobalContext);
			__getDeepCopy.__MOVE(this, GlobalContext);
			return (object) __getDeepCopy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// The cast still throws InvalidCastException when obj is not an Age, even though no
			// field is copied.
			Age age = (Age) obj;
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

		}

		//
		// Method Draw
		//
		public virtual void Draw(IDrawContext drawContext, Afs area, Afi settings, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// The copy is dropped when Draw returns; drawContext and area are never used.
			settings = (Afi) settings.__getDeepCopy(GlobalContext);

		}

		#region FBBody_Interface
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { }
		#endregion
	}
}
