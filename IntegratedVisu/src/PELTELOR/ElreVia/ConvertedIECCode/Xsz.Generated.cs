/*
 * Defines short constants gt, Sds and cda in Xsz as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Xsz
	{
		public const short gt = 0;
		public const short Sds = 1;
		public const short cda = 2;
	}
}
