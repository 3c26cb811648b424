/*
 * Holds an Int16, an Af reference from visuelembase and a long. Through the constructor's arm
 * call, __init sets them to 0, null and a fixed long constant.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Bas {
		public System.Int16 mud;
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Af mue;
		public long muf;
		public Bas(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			mud = 0;
			mue = null;
			muf = 4294909984L;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			Bas ret = new Bas(GlobalContext);
			ret.__MOVE(this,GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Bas h = (Bas)obj;
			mud = h.mud;
			// Copied by reference, so a deep copy of Bas still shares the same Af object with its
			// source.
			mue = h.mue;
			muf = h.muf;
		}
		public virtual bool arm(bool bug,bool baj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Ignores both boolean arguments, resets the three fields and returns false.
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
