namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The base of Nuh and Nug. Its callers read no member of it.
    /// </summary>
    public interface Hlf
    {
    }
}
