// `MeterElementData` creates and deep-copies it and reads no member of it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class Khh
	{
		public Khh(IGlobalContext GlobalContext)
		{
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			return new Khh(GlobalContext);
		}
	}
}
