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
    public interface IPlotResizable
    {
		/// <summary>
		/// Method
		/// </summary>
		void SetBounds(PlotVector bounds, IGlobalContext GlobalContext);
    }


	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IPlotGraphicsExtended : IPlotGraphics
    {
		/// <summary>
		/// Method
		/// </summary>
		void DrawTickLabel(int tickIndex, IPlotAxisScale scale, PlotVector origin, PlotVector extent, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void DrawGridLine(IPlotAxisScale scale, PlotVector origin, PlotVector extent, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void DrawAxisLine(IPlotAxisScale scale, PlotVector origin, PlotVector extent, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void DrawMarker(short markerType, long x, long y, bool filled, IGlobalContext GlobalContext);
    }


	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IPlotGraphics
    {
		/// <summary>
		/// Method
		/// </summary>
		void BeginDraw(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void DrawLine(float start, float end, int position, PlotVector origin, PlotVector extent, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void DrawText(char[] text, bool vertical, PlotVector position, PlotVector extent, PlotVector alignment, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void EndDraw(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void FillRectangle(PlotVector topLeft, PlotVector size, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void DrawFrame(PlotVector bounds, IGlobalContext GlobalContext);
    }


	/// <summary>
	/// Type: Interface
	/// </summary>
    public interface IPlotAxisScale
    {
		/// <summary>
		/// Method
		/// </summary>
		long GetScaledValue(int value, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		int GetPixelCount(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		int GetTickPosition(int tickIndex, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		int GetDivisionCount(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		int GetStepCount(IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		long ComputeOffset(short mode, int tickIndex, int count, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		void Initialize(long minimum, long maximum, long step, long scale, IGlobalContext GlobalContext);

		/// <summary>
		/// Method
		/// </summary>
		bool IsInside(PlotVector point, IGlobalContext GlobalContext);
    }
}
