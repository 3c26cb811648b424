/*
 * Defines short constants gt, lby and Rca in Rbz as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Rbz
	{
		public const short gt = 0;
		public const short lby = 1;
		public const short Rca = 2;
	}
}
