using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IPlotFlagProvider
    {
		/// <summary>
		/// Method
		/// </summary>
		bool IsEnabled(short flag, IGlobalContext GlobalContext);
    }


	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IPlotAxisScaleExtended : IPlotAxisScale
    {
		/// <summary>
		/// Method
		/// </summary>
		short GetMinimum(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		short GetMaximum(IGlobalContext GlobalContext);
    }
}
