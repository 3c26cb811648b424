/*
 * Two holds four BoolVariable references: twp, twq, twr and tws. arm runs __init, which sets all
 * four to null. __getDeepCopy builds a new Two and lets __MOVE copy the references, so the copy
 * shares the same BoolVariable objects with its source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	public class Two {
// Orginal line VAR
		public BoolVariable twp;
// Orginal line VAR
		public BoolVariable twq;
// Orginal line VAR
		public BoolVariable twr;
// Orginal line VAR
		public BoolVariable tws;
		public Two(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			twp=null;
			twq=null;
			twr=null;
			tws=null;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			Two __deepCopyObject=new Two(GlobalContext);
			__deepCopyObject.__MOVE(this, GlobalContext);
			return __deepCopyObject;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			// obj must be a Two, or the cast throws InvalidCastException.
			Two __MOVE_TYPE = (Two)obj;
			twp=__MOVE_TYPE.twp;
			twq=__MOVE_TYPE.twq;
			twr=__MOVE_TYPE.twr;
			tws=__MOVE_TYPE.tws;
		}
		/// <summary>
		/// Always returns false. On a live instance it drops all four references.
		/// </summary>
		public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool __CurrentMethod_arm = false;
			return __CurrentMethod_arm;
		}
		public virtual void alb(IGlobalContext GlobalContext) {
		}
	} // class Two
}
