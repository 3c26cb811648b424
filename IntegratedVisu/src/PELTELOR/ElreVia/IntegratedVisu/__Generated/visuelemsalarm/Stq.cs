namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    /// <summary>
    /// A base that the alarm data block Stp names. No expression has its type
    /// and no member is read through it.
    /// </summary>
    public interface Stq
    {
    }
}
