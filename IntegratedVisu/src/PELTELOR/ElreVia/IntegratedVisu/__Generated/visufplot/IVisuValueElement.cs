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
    public interface IVisuValueElement : IVisuElement
    {
		/// <summary>
		/// Method
		/// </summary>
		float GetFloatValue(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		__Generated.__Predefined.__IecString GetStringValue(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		bool TrySetFlag(bool flag, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		bool TrySetValue(float value, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		bool IsValid(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetPoints(PlotLabel[] labels, short count, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		bool TrySetString(__Generated.__Predefined.__IecString value, IGlobalContext GlobalContext);
    }
}
