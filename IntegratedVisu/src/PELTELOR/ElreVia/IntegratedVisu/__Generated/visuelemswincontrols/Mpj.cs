namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// The base of Mph. Its callers read no member of it.
    /// </summary>
    public interface Mpj
    {
    }
}
