namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    /// <summary>
    /// A base that the alarm data blocks Stb and Stp name. No expression has
    /// its type and no member is read through it.
    /// </summary>
    public interface Sgo
    {
    }
}
