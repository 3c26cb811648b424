/*
 * Holds one Bad in mov plus two long values. The constructor runs arm, which runs __init to set
 * the defaults. __getDeepCopy builds a fresh instance and fills it through __MOVE.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Bai {
		public Bad mov;
		public long mtd;
		public long mte;
		public Bai(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			mov = new Bad(GlobalContext);
			mtd = 0;
			mte = 0;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			Bai ret = new Bai(GlobalContext);
			// __MOVE replaces the Bad that the constructor allocated with the result of
			// h.mov.__getDeepCopy rather than the source's reference.
			ret.__MOVE(this,GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Bai h = (Bai)obj;
			mov = (Bad)h.mov.__getDeepCopy(GlobalContext);
			mtd = h.mtd;
			mte = h.mte;
		}
		public virtual bool arm(bool bug,bool baj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
