/*
 * Defines short constants gt, Qgn and Qgo in Qgm as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Qgm
	{
		public const short gt = 0;
		public const short Qgn = 1;
		public const short Qgo = 2;
	}
}
