namespace PELTELOR.ElreVia.ProjectLocalization
{
    /// <summary>A text of an object that the project localization translates.</summary>
    public interface ILocalizableText
    {
        string Text { get; }
    }
}
