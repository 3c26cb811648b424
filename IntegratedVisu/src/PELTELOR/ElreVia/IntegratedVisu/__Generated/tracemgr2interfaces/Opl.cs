/*
 * Holds eleven short constants numbered 0 to 10 with no gaps, from gt up to Opv, for comparison
 * elsewhere; the class has no instance state, and creating one has no effect.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
#pragma warning disable 1591
	
	public class Opl
	{
		public const short gt = 0;
		public const short Opm = 1;
		public const short Opn = 2;
		public const short Opo = 3;
		public const short Opp = 4;
		public const short Opq = 5;
		public const short Opr = 6;
		public const short Ops = 7;
		public const short Opt = 8;
		public const short Opu = 9;
		public const short Opv = 10;
		
		public Opl()
		{
		}
	}

#pragma warning restore 1591
}
