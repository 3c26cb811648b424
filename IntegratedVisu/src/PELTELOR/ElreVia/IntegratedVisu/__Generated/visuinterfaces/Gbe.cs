namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// The key that IAssociativeArrayElement takes and returns. Its callers read no member of it.
    /// </summary>
    public interface Gbe
    {
    }
}
