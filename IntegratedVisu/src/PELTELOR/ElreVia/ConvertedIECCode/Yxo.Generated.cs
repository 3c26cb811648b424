/*
 * Defines short constants Yxp, Yxq and Yxr in Yxo as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Yxo
	{
		public const short Yxp = 0;
		public const short Yxq = 1;
		public const short Yxr = 2;
	}
}
