/*
 * Holds six Int16 values and three flags, all set to 0 or false by __init. The parameterless
 * constructor lets __getDeepCopy allocate without running __init, because __MOVE then overwrites
 * every field.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Baq {
		public System.Int16 vf;
		public System.Int16 vg;
		public System.Int16 mtr;
		public System.Int16 mts;
		public System.Int16 mtt;
		public System.Int16 mtu;
		public System.Boolean mtv;
		public System.Boolean mtw;
		public System.Boolean mtx;
		public Baq(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		/// <summary>
		/// Leaves every field at the C# default, which is the same as what __init sets here (0 and
		/// false).
		/// </summary>
		public Baq() {
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			vf = 0;
			vg = 0;
			mtr = 0;
			mts = 0;
			mtt = 0;
			mtu = 0;
			mtv = false;
			mtw = false;
			mtx = false;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			// Skipping arm here changes nothing in the result, because __MOVE below assigns all
			// nine fields.
			Baq ret = new Baq();
			ret.__MOVE(this,GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Baq h = (Baq)obj;
			vf = h.vf;
			vg = h.vg;
			mtr = h.mtr;
			mts = h.mts;
			mtt = h.mtt;
			mtu = h.mtu;
			mtv = h.mtv;
			mtw = h.mtw;
			mtx = h.mtx;
		}
		public virtual bool arm(bool bug,bool baj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
