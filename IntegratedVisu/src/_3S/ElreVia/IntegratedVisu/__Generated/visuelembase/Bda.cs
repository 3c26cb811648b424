/*
 * Derives from Pg and keeps in nti the largest count that fk has seen; __init resets nti to 0, and
 * __MOVE copies only nti.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Bda : Pg {
		public System.Int32 nti;
		public Bda(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			nti = 0;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			Bda ret = new Bda(GlobalContext);
			ret.__MOVE(this,GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Bda h = (Bda)obj;
			nti = h.nti;
		}
		public virtual bool arm(bool bug,bool baj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		public virtual void fk(_3S.ElreVia.VisuGenerated.IVisualisationIEC[] cwh,System.Int16 Count,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			System.Int32 count = 0;
			// ezy computes the count from cwh and Count, and nti only grows. Results of 3, 5 and 2
			// in turn leave nti at 5, and a zero or negative result never changes it.
			count = h.Visuelembase.ezy(cwh,Count,GlobalContext);
			if (count > nti) {
				nti = count;
			}
		}
	}
}
