/*
 * Defines short constants hr, ht and Poe in Pod as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Pod
	{
		public const short hr = 0;
		public const short ht = 1;
		public const short Poe = 2;
	}
}
