namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// What Ino.inp takes beside an Inl. Its callers read no member of it.
    /// </summary>
    public interface Inr
    {
    }
}
