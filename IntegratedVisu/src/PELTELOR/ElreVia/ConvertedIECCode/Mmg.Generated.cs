/*
 * Defines four short constants in Mmg, Mmh to Mmk, as 0 to 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Mmg
	{
		public const short Mmh = 0;
		public const short Mmi = 1;
		public const short Mmj = 2;
		public const short Mmk = 3;
	}
}
