/*
 * Holds three short constants numbered 0 to 2 (Naz, DrawBackground, gnd) for comparison elsewhere;
 * the class has no instance state.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
#pragma warning disable 1591
	
	public class Nay
	{
		public const short Naz = 0;
		public const short DrawBackground = 1;
		public const short gnd = 2;
		
		public Nay()
		{
		}
	}

#pragma warning restore 1591
}
