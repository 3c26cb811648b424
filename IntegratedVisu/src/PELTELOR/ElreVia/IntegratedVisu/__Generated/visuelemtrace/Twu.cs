/*
 * Twu holds three BoolVariable references, twv, tww and twx, which arm and __init set to null.
 * __getDeepCopy makes a new Twu, and __MOVE copies the three references, so after a copy both
 * instances point at the same BoolVariable objects.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	public class Twu {
// Orginal line VAR
		public BoolVariable twv;
// Orginal line VAR
		public BoolVariable tww;
// Orginal line VAR
		public BoolVariable twx;
		public Twu(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			twv=null;
			tww=null;
			twx=null;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			Twu __deepCopyObject=new Twu(GlobalContext);
			__deepCopyObject.__MOVE(this, GlobalContext);
			return __deepCopyObject;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			// obj must be a Twu, or the cast throws InvalidCastException. Null references in it
			// are copied as null.
			Twu __MOVE_TYPE = (Twu)obj;
			twv=__MOVE_TYPE.twv;
			tww=__MOVE_TYPE.tww;
			twx=__MOVE_TYPE.twx;
		}
		public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool __CurrentMethod_arm = false;
			return __CurrentMethod_arm;
		}
		public virtual void alb(IGlobalContext GlobalContext) {
		}
	} // class Twu
}
