namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// The base of the date/time element interfaces (Qyo, Qyx, Qyw, Rep, Rfg). It stood nowhere; its
    /// callers read no member of it.
    /// </summary>
    public interface Qyp
    {
    }
}
