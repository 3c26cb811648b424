/*
 * Declares two short constants naming plot style modes, ModeNone as 0 and ModeLine as 1, with no
 * other members or behaviour.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated {
	namespace visufplot
	{
		using PELTELOR.ElreVia.VisuInterfaceExtensions;
		using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
		using PELTELOR.ElreVia.ConvertedIECCode;
		using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
		
		#pragma warning disable 162
		
		public class PlotStyles
        {
			public const short ModeNone = 0;
			public const short ModeLine = 1;
		}
		#pragma warning restore 162
	}
}
