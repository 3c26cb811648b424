namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    /// <summary>
    /// The reference that the trace record Rek (rfk) keeps and copies.
    /// Its callers read no member of it and assign it nothing but null.
    /// </summary>
    public interface Rfl
    {
    }
}
