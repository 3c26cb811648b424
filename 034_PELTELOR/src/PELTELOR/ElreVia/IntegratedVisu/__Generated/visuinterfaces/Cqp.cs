namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// The base of Dnf. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Cqp
    {
    }
}
