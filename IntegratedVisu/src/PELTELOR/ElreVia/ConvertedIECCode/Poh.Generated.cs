/*
 * Defines axe as 0 and axd as 1, the same as Lrl.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Poh
	{
		public const short axe = 0;
		public const short axd = 1;
	}
}
