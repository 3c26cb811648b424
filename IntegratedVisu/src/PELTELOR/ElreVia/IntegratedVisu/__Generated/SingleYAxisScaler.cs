/*
 * Sets the range of a plot's first type-0 axis from PrimaryAxisSettings and then passes that range
 * to the inherited ScaleDiagrams for the diagrams' y scaling. Construction runs the base
 * constructor, then ResetState, which calls __init and through it base.__init. Deep copies build a
 * new instance and let __MOVE assign the five axis-setting fields from the source. SetAxisRanges
 * reads PrimaryAxisSettings during its axis scan, so those settings must be set before it is
 * called.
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


public class SingleYAxisScaler : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.MultiYAxisScaler, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisScaler
        {
      public SingleYAxisScaler(IGlobalContext GlobalContext)
        : base(GlobalContext)
      {
      __GlobalContext f = (__GlobalContext) GlobalContext;
      // ResetState's return value is discarded here; it only reruns __init.
      ResetState(false, false, GlobalContext);
      }
      public override void __init(IGlobalContext GlobalContext)
      {
      base.__init(GlobalContext);

      // As default all variables will/should be initialized with 0.

      __GlobalContext f = (__GlobalContext) GlobalContext;
      }
      public override object __getDeepCopy(IGlobalContext GlobalContext)
      {
      __GlobalContext f = (__GlobalContext) GlobalContext;
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.SingleYAxisScaler tempVar = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.SingleYAxisScaler(GlobalContext);
      // The fresh instance is filled from this one, so the copy ends with the same five
      // axis-setting field values.
      tempVar.__MOVE((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.SingleYAxisScaler) this, GlobalContext);
      return tempVar;
      }
      public override void __MOVE(object obj, IGlobalContext GlobalContext)
      {
      // The cast throws InvalidCastException when obj is not a SingleYAxisScaler.
      PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.SingleYAxisScaler instance = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.SingleYAxisScaler) obj;
      // These are plain assignments; unlike PlotAxis2.__MOVE, no __getDeepCopy is called on the
      // fields.
      AdditionalYAxes = instance.AdditionalYAxes;
      AdditionalYAxisSettings = instance.AdditionalYAxisSettings;
      AdditionalYAxisCount = instance.AdditionalYAxisCount;
      PrimaryAxisSettings = instance.PrimaryAxisSettings;
      YAxisSettings = instance.YAxisSettings;
      }
      public override bool ResetState(bool retain,bool persistent, IGlobalContext GlobalContext)
      {
      __init(GlobalContext);
      // default(bool) is false, so ResetState reports false whatever retain and persistent hold.
      bool retValue = default(bool);
      return retValue;
      }
      /// <summary>
      /// The x range is passed to ScaleDiagrams after the scan, whether or not a type-0 axis was
      /// found.
      /// </summary>
      public virtual void SetAxisRanges(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisEnumerable axes, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerable diagrams, IGlobalContext GlobalContext)
      {
      PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisEnumerator axisEnumerator = null;
      PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis = null;
      PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis xAxis = null;
      PlotInterval xRange = new PlotInterval(GlobalContext);
      xRange.Start = (float) 0.0;
      // The range 0..10000 stays in effect only when no axis reports type 0.
      xRange.End = (float) 10000.0;
      axisEnumerator = axes.GetEnumerator(GlobalContext);
      // Reset comes before the first MoveNext, so the scan starts at the first axis.
      axisEnumerator.Reset(GlobalContext);
      while (axisEnumerator.MoveNext(GlobalContext))
      {
      axis = axisEnumerator.GetCurrent(GlobalContext);
      // Only the first axis of type 0 is scaled from MainAxisSettings. The break stops the search,
      // so any further type-0 axes keep their range.
      if ((short) 0 == axis.GetAxisType(GlobalContext))
      {
      xAxis = axis;
      // Example: min 20 and max 100 give 20..100; min 20 and max 5 give 20..20.
      xRange.Start = (float) PrimaryAxisSettings.GetMinVal(GlobalContext);
      // Guards against settings where max < min. The x range then collapses to min.
      xRange.End = (float) Math.Max(PrimaryAxisSettings.GetMinVal(GlobalContext), PrimaryAxisSettings.GetMaxVal(GlobalContext));
      xAxis.SetRange((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval) xRange, GlobalContext);
      // The fixed-spacing flag is applied to the same axis whose range was just set.
      axis.SetUseTickMarkFixedDistance(PrimaryAxisSettings.IsTickMarkFixedSpacing(GlobalContext), GlobalContext);
      break;
      }
      }// for
      // examine all plots in the diagram and add an offset for the
      // y axis scalation of this diagram
      ScaleDiagrams(diagrams, xRange, GlobalContext);
      }
      /// <summary>
      /// The override has an empty body, so Cleanup does nothing for this class.
      /// </summary>
      public override void Cleanup(IGlobalContext GlobalContext)
      {
      }
        }
}
}
