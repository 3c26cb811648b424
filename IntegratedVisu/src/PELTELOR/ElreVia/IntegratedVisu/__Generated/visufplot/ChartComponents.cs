/*
 * Holds one instance each of the plot's axis, formatter, enumeration-test, sequence and tick-state
 * objects, all built from one global context. The constructor does nothing, so every field stays
 * null until __Init runs. __Init creates each object and then exposes the three formatter objects
 * a second time through IAxisValueFormatter fields, so callers can use them either by concrete
 * type or through the interface.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public class ChartComponents
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisTicks Ticks;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisRenderer Grid;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LinearAxisRenderer Scale;
        /// <summary>
        /// Despite its name this field holds a TimeAxisValueFormatter, and PrimaryFormatter refers
        /// to the same object.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.TimeAxisValueFormatter LinearFormatter;
        /// <summary>
        /// Holds a PlainAxisValueFormatter, not a date formatter; SecondaryFormatter refers to the
        /// same object.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlainAxisValueFormatter DateFormatter;
        /// <summary>
        /// Holds an AxisLabelFormatter; TertiaryFormatter refers to the same object.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisLabelFormatter TimeFormatter;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.FirstEnumerationTest FirstTest;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.SecondEnumerationTest Legend;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.ThirdEnumerationTest Cursor;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.SequenceHolder Tooltip;
        /// <summary>
        /// Interface view of LinearFormatter, set once in __Init; assigning a new object to
        /// LinearFormatter later does not update this field.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter PrimaryFormatter;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter SecondaryFormatter;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter TertiaryFormatter;
        /// <summary>
        /// The shared tick state that VisuPlotAxis.DrawTickMarksAndGrid marks invalid after each
        /// axis: the plot library's one record with a Valid flag.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotBound TickState;

        /// <summary>
        /// Creates nothing, so __Init must be called before any field is read, or every field is
        /// null.
        /// </summary>
        public ChartComponents(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Passes the same GlobalContext to every component constructor, so all components are
        /// built against one context.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) (object) GlobalContext;
            // The order of creation among these components does not matter here, since each
            // constructor is given only the context and no other component.
            this.Ticks = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisTicks(GlobalContext);
            this.Grid = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisRenderer(GlobalContext);
            this.Scale = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LinearAxisRenderer(GlobalContext);
            this.LinearFormatter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.TimeAxisValueFormatter(GlobalContext);
            this.DateFormatter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlainAxisValueFormatter(GlobalContext);
            this.TimeFormatter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisLabelFormatter(GlobalContext);
            this.FirstTest = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.FirstEnumerationTest(GlobalContext);
            this.Legend = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.SecondEnumerationTest(GlobalContext);
            this.Cursor = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.ThirdEnumerationTest(GlobalContext);
            this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.SequenceHolder(GlobalContext);
            this.TickState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotBound(GlobalContext);
            // These assignments must come after the three formatter objects are created above; if
            // moved earlier, the interface fields would be set to null.
            this.PrimaryFormatter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.TimeAxisValueFormatter) this.LinearFormatter;
            this.SecondaryFormatter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlainAxisValueFormatter) this.DateFormatter;
            this.TertiaryFormatter = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisLabelFormatter) this.TimeFormatter;
        }
    }

}
