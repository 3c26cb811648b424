// The trace records `Plc` and `TraceSettingsSet` create and deep-copy it and read no member of it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class Ij
	{
		public Ij(IGlobalContext GlobalContext)
		{
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			return new Ij(GlobalContext);
		}
	}
}
