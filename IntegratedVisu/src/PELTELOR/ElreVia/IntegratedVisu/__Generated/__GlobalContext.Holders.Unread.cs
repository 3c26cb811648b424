// Two library holders that the constructor (__GlobalContext.Constructor.cs) creates and initialises and that no line reads.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	/// <summary>
	/// Declares no fields, and both its constructor and __Init leave the context unused, so every
	/// instance is identical and empty.
	/// </summary>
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
	/// <summary>
	/// Same empty shape as PlotSettings: constructing it or calling __Init has no effect beyond the
	/// allocation.
	/// </summary>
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
			/// <summary>
			/// Adds a field to the same partial __Visufplot holder that also holds ColorPalette,
			/// CharCodes, PlotConstants and PlotElements.
			/// </summary>
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotSettings PlotSettings;
		}
		public partial class __Visuelemsdatetime
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.VisuDateTimeFormat VisuDateTimeFormat;
		}
	}
}
