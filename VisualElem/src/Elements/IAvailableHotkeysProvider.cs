namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The hotkeys that elements may be given.</summary>
    public interface IAvailableHotkeysProvider
    {
    }
}
