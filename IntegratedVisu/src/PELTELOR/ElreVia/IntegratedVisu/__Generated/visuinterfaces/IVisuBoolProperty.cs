using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IVisuBoolProperty
    {
		/// <summary>
		/// Method
		/// </summary>
		bool IsOk(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetOk(bool ok, IGlobalContext GlobalContext);
    }
}
