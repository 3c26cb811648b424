/*
 * The constructor sets nothing, so dnx stays null and dqa false until __Init creates dnx.
 */
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class Dny
	{
		public dnu dnx;

		public bool dqa;

		public Dny(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public void __Init(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			dnx = new dnu(GlobalContext);
			dqa = false;
		}
	}
}
