/*
 * Holds two Int16 values, a flag and a long. __init sets vi to 1, agx to 0, mcw to false and mug
 * to a fixed long constant, and __getDeepCopy copies all four through __MOVE.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Baw {
		public System.Int16 vi;
		public System.Int16 agx;
		public System.Boolean mcw;
		public long mug;
		public Baw(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			vi = 1;
			agx = 0;
			mcw = false;
			mug = 4291875071L;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			Baw ret = new Baw(GlobalContext);
			ret.__MOVE(this,GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Baw h = (Baw)obj;
			vi = h.vi;
			agx = h.agx;
			mcw = h.mcw;
			mug = h.mug;
		}
		public virtual bool arm(bool bug,bool baj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Every call, including the one from the constructor, resets the four fields; the two
			// boolean arguments are ignored and false is always returned.
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
