namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// What Ile.imp and Ile.imy take. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Imr
    {
    }
}
