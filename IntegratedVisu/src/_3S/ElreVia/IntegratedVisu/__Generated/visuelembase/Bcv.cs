/*
 * Holds two Int32 values that __init sets to 0. __getDeepCopy allocates with the parameterless
 * constructor, which skips __init, and __MOVE then overwrites both fields.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Bcv {
		public System.Int32 nmx;
		public System.Int32 nmy;
		public Bcv(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		/// <summary>
		/// Leaves nmx and nmy at the C# default of 0, which matches __init, so both constructors
		/// give the same state.
		/// </summary>
		public Bcv() {
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			nmx = 0;
			nmy = 0;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			Bcv ret = new Bcv();
			ret.__MOVE(this,GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Bcv h = (Bcv)obj;
			nmx = h.nmx;
			nmy = h.nmy;
		}
		public virtual bool arm(bool bug,bool baj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
