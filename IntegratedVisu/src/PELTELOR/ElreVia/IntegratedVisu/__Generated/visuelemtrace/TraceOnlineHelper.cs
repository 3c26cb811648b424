/*
 * Derives from OnlinePlotHelper and adds two pass-through calls to shared objects in the global
 * context. Construction runs the OnlinePlotHelper constructor and then ResetState, which runs
 * __init and so base.__init. The class keeps no state of its own, so each deep copy is just a
 * newly constructed instance, and every instance gives the same results from the shared context
 * objects.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
/// <summary>
/// Online helper for trend plots that passes scale updates and the null value on to shared trace
/// and plot services.
/// </summary>
public class TraceOnlineHelper : OnlinePlotHelper, IVisuFbOnlineHelper2, IVisuFbOnlineHelper
{
	/////////////////////////////////////////////////////////////////////////
	//
	public TraceOnlineHelper(IGlobalContext GlobalContext) : base(GlobalContext)
	{
		ResetState(false,false,GlobalContext);
	}

	/////////////////////////////////////////////////////////////////////////
	//
	override public void __init(IGlobalContext GlobalContext)
	{
		// base.__init runs first, so the OnlinePlotHelper state is reset before anything added
		// here.
		base.__init(GlobalContext);
		__GlobalContext pou = (__GlobalContext) GlobalContext;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	override public object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext pou = (__GlobalContext) GlobalContext;
		// The new instance already ran ResetState in its constructor, and __MOVE adds nothing to
		// it.
		TraceOnlineHelper o = new TraceOnlineHelper(GlobalContext);
		o.__MOVE(this, GlobalContext);
		return o;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	override public void __MOVE(Object obj, IGlobalContext GlobalContext)
	{
		// No state of its own is copied.
		TraceOnlineHelper o = (TraceOnlineHelper)obj;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	override public bool ResetState(bool retain, bool copy, IGlobalContext GlobalContext)
	{
		// Always returns false. Because it goes through __init, it also resets the base state.
		__init(GlobalContext);
		bool OUT = false;
		return OUT;
	}


	/////////////////////////////////////////////////////////////////////////
	//
	override public void Cleanup(IGlobalContext GlobalContext)
	{
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public void UpdateTrendPlotScales(long start, long end, IAxisSettings axisSettings, IVisuFbFPlot plot, IGlobalContext GlobalContext)
	{
		__GlobalContext pou = (__GlobalContext) GlobalContext;
		// start, end, the axis settings and the plot go unchanged to the shared Visuelemtrace
		// object, and nothing is stored here.
		pou.Visuelemtrace.UpdateTrendPlotScales(start, end, axisSettings, plot, GlobalContext);
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public float GetNullValue(IGlobalContext GlobalContext)
	{
        __GlobalContext pou = (__GlobalContext) GlobalContext;
        float OUT = (float) 0.0;
		// This is the same null value AddSample uses to keep samples out of the min/max range.
		OUT = (float) pou.Visufplot.PlotElements.Legend.GetNullValue(GlobalContext);
		return OUT;
	}

}
}
