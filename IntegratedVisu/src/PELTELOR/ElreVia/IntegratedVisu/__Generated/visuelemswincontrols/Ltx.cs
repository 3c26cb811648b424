namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// The base of Ltv. Its callers read no member of it.
    /// </summary>
    public interface Ltx
    {
    }
}
