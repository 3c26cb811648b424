namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// What Ino.inp takes beside an Inl. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Inr
    {
    }
}
