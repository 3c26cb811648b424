namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// The key that IAssociativeArrayElement takes and returns. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Gbe
    {
    }
}
