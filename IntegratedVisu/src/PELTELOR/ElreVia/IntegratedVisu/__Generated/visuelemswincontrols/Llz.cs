namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// What Ltv.lvf returns. Its callers read no member of it.
    /// </summary>
    public interface Llz
    {
    }
}
