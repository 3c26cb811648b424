/*
 * Wraps one __IecString, kcf, which Asm.jze reads as the element's text. A copy goes through a new
 * Asn whose own kcf receives the source text by __MOVE.
 */
using _3S.ElreVia;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	public class Asn 
	{
		public __IecString kcf;
		
		public Asn(IGlobalContext GlobalContext):base(){
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			// kcf must exist before __MOVE, which writes into it instead of replacing it.
			this.kcf = new __IecString("");
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			Asn varCopy = new Asn(GlobalContext);
			varCopy.__MOVE(this, GlobalContext);
			return varCopy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Asn rhs = (Asn)obj;
			// Keeps this kcf object and moves rhs's text into it, whereas Asm.SetValuesGeneric
			// swaps in a new __IecString.
			this.kcf.__MOVE(rhs.kcf);
		}
		
		public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			
			return false;
		}
		

	}
}
