/*
 * Defines eighteen short constants in Svw numbered 0 to 17 without gaps.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Svw
	{
		public const short gt = 0;
		public const short Svx = 1;
		/// <summary>
		/// Rce, kdh, Rca, Rcf and Rcg repeat names from Rcd, Mfh and Rbz with other values, e.g.
		/// Rce is 2 in both but Rcf is 12 here and 3 in Rcd.
		/// </summary>
		public const short Rce = 2;
		public const short Svy = 3;
		public const short Svz = 4;
		public const short azv = 5;
		public const short Swa = 6;
		public const short Swb = 7;
		public const short kdh = 8;
		public const short Rca = 9;
		public const short Swc = 10;
		public const short Swd = 11;
		public const short Rcf = 12;
		public const short Rcg = 13;
		public const short Swe = 14;
		public const short Swf = 15;
		public const short Swg = 16;
		public const short Swh = 17;
	}
}
