/*
 * Defines seven short constants in Uyc, Uyd through Uyj, numbered consecutively from 0 to 6.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Uyc
	{
		public const short Uyd = 0;
		public const short Uye = 1;
		public const short Uyf = 2;
		public const short Uyg = 3;
		public const short Uyh = 4;
		public const short Uyi = 5;
		public const short Uyj = 6;
	}
}
