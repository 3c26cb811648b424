// The object that Dny.__Init creates into dnx; no caller reads a member of it.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class dnu
	{
		public dnu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}
}
