namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// The reference that visuelems.Hgz.hgy holds. Its callers read no member of it.
    /// </summary>
    public interface Hhg
    {
    }
}
