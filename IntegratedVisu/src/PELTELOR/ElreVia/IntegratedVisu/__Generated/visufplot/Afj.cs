/*
 * Holds a pen configuration made of a long hys and a short hyt, both zeroed at construction
 * through arm and __init. __getDeepCopy creates a fresh instance and __MOVE copies both values
 * into it, so the copy holds its own values.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	//
	// STRUCT VisuStructPenConfig
	//
	public class Afj : IVisuStructPenConfig {

		public long hys;
		public short hyt;

		public Afj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}

		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			this.hys = (long) 0; 
			this.hyt = (short) 0; 
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
			Afj __getDeepCopy = new Afj(GlobalContext);
			__getDeepCopy.__MOVE(this, GlobalContext);
			return (object) __getDeepCopy;
		}

		/// <summary>
		/// obj must be an Afj; any other type throws InvalidCastException at this cast.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Afj afj = (Afj) obj;
			this.hys = (long) afj.hys;
			this.hyt = (short) afj.hyt;
		}

		//
		// Action arm
		// 
		public virtual bool arm(bool bop, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool arm = false;
			return arm;
		}
	}
}
