using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visushared
{
	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IVisuReadyCheck
    {
		/// <summary>
		/// Method
		/// </summary>
		bool IsReady(IGlobalContext GlobalContext);
    }
}
