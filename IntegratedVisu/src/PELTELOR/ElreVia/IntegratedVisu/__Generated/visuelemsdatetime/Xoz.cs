/*
 * Holds a short that starts at 4 and three longs that start at zero. The context constructor
 * resets them through arm and __init, and __getDeepCopy copies all four by value through __MOVE
 * onto a freshly reset instance.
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
	public class Xoz {
		public short xpa;
		public long xpb;
		public long xpc;
		public long spz;
		public Xoz(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			// Only xpa has a nonzero start, so a reset instance differs from a zeroed one in that
			// field alone.
			this.xpa = 4;
			this.xpb = 0L;
			this.xpc = 0L;
			this.spz = 0L;
		}
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			Xoz returnValue = new Xoz(GlobalContext);
			returnValue.__MOVE(this, GlobalContext);
			return returnValue;
		}
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			Xoz castobj = (Xoz)obj;
			this.xpa = castobj.xpa;
			this.xpb = castobj.xpb;
			this.xpc = castobj.xpc;
			this.spz = castobj.spz;
		}
		/// <summary>
		/// Ignores dqc and baj; every call restores the starting values and returns false.
		/// </summary>
		public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool returnValue = false;
			return returnValue;
		}
	}
}
