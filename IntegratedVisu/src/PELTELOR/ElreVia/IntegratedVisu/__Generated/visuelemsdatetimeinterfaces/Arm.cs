namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces
{
    /// <summary>
    /// The date/time format reference of the trace record TraceDateTimeTexts, which keeps and copies it.
    /// Its callers read no member of it and assign it nothing but null.
    /// </summary>
    public interface Arm
    {
    }
}
