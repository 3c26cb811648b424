namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// The base of ILongCombiner. Its callers read no member of it.
    /// </summary>
    public interface Crj
    {
    }
}
