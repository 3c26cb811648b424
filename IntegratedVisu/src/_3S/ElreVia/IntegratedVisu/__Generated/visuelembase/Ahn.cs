/*
 * Holds one long, vy, which __init sets to 0, and copies it through __getDeepCopy and __MOVE. cs,
 * GetValue and alv do not read vy; they return 0, a new __IecString built with 255, and false.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Ahn {
		public long vy;
		public Ahn(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			vy = 0;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			Ahn ret = new Ahn(GlobalContext);
			ret.__MOVE(this,GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Ahn h = (Ahn)obj;
			// vy is the only field, so this is the whole copy.
			vy = h.vy;
		}
		public virtual bool arm(bool bug,bool baj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		public virtual void SetValue(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString eme,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			eme = eme.__getDeepCopy();
		}
		public virtual long cs(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long Result = 0;
			return Result;
		}
		public virtual _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetValue(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// A new __IecString is built on every call, so no two callers receive the same
			// instance.
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Result = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			return Result;
		}
		public virtual bool alv(_3S.ElreVia.VisuGenerated.IVisualElementIEC alw,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool Result = false;
			return Result;
		}
	}
}
