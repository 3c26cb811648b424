namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    /// <summary>
    /// The reference that Pos.pps holds. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Ppt
    {
    }
}
