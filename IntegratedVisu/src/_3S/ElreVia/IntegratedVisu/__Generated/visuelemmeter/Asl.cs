/*
 * Pairs a short koc, starting at 0, with a nested Ask built through its context constructor, so
 * kod starts with Ask's __init values. Copies rebuild the nested Ask instead of sharing it.
 */
using _3S.ElreVia;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	public class Asl 
	{
		public short koc;
		public Ask kod;
		
		public Asl(IGlobalContext GlobalContext):base(){
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			this.koc = (short)0;
			this.kod = new Ask(GlobalContext);
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			Asl varCopy = new Asl(GlobalContext);
			varCopy.__MOVE(this, GlobalContext);
			return varCopy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Asl rhs = (Asl)obj;
			this.koc = rhs.koc;
			// Replaces kod with a deep copy of rhs.kod, so the two Asl objects never hold the same
			// Ask. The Ask that the constructor made inside __getDeepCopy is dropped here.
			this.kod = (Ask)rhs.kod.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			
			return false;
		}
		

	}
}
