/*
 * Holds a Bah reference, a long and an Int16. Whenever the constructor or arm runs, __init sets
 * them to null, a fixed long value and 2.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Bao {
		public Bah mtm;
		public long mtn;
		public System.Int16 mto;
		public Bao(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			mtm = null;
			mtn = 4280295679L;
			mto = 2;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			Bao ret = new Bao(GlobalContext);
			ret.__MOVE(this,GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Bao h = (Bao)obj;
			// Only the reference is copied, so a copy made by __getDeepCopy shares the same Bah
			// object as its source.
			mtm = h.mtm;
			mtn = h.mtn;
			mto = h.mto;
		}
		/// <summary>
		/// Ignores both flags and always returns false; calling it on a live instance resets all
		/// three fields.
		/// </summary>
		public virtual bool arm(bool bug,bool baj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
