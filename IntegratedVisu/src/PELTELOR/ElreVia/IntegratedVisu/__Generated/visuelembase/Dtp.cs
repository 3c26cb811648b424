/*
 * Holds one Dsu reference, dtq, which is null after construction because the constructor runs arm
 * and so __init.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class Dtp
	{
		public Dsu dtq;

		public Dtp(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(clb: false, baj: false, GlobalContext);
		}

		public virtual void __init(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			dtq = null;
		}

		public virtual object __getDeepCopy(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Dtp copy = new Dtp(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Dtp source = (Dtp)obj;
			// The reference is shared, not deep-copied, so __getDeepCopy returns a Dtp that points
			// at the same Dsu as the source.
			dtq = source.dtq;
		}

		public virtual bool arm(bool clb, bool baj, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
}
