namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// What Ini.inj and Ino.inp take. Its callers read no member of it.
    /// </summary>
    public interface Inl
    {
    }
}
