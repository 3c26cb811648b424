/*
 * Defines short constants gt, ht and ip in Jnu as 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Jnu
	{
		public const short gt = 0;
		public const short ht = 1;
		public const short ip = 2;
	}
}
