namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces
{
    /// <summary>
    /// The reference that visuelemtrace.Pos.ppn holds. Its callers read no member of it.
    /// </summary>
    public interface Ppo
    {
    }
}
