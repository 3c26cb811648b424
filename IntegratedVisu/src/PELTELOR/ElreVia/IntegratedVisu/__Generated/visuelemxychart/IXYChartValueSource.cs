using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IXYChartValueSource : IXYChartGenericVariable2, IXYChartGenericVariable
    {
		/// <summary>
		/// Method
		/// </summary>
		double GetDoubleValue(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		short GetShortValue(IGlobalContext GlobalContext);
    }
}
