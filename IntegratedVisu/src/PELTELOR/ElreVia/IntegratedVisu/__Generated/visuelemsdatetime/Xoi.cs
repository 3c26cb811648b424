/*
 * Keeps a bool and a long that reset to false and zero. The context constructor resets them
 * through arm and __init, while deep copies start from the bare constructor and take their values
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
	public class Xoi {
		public bool loc;
		public long cs;
		public Xoi(IGlobalContext GlobalContext) : this() {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public Xoi() {
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			this.loc = false;
			this.cs = 0L;
		}
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __GlobalContextObject = (__GlobalContext)GlobalContext;
			// The parameterless constructor skips arm, so the copy holds no reset values until
			// __MOVE overwrites both fields.
			Xoi returnValue = new Xoi();
			returnValue.__MOVE(this, GlobalContext);
			return returnValue;
		}
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			Xoi castobj = (Xoi)obj;
			this.loc = castobj.loc;
			this.cs = castobj.cs;
		}
		/// <summary>
		/// Both bool arguments are ignored; every call resets the fields and returns false.
		/// </summary>
		public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool returnValue = false;
			return returnValue;
		}
	}
}
