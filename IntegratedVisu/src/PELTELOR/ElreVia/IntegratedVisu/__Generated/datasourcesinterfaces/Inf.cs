namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// What Ile.ine returns. Its callers read no member of it.
    /// </summary>
    public interface Inf
    {
    }
}
