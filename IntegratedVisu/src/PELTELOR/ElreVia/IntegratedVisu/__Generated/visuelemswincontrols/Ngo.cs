namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// The element type of the array that Ngn.kgt holds. Its callers read no member of it.
    /// </summary>
    public interface Ngo
    {
    }
}
