/*
 * Pairs an __IecString that starts empty with a nested Xow. Construction and arm reset both
 * through __init, and __getDeepCopy fills a reset instance through __MOVE.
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
	public class Xou {
		public __IecString lxe;
		public Xow xov;
		public Xou(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			this.lxe = new __IecString("");
			this.xov = new Xow(GlobalContext);
		}
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			Xou returnValue = new Xou(GlobalContext);
			returnValue.__MOVE(this, GlobalContext);
			return returnValue;
		}
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			Xou castobj = (Xou)obj;
			// The string moves into this instance's own __IecString object through its __MOVE,
			// which keeps that object instead of taking the source's reference; a null lxe on this
			// instance throws NullReferenceException.
			this.lxe.__MOVE(castobj.lxe);
			// Xow is deep copied, so the nested object is never shared.
			this.xov = (Xow)castobj.xov.__getDeepCopy(GlobalContext);
		}
		public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool returnValue = false;
			return returnValue;
		}
	}
}
