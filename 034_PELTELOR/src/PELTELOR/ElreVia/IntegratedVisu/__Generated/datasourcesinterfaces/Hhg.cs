namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// The reference that visuelems.Hgz.hgy holds. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Hhg
    {
    }
}
