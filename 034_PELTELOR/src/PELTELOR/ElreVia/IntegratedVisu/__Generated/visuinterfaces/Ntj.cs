namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// What Nth.nti returns. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Ntj
    {
    }
}
