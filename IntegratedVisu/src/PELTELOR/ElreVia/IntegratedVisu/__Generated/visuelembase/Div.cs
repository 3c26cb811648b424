/*
 * Holds a long, a short and an array of __IecString. All are zero or null after the constructor
 * runs arm, which runs __init.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class Div
	{
		public long diw;

		public short diz;

		public __IecString[] dba;

		public Div(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(clb: false, baj: false, GlobalContext);
		}

		public virtual void __init(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			diw = 0L;
			diz = 0;
			dba = null;
		}

		public virtual object __getDeepCopy(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Div copy = new Div(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Div source = (Div)obj;
			diw = source.diw;
			diz = source.diz;
			// Only the array reference is copied, so a deep copy and its source share the same dba
			// elements; a change made through one shows in the other.
			dba = source.dba;
		}

		public virtual bool arm(bool clb, bool baj, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
}
