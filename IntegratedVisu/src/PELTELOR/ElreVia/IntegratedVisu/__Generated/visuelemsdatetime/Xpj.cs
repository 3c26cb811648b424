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
	/// Holder of a short that defaults to zero and a nested visuelembase.FontSettings object.
	/// </summary>
	public class Xpj {
		public short xpk;
		public visuelembase.FontSettings xpm;
		public Xpj(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			this.xpk = 0;
			// Each reset creates a new visuelembase.FontSettings, which drops any shared reference to the previous one.
			this.xpm = new visuelembase.FontSettings(GlobalContext);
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
			// visuelembase.FontSettings is deep copied, so changes made to the copy never reach the source. A null visuelembase.FontSettings in
			// the source throws here.
			this.xpm = (visuelembase.FontSettings)castobj.xpm.__getDeepCopy(GlobalContext);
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
