/*
 * Defines short constants gt, lby, Xsv and Mfi in Xsu as 0 to 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Xsu
	{
		public const short gt = 0;
		public const short lby = 1;
		public const short Xsv = 2;
		public const short Mfi = 3;
	}
}
