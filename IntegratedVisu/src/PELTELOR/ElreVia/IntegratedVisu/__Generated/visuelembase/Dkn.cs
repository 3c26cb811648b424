/*
 * Groups three references, a VisuRectangle rd and a long. The constructor runs arm, which runs
 * __init, leaving the references null, djm zero and rd newly created.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class Dkn
	{
		public IVisualisationDialogIEC abv;

		public VisuRectangle rd;

		public IVisualElementIEC bow;

		public Bue bum;

		public long djm;

		public Dkn(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(clb: false, baj: false, GlobalContext);
		}

		public virtual void __init(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			abv = null;
			rd = new VisuRectangle(GlobalContext);
			bow = null;
			bum = null;
			djm = 0L;
		}

		public virtual object __getDeepCopy(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Dkn copy = new Dkn(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Dkn source = (Dkn)obj;
			abv = source.abv;
			// Only rd is deep-copied. abv, bow and bum are shared by reference with the source, so
			// a copy points to the same three objects.
			rd = (VisuRectangle)source.rd.__getDeepCopy(GlobalContext);
			bow = source.bow;
			bum = source.bum;
			djm = source.djm;
		}

		public virtual bool arm(bool clb, bool baj, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
}
