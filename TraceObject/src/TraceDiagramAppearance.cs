using System.Drawing;

namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>How a diagram looks: its default y axis and its colours.</summary>
    public class TraceDiagramAppearance
    {
        public TraceAxisSettings YAxisDefault { get; } = new TraceAxisSettings();

        public TraceDiagramSettings DiagramSettings { get; } = new TraceDiagramSettings();
    }

    /// <summary>An axis: automatic range, or fixed from Minimum to Maximum.</summary>
    public class TraceAxisSettings
    {
        public bool FixedRange { get; set; }

        public double Minimum { get; set; }

        public double Maximum { get; set; } = 100;
    }

    /// <summary>The colours of a diagram.</summary>
    public class TraceDiagramSettings
    {
        public Color BackgroundColor { get; set; } = Color.White;

        public Color GridColor { get; set; } = Color.LightGray;
    }
}
