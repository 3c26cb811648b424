// The date/time record `Skx` creates and deep-copies it and reads no member of it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class Sln
	{
		public Sln(IGlobalContext GlobalContext)
		{
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			return new Sln(GlobalContext);
		}
	}
}
