namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// What Ile.imp and Ile.imy take. Its callers read no member of it.
    /// </summary>
    public interface Imr
    {
    }
}
