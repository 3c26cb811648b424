namespace PELTELOR.ElreVia.FPlot
{
    /// <summary>How an axis of a plot is drawn: its kind, its range (fixed or taken from the values) and its unit.</summary>
    public class PlotAxisConfig
    {
        public enum EType
        {
            X,
            Y,
        }

        public EType Type { get; set; }

        public bool FixedRange { get; set; }

        public double Minimum { get; set; }

        public double Maximum { get; set; }

        public string Unit { get; set; } = string.Empty;
    }
}
