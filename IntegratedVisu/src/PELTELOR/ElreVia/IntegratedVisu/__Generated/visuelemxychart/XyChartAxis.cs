/*
 * Holds the state of one XY chart axis: visual handlers, a viewport, scale limits and fixed-size
 * arrays of labels, series points and curve labels. The constructor calls Reset, which calls
 * __init to allocate every child object. Arrays are created through __ArrayCopy with fixed lengths
 * of 10, 10, 100 and 100, and every slot is filled. __getDeepCopy creates a fully initialised
 * instance and passes it to __MOVE. __MOVE deep-copies the nested objects and copies arrays and
 * Title into the storage the new instance already owns, so __init must have run on the target
 * first.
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

	public class XyChartAxis : IXYChartStructAxisClientSpecific
	{
		public VisuRectangle AxisVisuHandler;
		public VisuRectangle LabelVisuHandler;
		public PlotViewport Plot;
		public bool Visible;
		public ChildSlots ElementBase;
		public bool IsAutoScale;
		public float MinValue;
		public float MaxValue;
		public bool IsReversed;
		public ChartLabel MainPoint;
		public ChartLabel[] Points;
		public ChartSeriesPoint[] Series;
		public __IecString Title;
		public ChartLabel2[] Labels;
		public PlotLabel[] Curves;
		public short Index;
		/// <summary>
		/// The context cast throws if GlobalContext is not a __GlobalContext. Reset fills every
		/// field, so no member is null afterwards.
		/// </summary>
		public XyChartAxis(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			AxisVisuHandler = new VisuRectangle(GlobalContext);
			LabelVisuHandler = new VisuRectangle(GlobalContext);
			Plot = new PlotViewport(GlobalContext);
			Visible = false;
			ElementBase = new ChildSlots(GlobalContext);
			IsAutoScale = false;
			MinValue = 0.0f;
			MaxValue = 0.0f;
			IsReversed = false;
			MainPoint = new ChartLabel(GlobalContext);
			// Each array is created through a __CREATE_ helper and then every slot is filled in a
			// loop. The loop bound must stay equal to dimensions[0]; a smaller bound would leave
			// null entries that __MOVE and readers would hit.
			XyChartAxis pointsOwner = this;
			int index;
			
			int[] dimensions;
			dimensions = new int[1];
			dimensions[0] = 10;
			pointsOwner.Points = __ArrayCopy.__CREATE_62(dimensions, GlobalContext);
			index = 0;
			for (; index < 10; index++)
			{
				Points[index] = new ChartLabel(GlobalContext);
			}
			XyChartAxis seriesOwner = this;
			
			dimensions = new int[1];
			dimensions[0] = 10;
			seriesOwner.Series = __ArrayCopy.__CREATE_63(dimensions, GlobalContext);
			index = 0;
			for (; index < 10; index++)
			{
				Series[index] = new ChartSeriesPoint(GlobalContext);
			}
			// Title is a fixed-capacity IEC string created with 80 as its size argument.
			Title = new __IecString(((short)80));
			XyChartAxis labelsOwner = this;
			
			dimensions = new int[1];
			dimensions[0] = 100;
			labelsOwner.Labels = __ArrayCopy.__CREATE_64(dimensions, GlobalContext);
			index = 0;
			for (; index < 100; index++)
			{
				Labels[index] = new ChartLabel2(GlobalContext);
			}
			XyChartAxis curvesOwner = this;
			
			dimensions = new int[1];
			dimensions[0] = 100;
			curvesOwner.Curves = __ArrayCopy.__CREATE_65(dimensions, GlobalContext);
			index = 0;
			for (; index < 100; index++)
			{
				Curves[index] = new PlotLabel(GlobalContext);
			}
			Index = 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			XyChartAxis copy = new XyChartAxis(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		/// <summary>
		/// source must be an XyChartAxis. Points, Series, Labels, Curves and Title are written into
		/// this instance's existing arrays and string, not replaced, so this instance needs those
		/// allocated by __init. The other object members get fresh deep copies.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			XyChartAxis source = (XyChartAxis)obj;
			AxisVisuHandler = (VisuRectangle)source.AxisVisuHandler.__getDeepCopy(GlobalContext);
			LabelVisuHandler = (VisuRectangle)source.LabelVisuHandler.__getDeepCopy(GlobalContext);
			Plot = (PlotViewport)source.Plot.__getDeepCopy(GlobalContext);
			Visible = source.Visible;
			ElementBase = (ChildSlots)source.ElementBase.__getDeepCopy(GlobalContext);
			IsAutoScale = source.IsAutoScale;
			MinValue = (float)source.MinValue;
			MaxValue = (float)source.MaxValue;
			IsReversed = source.IsReversed;
			MainPoint = (ChartLabel)source.MainPoint.__getDeepCopy(GlobalContext);
			__ArrayCopy.__MOVE(source.Points, Points, GlobalContext);
			__ArrayCopy.__MOVE(source.Series, Series, GlobalContext);
			Title.__MOVE(source.Title);
			__ArrayCopy.__MOVE(source.Labels, Labels, GlobalContext);
			__ArrayCopy.__MOVE(source.Curves, Curves, GlobalContext);
			Index = source.Index;
		}

		/// <summary>
		/// Both flags are ignored. Each call rebuilds every child object and array through __init,
		/// and the result is always false.
		/// </summary>
		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
	} // XyChartAxis
}
