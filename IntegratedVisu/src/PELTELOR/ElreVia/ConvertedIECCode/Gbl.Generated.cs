/*
 * Defines seven short constants in Gbl, gt as 0 followed by Gbm through Gbr as 1 to 6.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Gbl
	{
		public const short gt = 0;
		public const short Gbm = 1;
		public const short Gbn = 2;
		public const short Gbo = 3;
		public const short Gbp = 4;
		public const short Gbq = 5;
		public const short Gbr = 6;
	}
}
