namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// What Mph.mqk returns. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Mkn
    {
    }
}
