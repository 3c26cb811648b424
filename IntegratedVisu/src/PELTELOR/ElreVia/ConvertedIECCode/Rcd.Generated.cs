/*
 * Defines five short constants in Rcd, gt to Rcg, as 0 to 4.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Rcd
	{
		public const short gt = 0;
		public const short fms = 1;
		public const short Rce = 2;
		public const short Rcf = 3;
		public const short Rcg = 4;
	}
}
