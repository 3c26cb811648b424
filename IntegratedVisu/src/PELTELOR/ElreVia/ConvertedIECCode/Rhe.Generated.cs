/*
 * Defines short constants gt, Rhf and jfg in Rhe as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Rhe
	{
		public const short gt = 0;
		public const short Rhf = 1;
		public const short jfg = 2;
	}
}
