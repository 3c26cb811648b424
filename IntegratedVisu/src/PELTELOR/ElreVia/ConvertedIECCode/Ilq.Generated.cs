/*
 * Defines long constants in Ilq: gt is 0 and seventeen members are single bits from 1 up to 65536.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Ilq
	{
		public const long gt = 0;
		public const long Ilr = 1;
		public const long Ils = 2;
		public const long Ilt = 4;
		public const long Ilu = 8;
		/// <summary>
		/// Fgr, Fgs, Fgt, Fgq, Idi, Idj, Idk and Idl share names with members of Fge and Ide but
		/// hold other values, e.g. Fgr is 16 here and 4096 in Fge.
		/// </summary>
		public const long Fgr = 16;
		public const long Fgs = 32;
		public const long Fgt = 64;
		public const long Fgq = 128;
		public const long Idi = 256;
		public const long Idj = 512;
		public const long Idk = 1024;
		public const long Idl = 2048;
		public const long bxa = 4096;
		public const long Ilv = 8192;
		public const long Ilw = 16384;
		public const long Ilx = 32768;
		/// <summary>
		/// Ilx at 32768 and Ily at 65536 both exceed short.MaxValue 32767, so these bits need a
		/// type wider than short.
		/// </summary>
		public const long Ily = 65536;
	}
}
