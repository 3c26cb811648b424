/*
 * Holds per-axis working data for an XY chart: settings objects, range and limit values, layout
 * measures, two float arrays and an array of 10 SeriesHolder entries. The constructor calls Reset,
 * which calls __init to allocate everything. After __init, CurrentPlotSettings and GridDescriptor
 * point at the instance's own PlotSettings and GridLabel. __getDeepCopy creates a new initialised
 * instance and lets __MOVE overwrite it. __MOVE deep-copies the owned objects, copies the arrays
 * into existing storage, and assigns DataProvider, CurrentPlotSettings and GridDescriptor as plain
 * references.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{

	public class XyChartAxisWorkingData : IXYChartStructWorkingDataAxis
	{
		public bool IsEnabled;
		public XyChartAxisVisuSettings VisuSettings;
		public string Caption;
		public IXYChartDataProviderAxis DataProvider;
		public PlotGraph PlotSettings;
		public IVisuElement CurrentPlotSettings;
		public bool IsActive;
		public float MinRange;
		public float MaxRange;
		public float MinLimit;
		public float MaxLimit;
		public long Ordinal;
		public long Offset;
		public GradientColor TextStyle;
		public float ScaleFactor;
		public float Origin;
		public float[] GridLines;
		public float[] TickPositions;
		public float LabelOffset;
		public float LabelSpacing;
		public float TickLength;
		public float TickSpacing;
		public ColoredText GridLabel;
		public IVisuRotatableText GridDescriptor;
		public long Timestamp;
		public string Description;
		public string Tag;
		public float Padding;
		public float Margin;
		public SeriesHolder[] SeriesHolders;
		/// <summary>
		/// The constructor throws if GlobalContext is not a __GlobalContext. Otherwise it leaves a
		/// fully allocated, zeroed instance with DataProvider null.
		/// </summary>
		public XyChartAxisWorkingData(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			IsEnabled = false;
			VisuSettings = new XyChartAxisVisuSettings(GlobalContext);
			Caption = "";
			DataProvider = null;
			PlotSettings = new PlotGraph(GlobalContext);
			// CurrentPlotSettings is the same object as PlotSettings at this point, not a copy.
			CurrentPlotSettings = PlotSettings;
			IsActive = false;
			MinRange = 0.0f;
			MaxRange = 0.0f;
			MinLimit = 0.0f;
			MaxLimit = 0.0f;
			Ordinal = 0;
			Offset = 0;
			TextStyle = new GradientColor(GlobalContext);
			ScaleFactor = 0.0f;
			Origin = 0.0f;
			// GridLines and TickPositions are both created with 10 entries by __CREATE_12 and are
			// not filled by a loop here. SeriesHolders, below, is explicitly filled slot by slot.
			XyChartAxisWorkingData gridLinesOwner = this;
			int index;
			
			int[] dimensions;
			dimensions = new int[1];
			dimensions[0] = 10;
			gridLinesOwner.GridLines = __ArrayCopy.__CREATE_12(dimensions, GlobalContext);
			XyChartAxisWorkingData tickPositionsOwner = this;
			
			dimensions = new int[1];
			dimensions[0] = 10;
			tickPositionsOwner.TickPositions = __ArrayCopy.__CREATE_12(dimensions, GlobalContext);
			LabelOffset = 0.0f;
			LabelSpacing = 0.0f;
			TickLength = 0.0f;
			TickSpacing = 0.0f;
			GridLabel = new ColoredText(GlobalContext);
			// GridDescriptor is set to the GridLabel object itself, so both fields refer to one
			// ColoredText after init.
			GridDescriptor = GridLabel;
			Timestamp = 0;
			Description = "";
			Tag = "";
			Padding = 0.0f;
			Margin = 0.0f;
			XyChartAxisWorkingData seriesOwner = this;
			
			// All 10 slots get a new SeriesHolder. The loop bound must match dimensions[0] so that
			// __MOVE never meets a null entry.
			dimensions = new int[1];
			dimensions[0] = 10;
			seriesOwner.SeriesHolders = __ArrayCopy.__CREATE_68(dimensions, GlobalContext);
			index = 0;
			for (; index < 10; index++)
			{
				SeriesHolders[index] = new SeriesHolder(GlobalContext);
			}
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			XyChartAxisWorkingData copy = new XyChartAxisWorkingData(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		/// <summary>
		/// source must be an XyChartAxisWorkingData. GridLines, TickPositions and SeriesHolders are
		/// copied into this instance's existing arrays, so __init must have allocated them first.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			XyChartAxisWorkingData source = (XyChartAxisWorkingData)obj;
			IsEnabled = source.IsEnabled;
			VisuSettings = (XyChartAxisVisuSettings)source.VisuSettings.__getDeepCopy(GlobalContext);
			Caption = source.Caption;
			// DataProvider is assigned, not copied, so the copy and the source share one provider.
			DataProvider = source.DataProvider;
			PlotSettings = (PlotGraph)source.PlotSettings.__getDeepCopy(GlobalContext);
			// CurrentPlotSettings takes the source's reference, while PlotSettings is deep-copied
			// on the line above. After the move, the two fields of this instance can refer to
			// different objects.
			CurrentPlotSettings = source.CurrentPlotSettings;
			IsActive = source.IsActive;
			MinRange = (float)source.MinRange;
			MaxRange = (float)source.MaxRange;
			MinLimit = (float)source.MinLimit;
			MaxLimit = (float)source.MaxLimit;
			Ordinal = source.Ordinal;
			Offset = source.Offset;
			TextStyle = (GradientColor)source.TextStyle.__getDeepCopy(GlobalContext);
			ScaleFactor = (float)source.ScaleFactor;
			Origin = (float)source.Origin;
			__ArrayCopy.__MOVE(source.GridLines, GridLines, GlobalContext);
			__ArrayCopy.__MOVE(source.TickPositions, TickPositions, GlobalContext);
			LabelOffset = (float)source.LabelOffset;
			LabelSpacing = (float)source.LabelSpacing;
			TickLength = (float)source.TickLength;
			TickSpacing = (float)source.TickSpacing;
			GridLabel = (ColoredText)source.GridLabel.__getDeepCopy(GlobalContext);
			// GridDescriptor takes the source's reference, while GridLabel is deep-copied. As a
			// result, GridDescriptor no longer aliases this instance's own GridLabel.
			GridDescriptor = source.GridDescriptor;
			Timestamp = source.Timestamp;
			Description = source.Description;
			Tag = source.Tag;
			Padding = (float)source.Padding;
			Margin = (float)source.Margin;
			__ArrayCopy.__MOVE(source.SeriesHolders, SeriesHolders, GlobalContext);
		}

		/// <summary>
		/// Both flags are ignored. Every call re-allocates all members through __init and clears
		/// DataProvider, and the result is always false.
		/// </summary>
		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
	} // XyChartAxisWorkingData
}
