// Stands nowhere in either tree: the trace record `Aej` creates and deep-copies it and reads no member of it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class Hk
	{
		public Hk(IGlobalContext GlobalContext)
		{
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			return new Hk(GlobalContext);
		}
	}
}
