namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The hotkeys that a visualisation assigns.</summary>
    public interface IHotkeysConfiguration
    {
        /// <summary>The hotkeys configured for the visualisation.</summary>
        System.Collections.IList ConfiguredHotkeys { get; }
    }
}
