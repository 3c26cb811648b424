namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The hotkeys that a visualisation assigns.</summary>
    public interface IHotkeysConfiguration
    {
    }
}
