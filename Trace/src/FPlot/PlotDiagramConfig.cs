using System.Drawing;

namespace PELTELOR.ElreVia.FPlot
{
    /// <summary>How a plot's diagram is drawn: its colours.</summary>
    public class PlotDiagramConfig
    {
        public Color BackgroundColor { get; set; }

        public Color GridColor { get; set; }
    }
}
