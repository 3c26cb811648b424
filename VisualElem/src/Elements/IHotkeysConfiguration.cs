namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>The hotkeys that a visualisation assigns.</summary>
    public interface IHotkeysConfiguration
    {
        /// <summary>The hotkeys configured for the visualisation.</summary>
        System.Collections.Generic.ICollection<IHotkeyInput> ConfiguredHotkeys { get; }

        /// <summary>The bits of a source position that give a hotkey's id.</summary>
        long IdRangeMask { get; }
    }
}
