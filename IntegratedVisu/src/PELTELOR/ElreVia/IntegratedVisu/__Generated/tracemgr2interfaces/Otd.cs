/*
 * Holds six short constants numbered 0 to 5 with no gaps, from Mze up to Otg, for comparison
 * elsewhere; the class has no instance state.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
#pragma warning disable 1591
	
	public class Otd
	{
		public const short Mze = 0;
		public const short Ote = 1;
		public const short Otf = 2;
		public const short Mzg = 3;
		public const short Mzh = 4;
		public const short Otg = 5;
		
		public Otd()
		{
		}
	}

#pragma warning restore 1591
}
