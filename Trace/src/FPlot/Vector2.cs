namespace PELTELOR.ElreVia.FPlot
{
    /// <summary>A point or a size in the plot's plane.</summary>
    public struct Vector2
    {
        public double x;

        public double y;

        public Vector2(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
