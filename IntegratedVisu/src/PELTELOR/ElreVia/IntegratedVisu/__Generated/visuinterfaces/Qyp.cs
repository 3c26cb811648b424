namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// The base of the date/time element interfaces (Qyo, Qyx, Qyw, Rep, Rfg). Its
    /// callers read no member of it.
    /// </summary>
    public interface Qyp
    {
    }
}
