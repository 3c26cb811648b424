namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// The second argument of Sac.sam and Sat.sam. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Sao
    {
    }
}
