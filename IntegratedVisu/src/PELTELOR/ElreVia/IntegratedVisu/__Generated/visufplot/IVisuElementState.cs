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
    public interface IVisuElementState : IVisuValueElement, IVisuElement
    {
		/// <summary>
		/// Method
		/// </summary>
		void SetVisibleFlag(bool value, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetLocked(bool value, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		bool IsLocked(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetCaption(char[] caption, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetPriority(short priority, IGlobalContext GlobalContext);
    }
}
