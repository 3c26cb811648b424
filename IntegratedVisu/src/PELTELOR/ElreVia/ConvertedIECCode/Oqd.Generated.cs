/*
 * Defines short constants Oqe, gt, Oqf and Oqg in Oqd as 0 to 3, so gt is 1 here.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Oqd
	{
		public const short Oqe = 0;
		public const short gt = 1;
		public const short Oqf = 2;
		public const short Oqg = 3;
	}
}
