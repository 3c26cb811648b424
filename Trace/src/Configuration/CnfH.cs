/*
 * Converts trace settings into plotter settings: axis range settings into AxisViewSettings,
 * diagram colours into PlotDiagramConfig, and the current axis view into PlotAxisConfig. The range
 * of an axis config comes from the view passed in, so the plot follows what is currently shown.
 */
using PELTELOR.ElreVia.FPlot;
using PELTELOR.ElreVia.TraceObject;

namespace PELTELOR.ElreVia.Trace.Configuration.Appearance
{
    /// <summary>Turns the appearance settings of a trace diagram into the plotter's settings.</summary>
    internal static class CnfH
    {
        internal static AxisViewSettings CreateViewSettings(TraceAxisSettings axis, bool bXAxis)
        {
            AxisViewSettings settings = new AxisViewSettings();
            CopyViewSettings(settings, axis, bXAxis);
            return settings;
        }

        /// <summary>
        /// Writes into an existing settings object, copying the fixed-range flag, minimum and
        /// maximum; CreateViewSettings uses it on a new object.
        /// </summary>
        internal static void CopyViewSettings(AxisViewSettings settings, TraceAxisSettings axis, bool bXAxis)
        {
            settings.FixedRange = axis.FixedRange;
            settings.Minimum = axis.Minimum;
            settings.Maximum = axis.Maximum;
        }

        internal static PlotDiagramConfig CnvtDiagSettings(TraceDiagramSettings diagram)
        {
            return new PlotDiagramConfig { BackgroundColor = diagram.BackgroundColor, GridColor = diagram.GridColor };
        }

        /// <summary>The axis as the view shows it now; the time axis in µs or ms.</summary>
        internal static PlotAxisConfig CnvtAxisSettings(TraceAxisSettings axis, PlotAxisConfig.EType type, AxisViewSettings view, bool bMicroSeconds)
        {
            // Only the X axis gets a unit, "µs" when bMicroSeconds is true and "ms" otherwise; Y
            // axes get an empty unit.
            return new PlotAxisConfig
            {
                Type = type,
                FixedRange = view.FixedRange,
                Minimum = view.Minimum,
                Maximum = view.Maximum,
                Unit = type == PlotAxisConfig.EType.X ? (bMicroSeconds ? "µs" : "ms") : string.Empty,
            };
        }
    }
}
