/*
 * Holds three Bad objects that the constructor creates with components (1,0,0), (0,1,0) and
 * (0,0,1), one per axis. __Init only casts the context and changes nothing.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Bay {
		public Bad mwp;
		public Bad mwq;
		public Bad mwr;
		public Bay(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			mwp = new Bad(GlobalContext);
			mwp.mqk = 1;
			mwp.mql = 0;
			mwp.mqm = 0;
			mwq = new Bad(GlobalContext);
			mwq.mqk = 0;
			mwq.mql = 1;
			mwq.mqm = 0;
			mwr = new Bad(GlobalContext);
			mwr.mqk = 0;
			mwr.mql = 0;
			mwr.mqm = 1;
		}
		public void __Init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
		}
	}
}
