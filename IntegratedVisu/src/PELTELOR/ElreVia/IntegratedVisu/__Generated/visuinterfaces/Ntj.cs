namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// What Nth.nti returns. Its callers read no member of it.
    /// </summary>
    public interface Ntj
    {
    }
}
