namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// What visuelemsdatetimeinterfaces.Rep.rey returns. Its callers read no member of it.
    /// </summary>
    public interface Qyr
    {
    }
}
