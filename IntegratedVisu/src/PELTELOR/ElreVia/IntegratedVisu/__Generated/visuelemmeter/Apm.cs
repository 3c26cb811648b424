// The meter holder `Arh` creates and deep-copies it and reads no member of it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class Apm
	{
		public Apm(IGlobalContext GlobalContext)
		{
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			return new Apm(GlobalContext);
		}
	}
}
