namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The base of Mzv, Mzu and Mzy. Its callers read no member of it.
    /// </summary>
    public interface Gsn
    {
    }
}
