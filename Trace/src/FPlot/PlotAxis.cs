namespace PELTELOR.ElreVia.FPlot
{
    /// <summary>
    /// An axis of a plot: where it lies on the screen (Pos, Length in pixels along it) and which
    /// values it shows (Minimum to Maximum). GlobalToAxis and AxisToGlobal map between the two.
    /// </summary>
    public class PlotAxis
    {
        public PlotAxis(Vector2 pos, double length, bool bHorizontal)
        {
            Pos = pos;
            Length = length;
            Horizontal = bHorizontal;
        }

        public Vector2 Pos { get; set; }

        public double Length { get; set; }

        public bool Horizontal { get; }

        public double Minimum { get; set; }

        public double Maximum { get; set; } = 1;

        /// <summary>The value at a screen point (its x on a horizontal axis; its y, upwards, on a vertical one).</summary>
        public double GlobalToAxis(Vector2 point)
        {
            double dPixels = Horizontal ? point.x - Pos.x : Pos.y + Length - point.y;
            return Length <= 0 ? Minimum : Minimum + dPixels / Length * (Maximum - Minimum);
        }

        /// <summary>The screen coordinate of a value along the axis.</summary>
        public double AxisToGlobal(double value)
        {
            double dPixels = Maximum == Minimum ? 0 : (value - Minimum) / (Maximum - Minimum) * Length;
            return Horizontal ? Pos.x + dPixels : Pos.y + Length - dPixels;
        }
    }
}
