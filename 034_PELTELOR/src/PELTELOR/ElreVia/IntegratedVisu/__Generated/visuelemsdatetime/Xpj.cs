using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
#pragma warning disable 108
#pragma warning disable 109

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	/// <summary>
	/// Holder of a short that defaults to zero and a nested Eh object.
	/// </summary>
	public class Xpj {
		public short xpk;
		public Eh xpm;
		public Xpj(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			this.xpk = 0;
			// Each reset creates a new Eh, which drops any shared reference to the previous one.
			this.xpm = new Eh(GlobalContext);
		}
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			Xpj returnValue = new Xpj(GlobalContext);
			returnValue.__MOVE(this, GlobalContext);
			return returnValue;
		}
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			Xpj castobj = (Xpj)obj;
			this.xpk = castobj.xpk;
			// Eh is deep copied, so changes made to the copy never reach the source. A null Eh in
			// the source throws here.
			this.xpm = (Eh)castobj.xpm.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Both arguments are ignored; the call resets the fields and always returns false.
		/// </summary>
		public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool returnValue = false;
			return returnValue;
		}
	}
}
