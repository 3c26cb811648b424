/*
 * Defines short constants rnw, Rny and hw in Rnx as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Rnx
	{
		public const short rnw = 0;
		public const short Rny = 1;
		public const short hw = 2;
	}
}
