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
    public interface IVisuElement
    {
		/// <summary>
		/// Method
		/// </summary>
		void SetNumericValue(double value, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		short GetIndexAt(float position, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void Paint(IVisuPaintContext context, bool force, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetColor(short id, long color, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetEventHandler(short id, __Generated.cmpvisuhandler.VisuRectangle handler, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetHandler(__Generated.cmpvisuhandler.VisuRectangle handler, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetRange(short from, short to, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetCanvas(__Generated.visuelembase.FontSettings font, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void ResetState(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetMinMax(double minimum, double maximum, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		float ScaleValue(float value, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		float ComputeValue(bool first, bool second, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void Initialize(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetEnabledState(bool enabled, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetTimestamp(long timestamp, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetVisible(bool visible, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		PlotViewport GetElementHandle(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetElementHandle(PlotViewport viewport, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void BindContext(IVisuPaintContext context, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetStyle(short styleIndex, long color, GradientColor gradient, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		short GetState(short index, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetState(short value, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		float GetValue(short index, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void SetText(__Generated.__Predefined.__IecString text, short alignment, int flags, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		__Generated.cmpvisuhandler.VisuRectangle GetEventHandler(short id, IGlobalContext GlobalContext);
    }
}
