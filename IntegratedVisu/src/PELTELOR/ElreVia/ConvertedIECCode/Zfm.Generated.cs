/*
 * Defines eleven short constants in Zfm: bhh as 0 and Initialize as 1, then Zfn through Zfv
 * numbered 2 to 10.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Zfm
	{
		public const short bhh = 0;
		public const short Initialize = 1;
		public const short Zfn = 2;
		public const short Zfo = 3;
		public const short Zfp = 4;
		public const short Zfq = 5;
		public const short Zfr = 6;
		public const short Zfs = 7;
		public const short Zft = 8;
		public const short Zfu = 9;
		public const short Zfv = 10;
	}
}
