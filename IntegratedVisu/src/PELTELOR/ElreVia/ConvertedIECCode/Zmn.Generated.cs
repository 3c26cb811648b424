/*
 * Defines four short constants in Zmn, ha to Zmo, as 0 to 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Zmn
	{
		public const short ha = 0;
		public const short Rhf = 1;
		public const short jfg = 2;
		public const short Zmo = 3;
	}
}
