/*
 * Sets the primary Y axis range from PrimaryAxisSettings and scales the diagrams to match,
 * building on MultiYAxisScaler. SetAxisRanges walks the axis collection, configures the first axis
 * whose type is 0, and then passes the resulting interval to ScaleDiagrams. __getDeepCopy builds a
 * new scaler and copies the base fields into it through __MOVE.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
public class TraceAxisScaler : MultiYAxisScaler, IAxisScaler2, IAxisScaler
{
	/////////////////////////////////////////////////////////////////////////
	//
	public TraceAxisScaler(IGlobalContext GlobalContext) : base(GlobalContext)
	{
		// ResetState re-runs __init, which only calls the base __init.
		ResetState(false,false,GlobalContext);
	}

	/////////////////////////////////////////////////////////////////////////
	//
	override public void __init(IGlobalContext GlobalContext)
	{
		base.__init(GlobalContext);
		__GlobalContext pou = (__GlobalContext) GlobalContext;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	override public object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext pou = (__GlobalContext) GlobalContext;
		TraceAxisScaler o = new TraceAxisScaler(GlobalContext);
		o.__MOVE(this, GlobalContext);
		return o;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	override public void __MOVE(Object obj, IGlobalContext GlobalContext)
	{
		TraceAxisScaler o = (TraceAxisScaler)obj;
		// These fields are assigned directly, not deep-copied, so any object-typed ones are shared
		// with the source scaler.
		AdditionalYAxes = o.AdditionalYAxes;
		AdditionalYAxisSettings = o.AdditionalYAxisSettings;
		AdditionalYAxisCount = o.AdditionalYAxisCount;
		PrimaryAxisSettings = o.PrimaryAxisSettings;
		YAxisSettings = o.YAxisSettings;
	}


	/////////////////////////////////////////////////////////////////////////
	//
	override public bool ResetState(bool retain, bool copy, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool OUT = false;
		return OUT;
	}


	/////////////////////////////////////////////////////////////////////////
	//
	virtual public void SetAxisRanges(IPlotAxisEnumerable axes, IPlotDiagramEnumerable diagrams, IGlobalContext GlobalContext)
	{
		IPlotAxisEnumerator enumerator = null;
		IPlotAxis axis = null;
		IPlotAxis yAxis = null;
		IPlotAxis3 yAxis3 = null;
		IAxisSettings4 settings4 = null;
		bool hasSettings4 = false;
		bool hasAxis3 = false;
		visufplot.PlotInterval range = new visufplot.PlotInterval(GlobalContext);
		visufplot.LongInterval lintRange = new visufplot.LongInterval(GlobalContext);
		hasSettings4 = null != (settings4 = PrimaryAxisSettings as IAxisSettings4);
		// This default range reaches ScaleDiagrams when no axis of type 0 is found.
		range.Start = (float) 0.0;
		range.End = (float) 10000.0;
		enumerator = axes.GetEnumerator(GlobalContext);
		enumerator.Reset(GlobalContext);
		while (enumerator.MoveNext(GlobalContext))
		{
			axis = enumerator.GetCurrent(GlobalContext);
			if ((0 == axis.GetAxisType(GlobalContext)))
			{
				// Set range of the first Y-Axis only
				yAxis = axis;
				hasAxis3 = null != (yAxis3 = yAxis as IPlotAxis3);
				// The 64-bit path is taken only when both the settings and the axis support it.
				// Otherwise the float GetMinVal and GetMaxVal values go through SetRange.
				if ((hasSettings4 & hasAxis3))
				{
					lintRange.Min = (long) settings4.GetMinVal2(GlobalContext);
					// Max is clamped to be at least Min, so settings with min 50 and max 20 yield
					// the range 50..50.
					lintRange.Max = (long) System.Math.Max(settings4.GetMinVal2(GlobalContext), settings4.GetMaxVal2(GlobalContext));
					yAxis3.SetRange2(lintRange, GlobalContext);
					// The LINT bounds are copied back into the float range, so ScaleDiagrams sees
					// the same interval that was set on the axis.
					range.Start = (float) lintRange.Min;
					range.End = (float) lintRange.Max;
				}
				else
				{
					range.Start = (float) PrimaryAxisSettings.GetMinVal(GlobalContext);
					range.End = (float) System.Math.Max(PrimaryAxisSettings.GetMinVal(GlobalContext), PrimaryAxisSettings.GetMaxVal(GlobalContext));
					yAxis.SetRange((IVisuStructInterval) range, GlobalContext);
				}
				axis.SetUseTickMarkFixedDistance(PrimaryAxisSettings.IsTickMarkFixedSpacing(GlobalContext), GlobalContext);
				// The loop stops at the first match, so later type-0 axes are not configured here.
				break;
			}
		}
		ScaleDiagrams(diagrams, range, GlobalContext);
	}

	/////////////////////////////////////////////////////////////////////////
	//
	override public void Cleanup(IGlobalContext GlobalContext)
	{
	}
}
}
