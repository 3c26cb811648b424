/*
 * Defines short constants Xfs, Xft and Xfu in Xfr as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Xfr
	{
		public const short Xfs = 0;
		public const short Xft = 1;
		public const short Xfu = 2;
	}
}
