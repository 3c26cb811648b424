// `VisuElementDateTime` creates and deep-copies it and reads no member of it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class Uio
	{
		public Uio(IGlobalContext GlobalContext)
		{
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			return new Uio(GlobalContext);
		}
	}
}
