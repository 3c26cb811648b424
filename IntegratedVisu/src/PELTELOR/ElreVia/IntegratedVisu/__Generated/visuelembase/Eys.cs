namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// What Hdw.hdx returns. Its callers read no member of it.
    /// </summary>
    public interface Eys
    {
    }
}
