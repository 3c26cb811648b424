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
    public interface IVisuTextFormatter
    {
		/// <summary>
		/// Method
		/// </summary>
		__Generated.__Predefined.__IecString FormatValue(double value, short precision, bool flag, IGlobalContext GlobalContext);
    }
}
