/*
 * Implements IVisuFbOnlineHelper as a block with no fields of its own. UpdatePlotScales forwards
 * every argument unchanged to ScaleAxis on the context's Visuelemtrace holder, so all axis work
 * happens there. Construction runs ResetState, which only calls __init, and a deep copy is a new
 * instance followed by __MOVE, which has no fields to transfer. Each method that casts
 * GlobalContext to __GlobalContext throws InvalidCastException when given another IGlobalContext
 * implementation.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
namespace visuelemtrace
{

using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;

public class PlotScaleOnlineHelper : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuFbOnlineHelper
        {
            public PlotScaleOnlineHelper(IGlobalContext GlobalContext)
            {
                  __GlobalContext f = (__GlobalContext) GlobalContext;
      ResetState(false, false, GlobalContext);
            }
            public virtual void __init(IGlobalContext GlobalContext)
            {

                  // As default all variables will/should be initialized with 0.

                  __GlobalContext f = (__GlobalContext) GlobalContext;
      }
            public virtual object __getDeepCopy(IGlobalContext GlobalContext)
            {
                  __GlobalContext f = (__GlobalContext) GlobalContext;
      PlotScaleOnlineHelper tempVar = new PlotScaleOnlineHelper(GlobalContext);
      tempVar.__MOVE((PlotScaleOnlineHelper) this, GlobalContext);
      return tempVar;
                  }
                  public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
                  {
      // The cast throws InvalidCastException when obj is not a PlotScaleOnlineHelper; nothing else
      // is read from it.
      PlotScaleOnlineHelper instance = (PlotScaleOnlineHelper) obj;
          }
  public virtual bool ResetState(bool retain, bool persistent, IGlobalContext GlobalContext)
  {
  __init(GlobalContext);
  // Always returns false, and retain and persistent are never read.
  bool retValue = default(bool);
  return retValue;
          }
      public virtual void OnAfterInit(IGlobalContext GlobalContext)
      {
      }
  public virtual void UpdatePlotScales(IAxisSettings xAxisSettings, IAxisSettings yAxisSettings, long time, IVisuTracePlotData[] plotData, short plotCount, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuFbFPlot fplot, IGlobalContext GlobalContext)
  {
    __GlobalContext f = (__GlobalContext) GlobalContext;
    f.Visuelemtrace.ScaleAxis(xAxisSettings, yAxisSettings, time, plotData, plotCount, fplot, GlobalContext);
  }// UpdatePlotScales
  }
}
}
