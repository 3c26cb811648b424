namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// The second argument of Rep.rez and Rfg.rez. Its callers read no member of it.
    /// </summary>
    public interface Rfb
    {
    }
}
