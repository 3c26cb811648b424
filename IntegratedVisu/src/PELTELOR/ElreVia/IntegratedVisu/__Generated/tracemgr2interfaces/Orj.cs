/*
 * Holds three short constants numbered 0 to 2 (bdj, bdk, bdl) for comparison elsewhere; the class
 * has no instance state.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
#pragma warning disable 1591
	
	public class Orj
	{
		public const short bdj = 0;
		public const short bdk = 1;
		public const short bdl = 2;
		
		public Orj()
		{
		}
	}

#pragma warning restore 1591
}
