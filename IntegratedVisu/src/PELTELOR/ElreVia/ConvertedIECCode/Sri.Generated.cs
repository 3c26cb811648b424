/*
 * Defines eleven short constants in Sri, gt as 0 followed by Srj through Srs numbered 1 to 10
 * without gaps.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Sri
	{
		public const short gt = 0;
		public const short Srj = 1;
		public const short Srk = 2;
		public const short Srl = 3;
		public const short Srm = 4;
		public const short Srn = 5;
		public const short Sro = 6;
		public const short Srp = 7;
		public const short Srq = 8;
		public const short Srr = 9;
		public const short Srs = 10;
	}
}
