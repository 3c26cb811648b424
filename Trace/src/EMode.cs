namespace PELTELOR.ElreVia.Trace.Plotter
{
    /// <summary>What a mouse drag in the plot does: set and move the cursors, or scroll the time axis.</summary>
    public enum EMode
    {
        Cursor,
        Scroll,
    }
}
