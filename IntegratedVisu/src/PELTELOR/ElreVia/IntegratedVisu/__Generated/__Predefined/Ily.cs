// The date/time holders `Ros` and `Rom` create and deep-copy it and read no member of it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined {
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class Ily
	{
		public Ily(IGlobalContext GlobalContext)
		{
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			return new Ily(GlobalContext);
		}
	}
}
