/*
 * Wui holds ten double fields and one short, with the init and copy routines the other generated
 * types share. The context constructor runs arm, which zeroes every field through __init;
 * __getDeepCopy builds a bare instance and fills it through __MOVE, which copies all eleven fields
 * by value.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using visufplot = PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
	using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using DW = System.Int32;
	using WORD = System.Int16;
	using LREAL = System.Double;
	public class Wui {
		public LREAL wuj;
		public LREAL wuk;
		public LREAL wul;
		public LREAL wum;
		public LREAL wun;
		public LREAL wuo;
		public LREAL wup;
		public LREAL wuq;
		public LREAL wur;
		public LREAL wus;
		public WORD wut;

		public Wui(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GCONTEXT = (__GlobalContext)GlobalContext;
			this.arm(false /* dfq */, false /* baj */, GlobalContext);
		}
		/// <summary>
		/// Skips __init, but the fields still start at zero as C# defaults, the same values __init
		/// sets.
		/// </summary>
		public Wui() {
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GCONTEXT = (__GlobalContext)GlobalContext;
			this.wuj = 0.0;
			this.wuk = 0.0;
			this.wul = 0.0;
			this.wum = 0.0;
			this.wun = 0.0;
			this.wuo = 0.0;
			this.wup = 0.0;
			this.wuq = 0.0;
			this.wur = 0.0;
			this.wus = 0.0;
			this.wut = ((System.Int16)(0));
		}

		public virtual System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GCONTEXT = (__GlobalContext)GlobalContext;
			visufplot.Wui __RESULT = new visufplot.Wui();
			__RESULT.__MOVE(this, GlobalContext);
			return __RESULT;
		}

		/// <summary>
		/// obj must be a Wui or the cast throws; a null obj throws at the first field read.
		/// </summary>
		public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			visufplot.Wui src = (visufplot.Wui)obj;
			this.wuj = src.wuj;
			this.wuk = src.wuk;
			this.wul = src.wul;
			this.wum = src.wum;
			this.wun = src.wun;
			this.wuo = src.wuo;
			this.wup = src.wup;
			this.wuq = src.wuq;
			this.wur = src.wur;
			this.wus = src.wus;
			this.wut = src.wut;
		}
		/// <summary>
		/// Ignores both flags and always returns false after zeroing the fields.
		/// </summary>
		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = default(bool);
			this.__init(GlobalContext);
			return result;
		}
	}
}
