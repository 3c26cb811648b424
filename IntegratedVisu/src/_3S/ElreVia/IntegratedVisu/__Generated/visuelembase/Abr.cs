/*
 * Captures a flag and a value on one kind of handler event, then accepts later events only when
 * they match the capture. ghh delegates to ghg, which fetches the flag and value through
 * h.Visuelembase.cpf, and ghh may clear ghd once an event is accepted. gha, ghb and ghd keep their
 * state across calls; before any capture gha is false, so any event whose flag is false is
 * accepted.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Abr {
		public System.Boolean gha;
		public System.Int32 ghb;
		public System.Boolean ghc;
		public System.Boolean ghd;
		public Abr(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			gha = false;
			ghb = 0;
			ghc = false;
			ghd = false;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			Abr ret = new Abr(GlobalContext);
			ret.__MOVE(this,GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Abr h = (Abr)obj;
			gha = h.gha;
			ghb = h.ghb;
			ghc = h.ghc;
			ghd = h.ghd;
		}
		public virtual bool arm(bool bug,bool baj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
		public virtual bool ghg(bool ghi,_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc bls,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			bool accepted = false;
			bool flag = false;
			int value = 0;
			_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc handlerEvent = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)bls;
			_3S.ElreVia.ConvertedIECCode.IntWrapper valueWrapper = new _3S.ElreVia.ConvertedIECCode.IntWrapper(0);
			_3S.ElreVia.ConvertedIECCode.BoolWrapper flagWrapper = new _3S.ElreVia.ConvertedIECCode.BoolWrapper(false);
			bool found = h.Visuelembase.cpf(handlerEvent,valueWrapper,flagWrapper,GlobalContext);
			value = valueWrapper.value;
			flag = found;
			// On the capturing event the result is taken only when ghi is true; otherwise nothing
			// changes and false is returned. Example: with gha captured true and ghb 7, a later
			// event with flag true and value 7 is accepted. A later event with value 8 is
			// rejected, and one with flag false is rejected.
			if (bls.ajk == h.Cmpvisuhandler.Fd.akg) {
				if (ghi) {
					gha = flag;
					// Keeps the full value for later comparison.
					ghb = (System.Int32)(value);
					ghd = true;
					accepted = true;
				}
			} else {if (gha == flag) {
				// When the captured flag is false, the value is not compared, so any event with
				// flag false passes.
				if (!gha | value == ghb) {
					accepted = true;
				}
			}}
			return accepted;
		}
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		public virtual bool ghh(bool ghi,_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc bls,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			bool handled = false;
			_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc handlerEvent = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)bls;
			bool accepted = ghg(ghi,handlerEvent,GlobalContext);
			if (accepted) {
				// & binds tighter than |, so this reads (!ghi & ghc) | (ajk == akh); ghd is
				// cleared only on an accepted event.
				if (!ghi & ghc | bls.ajk == h.Cmpvisuhandler.Fd.akh) {
					ghd = false;
				}
				handled = true;
			}
			return handled;
		}
	}
}
