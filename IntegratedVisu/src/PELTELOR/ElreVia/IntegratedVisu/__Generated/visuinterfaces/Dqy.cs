namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// The base of IArrayElementMetadata, IAssociativeArrayElement and IAssociativeArrayElementString. Its callers read no member of it.
    /// </summary>
    public interface Dqy
    {
    }
}
