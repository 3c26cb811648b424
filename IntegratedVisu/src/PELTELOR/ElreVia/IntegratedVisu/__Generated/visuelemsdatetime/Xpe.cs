/*
 * Holds two shorts, a long and a bool whose fixed starting values are set by __init, which the
 * context constructor reaches through arm. __getDeepCopy builds a reset instance, and __MOVE
 * copies all four fields by value.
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
	public class Xpe {
		public short xpf;
		public long ane;
		public short vi;
		public bool lpp;
		public Xpe(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			this.xpf = 2;
			// ane starts from the same literal as Xow.lxn, so freshly reset instances of both
			// types hold equal values there.
			this.ane = 4278190080L;
			this.vi = 1;
			this.lpp = false;
		}
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			Xpe returnValue = new Xpe(GlobalContext);
			returnValue.__MOVE(this, GlobalContext);
			return returnValue;
		}
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			Xpe castobj = (Xpe)obj;
			this.xpf = castobj.xpf;
			this.ane = castobj.ane;
			this.vi = castobj.vi;
			this.lpp = castobj.lpp;
		}
		/// <summary>
		/// Ignores both arguments, restores the starting values and returns false.
		/// </summary>
		public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool returnValue = false;
			return returnValue;
		}
	}
}
