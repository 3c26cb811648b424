namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// The base of Mph. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Mpj
    {
    }
}
