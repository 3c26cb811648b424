// `Qsi` creates and deep-copies it and reads no member of it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class Qsj
	{
		public Qsj(IGlobalContext GlobalContext)
		{
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			return new Qsj(GlobalContext);
		}
	}
}
