namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The Guids of the language model generated for a visualisation (GeneratedLanguageModelEntriesData).</summary>
    public interface IVisualizationLanguageModelGuidInfo2
    {
    }
}
