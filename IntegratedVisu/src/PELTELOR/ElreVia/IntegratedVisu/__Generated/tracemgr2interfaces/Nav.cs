/*
 * Holds two short constants, huw = 0 and Naw = 1, for comparison elsewhere; the class has no
 * instance state.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
#pragma warning disable 1591
	
	public class Nav
	{
		public const short huw = 0;
		public const short Naw = 1;
		
		public Nav()
		{
		}
	}

#pragma warning restore 1591
}
