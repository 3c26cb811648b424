/*
 * Declares a contract with two calls. Initialize receives an Adn implementation, an IDisplayDriver
 * and the global context. Draw receives an IDrawContext, an Adk and an Ada. The Ada passed to Draw
 * is the same type that Adn.Initialize takes.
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

	public interface Adj 
	{
		void Draw(IDrawContext gyg, Adk gzk, Ada gzu, IGlobalContext GlobalContext);
		
		void Initialize(Adn gzv, IDisplayDriver gzy, IGlobalContext GlobalContext);
	}
	
}
