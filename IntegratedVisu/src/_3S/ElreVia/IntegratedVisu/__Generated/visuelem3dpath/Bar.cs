/*
 * Holds two flags and a long, which __init sets to true, true and a fixed long constant.
 * __getDeepCopy uses the parameterless constructor and relies on __MOVE to copy all three fields.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Bar {
		public System.Boolean mtz;
		public System.Boolean mua;
		public long mub;
		public Bar(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		/// <summary>
		/// Unlike the other constructor, this one leaves mtz and mua false and mub 0. An instance
		/// made this way differs from the __init defaults until __MOVE or arm runs.
		/// </summary>
		public Bar() {
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			mtz = true;
			mua = true;
			mub = 4288716960L;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			Bar ret = new Bar();
			ret.__MOVE(this,GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Bar h = (Bar)obj;
			mtz = h.mtz;
			mua = h.mua;
			mub = h.mub;
		}
		public virtual bool arm(bool bug,bool baj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
