namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The Guids of the language model generated for a visualisation (GeneratedLanguageModelEntriesData).</summary>
    public interface IVisualizationLanguageModelGuidInfo2
    {
        /// <summary>The block generated for the visualisation's inputs.</summary>
        System.Guid VisuInputsFBGuid { get; }
    }
}
