// `Qqt` creates and deep-copies it and reads no member of it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class Qmb
	{
		public Qmb(IGlobalContext GlobalContext)
		{
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			return new Qmb(GlobalContext);
		}
	}
}
