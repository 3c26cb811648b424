/*
 * Keeps a bool that starts true and a Bpw reference that starts null. Construction resets them
 * through arm and __init, and __getDeepCopy builds a reset instance before __MOVE overwrites it.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
#pragma warning disable 108
#pragma warning disable 109

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	public class Xol {
		public bool xom;
		public Bpw xon;
		public Xol(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			this.xom = true;
			this.xon = null;
		}
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			Xol returnValue = new Xol(GlobalContext);
			returnValue.__MOVE(this, GlobalContext);
			return returnValue;
		}
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			Xol castobj = (Xol)obj;
			this.xom = castobj.xom;
			// Only the reference is copied, so a copy and its source share one Bpw object, unlike
			// the children that Xot deep copies.
			this.xon = castobj.xon;
		}
		/// <summary>
		/// Ignores both bool arguments, resets through __init and always returns false.
		/// </summary>
		public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool returnValue = false;
			return returnValue;
		}
	}
}
