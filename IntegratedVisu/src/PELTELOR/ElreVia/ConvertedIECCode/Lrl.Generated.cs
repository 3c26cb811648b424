/*
 * Defines short constants axe as 0 and axd as 1, matching Poh's members.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Lrl
	{
		public const short axe = 0;
		public const short axd = 1;
	}
}
