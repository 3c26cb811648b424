/*
 * Holds an __IecString that starts as "<default>", two longs with fixed starting literals and a
 * bool that starts false. arm resets them through __init, and __getDeepCopy fills a reset instance
 * through __MOVE.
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
	public class Xow {
		public __IecString lxe;
		public long lxn;
		public bool xox;
		public long lmq;
		public Xow(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			this.lxe = new __IecString("<default>");
			// Both literals lie above int.MaxValue, so an int field could not hold them.
			this.lxn = 4278190080L;
			this.xox = false;
			this.lmq = 4283453520L;
		}
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			Xow returnValue = new Xow(GlobalContext);
			returnValue.__MOVE(this, GlobalContext);
			return returnValue;
		}
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			Xow castobj = (Xow)obj;
			// The string is moved into this instance's existing __IecString, so the source and the
			// copy keep separate string objects; the three value fields are copied directly.
			this.lxe.__MOVE(castobj.lxe);
			this.lxn = castobj.lxn;
			this.xox = castobj.xox;
			this.lmq = castobj.lmq;
		}
		public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool returnValue = false;
			return returnValue;
		}
	}
}
