/*
 * Keeps two numeric fields, which __init zeroes and __MOVE copies one by one; the context
 * constructor resets them through arm, while __getDeepCopy creates an empty instance and then
 * copies into it.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	#pragma warning disable 169
	#pragma warning disable 219
	#pragma warning disable 414
	public class Ion
	{
		public short ioo;
		public long agu;
		public Ion(IGlobalContext GlobalContext) {__GlobalContext context=(__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		public Ion() {
		}
		public virtual void __init(IGlobalContext GlobalContext) {__GlobalContext context=(__GlobalContext)GlobalContext;
			this.ioo=0;
			this.agu=0;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {__GlobalContext context=(__GlobalContext)GlobalContext;
			Ion _retVal=new Ion();
			// Fills the bare instance from this one, without running __init.
			_retVal.__MOVE(this,GlobalContext);
			return _retVal;
		}
		public virtual void __MOVE(object obj,IGlobalContext GlobalContext) {
			Ion source=(Ion)obj;
			this.ioo=source.ioo;
			this.agu=source.agu;
		}
		/// <summary>
		/// Ignores cyp and baj, resets both fields and always returns false.
		/// </summary>
		public virtual bool arm(bool cyp, bool baj,IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool _retVal=false;
			return _retVal;
		}
	}

}

#pragma warning restore 169
#pragma warning restore 219
#pragma warning restore 414
