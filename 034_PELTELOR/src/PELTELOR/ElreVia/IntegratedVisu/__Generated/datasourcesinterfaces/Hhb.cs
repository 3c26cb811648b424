namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// The reference that visuelems.Hgz.hha holds. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Hhb
    {
    }
}
