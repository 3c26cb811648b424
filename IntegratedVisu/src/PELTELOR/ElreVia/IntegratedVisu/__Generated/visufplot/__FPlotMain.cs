using System;
using System.Drawing;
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
    public interface IPlotTextMeasurer : IPlotTextLengthMeasurer, IPlotDiagramHost
    {
		/// <summary>
		/// Method
		/// </summary>
		short MeasureTextWidth(IStringApproxMeasurer measurer, short[] text, float fontSize, short[] widths, short count, IGlobalContext GlobalContext);
    }


	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IPlotTextLengthMeasurer : IPlotDiagramHost
    {
		/// <summary>
		/// Method
		/// </summary>
		short MeasureTextLength(IStringApproxMeasurer measurer, short[] text, float fontSize, IGlobalContext GlobalContext);
    }


	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IPlotDiagramHost
    {
		/// <summary>
		/// Method: Add a new axis to the collection.
		/// </summary>
		void AddAxis(IPlotAxis axis, IGlobalContext GlobalContext);

		/// <summary>
		/// Method: Returns an enumerator object enabling for each loops.
		/// </summary>
		IPlotDiagramEnumerable GetDiagrams(IGlobalContext GlobalContext);

		/// <summary>
		/// Method: Called after Size has been changed.
		/// </summary>
		void SetSize(PlotVector size, IGlobalContext GlobalContext);

		/// <summary>
		/// Method: Apply new scaler to the axis system.
		/// </summary>
		void ChangeScaler(IAxisScaler scaler, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void UpdateLayout(IGlobalContext GlobalContext);

		/// <summary>
		/// Method: Calculates the scale for all axes.
		/// </summary>
		void ScaleAxes(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void Invalidate(IGlobalContext GlobalContext);

		/// <summary>
		/// Method: Draws the plot.
		/// </summary>
		void Draw(IDrawContext drawContext, IGlobalContext GlobalContext);

		/// <summary>
		/// Method: Adds a diagram to the plot.
		/// </summary>
		void AddDiagram(IPlotDiagram diagram, IGlobalContext GlobalContext);
    }


	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IVisuFPlotElement : IVisuFbFPlot4, IVisuFbFPlot3, IVisuFbFPlot2, IVisuFbFPlot
    {
		/// <summary>
		/// Method: Returns a reference to the y-axis
		/// </summary>
		IPlotAxis GetAxisY(IGlobalContext GlobalContext);
    }


	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IPlotSeries
    {
		/// <summary>
		/// Method
		/// </summary>
		void Initialize(PlotConfig config, IDisplayDriver driver, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void DrawSeries(IDrawContext drawContext, PlotVector position, long color, IGlobalContext GlobalContext);
    }


	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IPlotDrawable
    {
		/// <summary>
		/// Method
		/// </summary>
		void Initialize(IPlotSeries series, IDisplayDriver driver, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void Draw(IDrawContext drawContext, IVisuStructCSTransform2D transform, PlotConfig config, IPlotAxis axis, IGlobalContext GlobalContext);
    }
}
