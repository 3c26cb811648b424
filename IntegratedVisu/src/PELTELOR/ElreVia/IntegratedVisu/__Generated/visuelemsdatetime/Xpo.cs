/*
 * Holds one long that resets to zero. The context constructor chains to the bare one and then
 * resets through arm, while __getDeepCopy uses the bare constructor and lets __MOVE supply the
 * value.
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
	public class Xpo {
		public long ane;
		public Xpo(IGlobalContext GlobalContext) : this() {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public Xpo() {
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			this.ane = 0L;
		}
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			// Skipping arm here leaves nothing unset, because __MOVE overwrites the only field
			// straight after.
			Xpo returnValue = new Xpo();
			returnValue.__MOVE(this, GlobalContext);
			return returnValue;
		}
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			Xpo castobj = (Xpo)obj;
			this.ane = castobj.ane;
		}
		/// <summary>
		/// Ignores both bool arguments, zeroes ane and returns false.
		/// </summary>
		public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool returnValue = false;
			return returnValue;
		}
	}
}
