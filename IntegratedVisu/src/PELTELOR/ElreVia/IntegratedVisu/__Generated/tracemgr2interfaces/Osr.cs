/*
 * Holds eighteen short constants numbered 0 to 17 with no gaps, from gt up to Otc. gt is 0 here
 * and also 0 in Opl, so a value alone does not show which set it came from.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
#pragma warning disable 1591
	
	public class Osr
	{
		public const short gt = 0;
		public const short Oss = 1;
		public const short Nan = 2;
		public const short Ost = 3;
		public const short Osu = 4;
		public const short azv = 5;
		public const short Osv = 6;
		public const short Osw = 7;
		public const short hde = 8;
		public const short Naj = 9;
		public const short Osx = 10;
		public const short Osy = 11;
		public const short Nao = 12;
		public const short Nap = 13;
		public const short Osz = 14;
		public const short Ota = 15;
		public const short Otb = 16;
		public const short Otc = 17;
		
		public Osr()
		{
		}
	}

#pragma warning restore 1591
}
