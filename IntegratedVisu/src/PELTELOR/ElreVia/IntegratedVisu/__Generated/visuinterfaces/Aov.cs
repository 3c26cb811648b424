namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// What Aou.kip returns. Its callers read no member of it.
    /// </summary>
    public interface Aov
    {
    }
}
