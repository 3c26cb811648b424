namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The reference that Dtp.dtq holds and copies. Its callers read no member of it.
    /// </summary>
    public interface Dsu
    {
    }
}
