/*
 * Holds two sub-objects, twn and twt, together with three references: twy, twz and txc. The
 * constructor reaches __init through arm, which creates new twn and twt and clears the three
 * references. A deep copy builds a new Twm, then __MOVE replaces its twn and twt with the results
 * of their own __getDeepCopy. The copy shares twy, twz and txc with its source. alb does nothing.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	public class Twm {
// Orginal line VAR
		public Two twn;
// Orginal line VAR
		public Twu twt;
// Orginal line VAR
		public BoolVariable twy;
// Orginal line VAR
		public OnlineValue twz;
// Orginal line VAR
		public OnlineValue txc;
		public Twm(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			twn = new Two(GlobalContext);
			twt = new Twu(GlobalContext);
			twy=null;
			twz=null;
			txc=null;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			Twm __deepCopyObject=new Twm(GlobalContext);
			__deepCopyObject.__MOVE(this, GlobalContext);
			return __deepCopyObject;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Twm __MOVE_TYPE = (Twm)obj;
			twn=(Two)__MOVE_TYPE.twn.__getDeepCopy(GlobalContext);
			twt=(Twu)__MOVE_TYPE.twt.__getDeepCopy(GlobalContext);
			twy=__MOVE_TYPE.twy;
			twz=__MOVE_TYPE.twz;
			txc=__MOVE_TYPE.txc;
		}
		public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool __CurrentMethod_arm = false;
			return __CurrentMethod_arm;
		}
		public virtual void alb(IGlobalContext GlobalContext) {
		}
	} // class Twm
}
