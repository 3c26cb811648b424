/*
 * Defines short constants in Lrb, hu as 0 and hw as 2, with no member at 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Lrb
	{
		public const short hu = 0;
		public const short hw = 2;
	}
}
