namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The base of Hnj. Its callers read no member of it.
    /// </summary>
    public interface Hnk
    {
    }
}
