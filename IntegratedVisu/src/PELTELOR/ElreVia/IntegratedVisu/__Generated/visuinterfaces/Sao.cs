namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// The second argument of Sac.sam and Sat.sam. Its callers read no member of it.
    /// </summary>
    public interface Sao
    {
    }
}
