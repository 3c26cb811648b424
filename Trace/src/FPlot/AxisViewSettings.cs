namespace PELTELOR.ElreVia.FPlot
{
    /// <summary>What part of an axis is in view: its range, fixed or taken from the values.</summary>
    public class AxisViewSettings
    {
        public bool FixedRange { get; set; }

        public double Minimum { get; set; }

        public double Maximum { get; set; }
    }
}
