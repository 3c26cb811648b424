namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces
{
    /// <summary>
    /// The reference that visuelemtrace.Pos.ppn holds. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Ppo
    {
    }
}
