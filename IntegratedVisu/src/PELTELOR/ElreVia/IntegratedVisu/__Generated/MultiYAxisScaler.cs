/*
 * MultiYAxisScaler sets the Y-axis ranges of trace diagrams. ScaleDiagrams walks every diagram of
 * the given enumerable and hands those that f.Visuelemtrace.pun accepts to puq, with this scaler
 * and the x range. It then calls ComputeAxisRange on each diagram's Y axis with YAxisSettings.
 * ComputeAxisRange gives every plot the x range; in mode 0 it combines and pads the Y extents of
 * the visible, included plots, otherwise it takes the bounds from the settings, and it writes the
 * result to the axis and to the settings. __init leaves YAxisSettings null, so it must be assigned
 * before ScaleDiagrams runs.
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
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;

public class MultiYAxisScaler : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisScalerSupportsMultipleYAxes
        {
      /// <summary>
      /// PlotAxes and AxisSettingsList are parallel arrays: AxisSettingsList[i] belongs to
      /// PlotAxes[i], and both must hold at least AxisCount entries for FindAxisSettings to work.
      /// </summary>
      public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis[] PlotAxes; // `PlotYAddit` TYPE PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis[1] version 1.0.0.0
      public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings[] AxisSettingsList; // `DataAxisSettingsAddit` TYPE PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings[1] version 1.0.0.0
      public short AxisCount; // `AdditCount` TYPE INT version 1.0.0.0
      public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings MainAxisSettings; // `XAxisSettings` TYPE PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings version 1.0.0.0
      public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings YAxisSettings; // `YAxisSettings` TYPE PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings version 1.0.0.0
      public MultiYAxisScaler(IGlobalContext GlobalContext)
      {
      __GlobalContext f = (__GlobalContext) GlobalContext;
      // ResetState runs __init, so a new scaler starts with no axes, no settings and an AxisCount
      // of 0.
      ResetState(false, false, GlobalContext);
      }
      public virtual void __init(IGlobalContext GlobalContext)
      {

      // As default all variables will/should be initialized with 0.

      __GlobalContext f = (__GlobalContext) GlobalContext;
      PlotAxes = null;
      AxisSettingsList = null;
      AxisCount = (short) 0;
      MainAxisSettings = null;
      YAxisSettings = null;
      }
      public virtual object __getDeepCopy(IGlobalContext GlobalContext)
      {
      __GlobalContext f = (__GlobalContext) GlobalContext;
      // __MOVE copies references only, so the copy shares its arrays and settings objects with
      // this scaler.
      MultiYAxisScaler tempVar = new MultiYAxisScaler(GlobalContext);
      tempVar.__MOVE((MultiYAxisScaler) this, GlobalContext);
      return tempVar;
      }
      public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
      {
      MultiYAxisScaler instance = (MultiYAxisScaler) obj;
      PlotAxes = instance.PlotAxes;
      AxisSettingsList = instance.AxisSettingsList;
      AxisCount = instance.AxisCount;
      MainAxisSettings = instance.MainAxisSettings;
      YAxisSettings = instance.YAxisSettings;
      }
      public virtual bool ResetState(bool retain,bool persistent, IGlobalContext GlobalContext)
      {
      // Rerunning __init drops all stored axes and settings; the method always returns false.
      __init(GlobalContext);
      bool retValue = default(bool);
      return retValue;
      }

  public virtual void ScaleDiagrams(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerable diagrams, PlotInterval xRange, IGlobalContext GlobalContext)
  {
    __GlobalContext f = (__GlobalContext)GlobalContext;
    // Works on the copy from __getDeepCopy, so nothing done to xRange below reaches the caller's
    // interval.
    xRange = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval)xRange.__getDeepCopy(GlobalContext);
    PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerator diagramEnumerator = null;
    PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram diagram = null;
    PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerable plots = null;
    PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerator plotEnumerator = null;
    // For a DiagramList, GetEnumerator returns the list itself, so this loop moves the list's own
    // cursor, and any other walk over the same list would disturb it.
    diagramEnumerator = diagrams.GetEnumerator(GlobalContext);
    diagramEnumerator.Reset(GlobalContext);
    while (diagramEnumerator.MoveNext(GlobalContext))
    {
      diagram = diagramEnumerator.GetCurrent(GlobalContext);
      // Only diagrams for which pun returns true go to puq, but the Y range below is computed for
      // every diagram.
      if (f.Visuelemtrace.pun(diagram, GlobalContext))
      {
        f.Visuelemtrace.puq(diagram, this, xRange, GlobalContext);
      }

      //  set Y range for all plots on current diagram
      plots = diagram.GetPlots(GlobalContext);
      plotEnumerator = plots.GetEnumerator(GlobalContext);
      // includeAllPlots is false here, so in mode 0 any plot for which pvh returns true is left
      // out of the range.
      ComputeAxisRange(diagram.GetAxisY(GlobalContext), YAxisSettings, plotEnumerator, xRange, false, GlobalContext);
 
    }// while
  }
  /// <summary>
  /// A linear search from index 0 that compares references (the object casts rule out any
  /// overloaded ==); the first match wins. It returns null when no axis matches or when AxisCount
  /// is 0, as after __init. Example: with PlotAxes {A, B}, AxisCount 2 and axis B, it stops at
  /// index 1 and returns AxisSettingsList[1].
  /// </summary>
  public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings FindAxisSettings(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis, IGlobalContext GlobalContext)
  {
    PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings settings = null;
    bool found;
    short index;
    found = false;
    index = (short) 0;
    // (-search for the right index-)  
    while (index < AxisCount & !found)
    {
      found = (object) PlotAxes[index] == (object)axis;
      if (found == true)
      {
        settings = AxisSettingsList[index];
      }
      else
      {
        index++;
      }
    }// while
    return settings;
  }
  public virtual void SetAdditionalYAxes(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis[] axes, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings[] settings, short count, IGlobalContext GlobalContext)
  {
    // Keeps the given arrays themselves rather than copies, and does not check count against their
    // lengths.
    PlotAxes = axes;
    AxisSettingsList = settings;
    AxisCount = count;
  }
  public virtual void OnAfterInit(IGlobalContext GlobalContext)
  {
  }
  /// <summary>
  /// settings must be non-null, because GetMode is called on it for each plot and again after the
  /// loop. Only mode 0 gathers plot extents; any other mode takes the bounds from settings.
  /// </summary>
  public virtual void ComputeAxisRange(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings settings, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerator plotEnumerator, PlotInterval xRange, bool includeAllPlots, IGlobalContext GlobalContext)
  {
    __GlobalContext f = (__GlobalContext) GlobalContext;
    xRange = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval) xRange.__getDeepCopy(GlobalContext);
    PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot plot = null;
    PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot2 plot2 = null;
    PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData plotData = null;
    PlotInterval range = new PlotInterval(GlobalContext);
    PlotInterval plotRange = new PlotInterval(GlobalContext);
    PlotInterval totalRange = new PlotInterval(GlobalContext);
    PlotVector dataHelper = new PlotVector(GlobalContext);
    PlotIterationState iterationState = new PlotIterationState(GlobalContext);
    int counter = 0;
    bool isVisible = (bool) false;
    float offset = (float) 0.0;
    float minValue = (float) 0.0;
    float maxValue = (float) 0.0;
    float center = (float) 0.0;
    float lowerLimit = (float) 0.0;
    float upperLimit = (float) 0.0;
    bool includePlot = (bool) false;
    // The clamping limits are float's largest finite values, so only padding beyond them is cut.
    upperLimit = (float) float.MaxValue;
    lowerLimit = (float) float.MinValue;
    totalRange = f.Visufplot.EmptyInterval(GlobalContext);
    plotEnumerator.Reset(GlobalContext);
    while (plotEnumerator.MoveNext(GlobalContext))
    {
      plot = plotEnumerator.GetCurrent(GlobalContext);
      // -compute the y min. and max. values of data points in the x range,
      // -overwrite the y min. and max. values of axis settings using computed values
      plot.SetXRange((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval) xRange, GlobalContext);
      switch (settings.GetMode(GlobalContext))
      {
        case (short) 0:
          // adjust the y range to the maximum value and minimum value of the plot data
          if ((plot2 = plot as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot2) != null)
          {
            isVisible = plot2.IsVisible(GlobalContext);
          }
          else
          {
            isVisible = true; // if interface not supported by object can't be hidden
          }
          includePlot = true;
          if (includeAllPlots == false)
          {
            includePlot = !f.Visuelemtrace.pvh(plot, GlobalContext);
          }
          if (isVisible == true & includePlot == true)
          {
            plotRange = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval) plot.ComputeMinMaxY(GlobalContext);
            if (plotRange.Start <= plotRange.End)
            {
              totalRange = f.Visufplot.rrc(totalRange, plotRange, GlobalContext);
            } // else overflow occured min > max
          }
          break;
        default:
          break;
      }// case
    }// for
    range = f.Visufplot.EmptyInterval(GlobalContext);
    // The else branch runs when the mode is not 0 or IsInvalidInterval rejects totalRange;
    // Math.Max keeps the top at least as high as the bottom, so a min of 5 and a max of 3 give 5
    // to 5.
    if (0 == settings.GetMode(GlobalContext) & !(f.Visufplot.IsInvalidInterval(totalRange, GlobalContext)))
    {
      // add a small offset above and below min and max y values.
      if (0.0d == f.Visufplot.rrh(totalRange, GlobalContext))
      {
        // When rrh gives 0, the pad is 1 for a range starting at 0 and otherwise half the start's
        // magnitude, so 10 to 10 becomes 5 to 15.
        if (0.0d == totalRange.Start)
        {
          offset = (float) 1.0;
        }
        else
        {
          offset = (float) Math.Abs(totalRange.Start) * 0.5f;
        }
      }
      else
      {
        // Otherwise the pad is 5% of rrh's value: if rrh gives 20 for 0 to 20, the range becomes
        // -1 to 21.
        offset = (float) (f.Visufplot.rrh(totalRange, GlobalContext) * 0.05f);
      }
      minValue = (float) Math.Max(lowerLimit, totalRange.Start-offset);
      maxValue = (float) Math.Min(upperLimit, totalRange.End + offset);
      // remove slight differences between min and max by
      // capping slight extrusions.
      if (0.0d - minValue > (0.999999999999998d * upperLimit - maxValue))
      {
        // Reached when max minus min exceeds almost float.MaxValue; the range is re-centred with
        // about that span. Example: -3e38 to 3e38 has centre 0 and becomes about -1.7e38 to
        // 1.7e38.
        center = (float) (minValue / 2.0d + maxValue / 2.0d);
        minValue = (float) (center - ((0.999999999999999d * upperLimit) / 2.0d));
        maxValue = (float) (center + ((0.999999999999999d * upperLimit) / 2.0d));
      }
    }
    else
    {
      minValue = (float) settings.GetMinVal(GlobalContext);
      maxValue = (float) Math.Max(settings.GetMinVal(GlobalContext), settings.GetMaxVal(GlobalContext));
    }
    // The same bounds are written to the axis and back into settings, and the tick-spacing flag is
    // copied from settings to the axis.
    range.Start = (float) minValue;
    range.End = (float) maxValue;
    axis.SetRange((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval) range, GlobalContext);
    settings.SetMinVal((float) range.Start, GlobalContext);
    settings.SetMaxVal((float) range.End, GlobalContext);
    axis.SetUseTickMarkFixedDistance(settings.IsTickMarkFixedSpacing(GlobalContext), GlobalContext);
  }// UpdateAxisScale
}
}
}
