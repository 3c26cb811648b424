namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// What Mph.mqk returns. Its callers read no member of it.
    /// </summary>
    public interface Mkn
    {
    }
}
