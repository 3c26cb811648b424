namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// The element type of WinControlsData.Entries. Its callers read no member of it.
    /// </summary>
    public interface Lkv
    {
    }
}
