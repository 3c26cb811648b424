namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// What Ile.ine returns. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Inf
    {
    }
}
