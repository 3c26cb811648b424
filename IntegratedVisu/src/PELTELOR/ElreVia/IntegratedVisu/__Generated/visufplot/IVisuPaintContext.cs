using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IVisuPaintContext
    {
		/// <summary>
		/// Method
		/// </summary>
		ClientData2 GetSurface(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		RenderTarget GetBrush(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		short[] GetIndexes(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		__Generated.__Predefined.__IecString GetNamespace(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		IStringApproxMeasurer2 GetTextMeasurer(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		IDrawContext GetDrawContext(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		VisualElement GetPen(IGlobalContext GlobalContext);
    }
}
