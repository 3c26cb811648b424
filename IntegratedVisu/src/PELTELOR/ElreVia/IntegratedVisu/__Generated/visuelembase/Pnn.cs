namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// The element type of the array that visuelemsalarm.Pnm.jfa holds. Its callers read no member of it.
    /// </summary>
    public interface Pnn
    {
    }
}
