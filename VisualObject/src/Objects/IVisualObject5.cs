using PELTELOR.ElreVia.VisualElem;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>A visualisation with the hotkeys it assigns.</summary>
    public interface IVisualObject5 : IVisualObject
    {
        /// <summary>The hotkeys of the visualisation (null while it assigns none).</summary>
        IHotkeysConfiguration Hotkeys { get; }

        IVisualizationLanguageModelGuidInfo2 LanguageModelGuidInfo { get; }
    }
}
