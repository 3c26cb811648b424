// Two library holders that the constructor (__GlobalContext.2.2.cs) creates and initialises and that no line reads:
// their classes stand in neither tree (the _3S constructor creates them in the same places as Visufplot.Pnl and
// Visuelemsdatetime.Vwe, between the holders that are PlotElements/ChartComponents and DefaultRange/DateTimeMasks here,
// whose classes it names VisuPlotPnlHandler and VisuElementsDateTimeVweHandler, declared nowhere); members come when a
// caller reads one.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	public class PlotSettings
	{
		public PlotSettings(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public class VisuDateTimeFormat
	{
		public VisuDateTimeFormat(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	public partial class __GlobalContext
	{
		public partial class __Visufplot
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotSettings PlotSettings;
		}
		public partial class __Visuelemsdatetime
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.VisuDateTimeFormat VisuDateTimeFormat;
		}
	}
}
