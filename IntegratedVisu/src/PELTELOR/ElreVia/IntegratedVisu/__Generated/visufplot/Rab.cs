// `VisuStructPlotAxisConfig` creates and deep-copies it and reads no member of it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class Rab
	{
		public Rab(IGlobalContext GlobalContext)
		{
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			return new Rab(GlobalContext);
		}
	}
}
