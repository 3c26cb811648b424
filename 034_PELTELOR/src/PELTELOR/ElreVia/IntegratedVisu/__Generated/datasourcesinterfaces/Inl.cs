namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces
{
    /// <summary>
    /// What Ini.inj and Ino.inp take. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Inl
    {
    }
}
