namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    /// <summary>
    /// The trace element that the legend's ClickTarget refers to, and the base of ITraceView.
    /// Its callers read no member of it, they only keep and cast the reference.
    /// </summary>
    public interface ITraceBase
    {
    }
}
