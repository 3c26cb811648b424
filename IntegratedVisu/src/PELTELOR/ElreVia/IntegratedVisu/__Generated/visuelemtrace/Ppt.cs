namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    /// <summary>
    /// The reference that Pos.pps holds. Its callers read no member of it.
    /// </summary>
    public interface Ppt
    {
    }
}
