namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>A plug-in that converts stored visualisation language models; the version it converts to.</summary>
    public interface ILanguageModelConverter
    {
        int VersionAfterConversion { get; }
    }
}
