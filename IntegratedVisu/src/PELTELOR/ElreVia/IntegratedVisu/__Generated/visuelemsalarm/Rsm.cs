// VisuElemsAlarmClientData creates and deep-copies it and reads no member of it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class Rsm
	{
		public Rsm(IGlobalContext GlobalContext)
		{
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			return new Rsm(GlobalContext);
		}
	}
}
