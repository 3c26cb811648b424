/*
 * Builds a registry of drawing objects. __Init creates one instance each of five series classes
 * and six drawable classes. It then exposes each instance through a second, interface-typed field
 * (IPlotSeries or IPlotDrawable), so callers can pick one without knowing its concrete class. Both
 * fields of a pair hold the same reference, so state set through one is seen through the other.
 * Legend is a separate NullValueHandler with no interface alias.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;

    
    /// <summary>
    /// Holds one shared instance of each renderer and painter. Every plot that selects the same
    /// index or mode uses the same object. The constructor leaves every field null, so __Init must
    /// run before any ApplyConfig reads from here.
    /// </summary>
    public class PlotElements
    {
        public BlankRenderer DefaultRenderer;

        public FillQuadPlot LineRendererInstance;

        public LinePair PointRendererInstance;

        public CircleMarkerLarge StepRendererInstance;

        public CircleMarkerSmall BarRendererInstance;

        public IPlotSeries RendererNone;

        public IPlotSeries RendererLine;

        public IPlotSeries RendererPoint;

        public IPlotSeries RendererStep;

        public IPlotSeries RendererBar;

        public EmptyPlot LabelPainterInstance;

        public DataPlotSeries CurvePainterInstance;

        public PlotLineSeries FillPainterInstance;

        public PlotDecimatedSeries GridPainterInstance;

        public LinePlotRenderer MarkerPainterInstance;

        public AreaPlotRenderer CursorPainterInstance;

        public IPlotDrawable PainterLabel;

        public IPlotDrawable PainterCurve;

        public IPlotDrawable PainterFill;

        public IPlotDrawable PainterGrid;

        public IPlotDrawable PainterMarker;

        public IPlotDrawable PainterCursor;

        public NullValueHandler Legend;

        public PlotElements(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Calling __Init again replaces every instance with a new object, so any state held by the
        /// earlier objects is lost. Code that kept the old references still holds the old objects,
        /// not the new ones.
        /// </summary>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException for any IGlobalContext that is not a
            // __GlobalContext, before any field is assigned.
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.DefaultRenderer = new BlankRenderer(GlobalContext);
            this.LineRendererInstance = new FillQuadPlot(GlobalContext);
            this.PointRendererInstance = new LinePair(GlobalContext);
            this.StepRendererInstance = new CircleMarkerLarge(GlobalContext);
            this.BarRendererInstance = new CircleMarkerSmall(GlobalContext);
            // Each Renderer and Painter field points to the instance created just above it, so
            // replacing an instance also requires updating the matching field.
            this.RendererNone = this.DefaultRenderer;
            this.RendererLine = this.LineRendererInstance;
            this.RendererPoint = this.PointRendererInstance;
            this.RendererStep = this.StepRendererInstance;
            this.RendererBar = this.BarRendererInstance;
            this.LabelPainterInstance = new EmptyPlot(GlobalContext);
            this.CurvePainterInstance = new DataPlotSeries(GlobalContext);
            this.FillPainterInstance = new PlotLineSeries(GlobalContext);
            // PainterGrid resolves to this PlotDecimatedSeries. Its Draw skips points that lie
            // closer on screen than the spacing threshold to the last kept point, and it always
            // keeps the final point.
            this.GridPainterInstance = new PlotDecimatedSeries(GlobalContext);
            this.MarkerPainterInstance = new LinePlotRenderer(GlobalContext);
            this.CursorPainterInstance = new AreaPlotRenderer(GlobalContext);
            this.PainterLabel = this.LabelPainterInstance;
            this.PainterCurve = this.CurvePainterInstance;
            this.PainterFill = this.FillPainterInstance;
            this.PainterGrid = this.GridPainterInstance;
            this.PainterMarker = this.MarkerPainterInstance;
            this.PainterCursor = this.CursorPainterInstance;
            // Legend is created last, so it is still null if any earlier constructor throws.
            this.Legend = new NullValueHandler(GlobalContext);
        }
    }
}
