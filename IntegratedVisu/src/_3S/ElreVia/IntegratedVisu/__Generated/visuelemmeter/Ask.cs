/*
 * Holds six short values that __init sets to 100, 51, 50, 50, 50 and 0. Constructing with a
 * context runs arm, which runs __init. __getDeepCopy instead uses the bare constructor and lets
 * __MOVE copy every field across.
 */
using _3S.ElreVia;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	public class Ask 
	{
		public short knq;
		public short knr;
		public short kns;
		public short knt;
		public short knu;
		public short ua;
		
		public Ask(IGlobalContext GlobalContext):base(){
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Leaves all six fields at zero rather than at the __init values; __getDeepCopy uses it
		/// because __MOVE then overwrites each field.
		/// </summary>
		public Ask(){
		}
		
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			this.knq = (short)100;
			this.knr = (short)51;
			this.kns = (short)50;
			this.knt = (short)50;
			this.knu = (short)50;
			this.ua = (short)0;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			Ask varCopy = new Ask();
			varCopy.__MOVE(this, GlobalContext);
			return varCopy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Ask rhs = (Ask)obj;
			this.knq = rhs.knq;
			this.knr = rhs.knr;
			this.kns = rhs.kns;
			this.knt = rhs.knt;
			this.knu = rhs.knu;
			this.ua = rhs.ua;
		}
		
		/// <summary>
		/// Ignores both flags, resets every field to its __init value and always returns false.
		/// </summary>
		public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			
			return false;
		}
		

	}
}
