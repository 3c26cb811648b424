namespace PELTELOR.ElreVia.ProjectLocalization
{
    /// <summary>The project localization: its helper for the texts of text documents.</summary>
    public interface ILocalizationManager
    {
        ILocalizationHelper Helper { get; }
    }
}
