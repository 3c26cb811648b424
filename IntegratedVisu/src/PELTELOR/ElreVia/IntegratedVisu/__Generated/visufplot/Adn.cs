/*
 * Declares a contract whose Initialize takes an Ada and an IDisplayDriver, and whose gzw takes an
 * IDrawContext, a PlotVector and a long. An Adj implementation receives its Adn through
 * Adj.Initialize, so the two interfaces are handed around together.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol;
	using PELTELOR.ElreVia.VisuInterfaceExtensions;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
	public interface Adn 
	{
		void gzw(IDrawContext gyg, PlotVector gzx, long ane, IGlobalContext GlobalContext);
		
		void Initialize(Ada gzu, IDisplayDriver gzy, IGlobalContext GlobalContext);
	}
}
