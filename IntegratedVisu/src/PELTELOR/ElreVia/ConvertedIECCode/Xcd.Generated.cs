/*
 * Defines short constants Xce, Xcf and gt in Xcd as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Xcd
	{
		public const short Xce = 0;
		public const short Xcf = 1;
		public const short gt = 2;
	}
}
