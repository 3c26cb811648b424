namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>The language-model utilities, a system instance.</summary>
    public interface ILanguageModelUtilities
    {
        object PreCompileUtils { get; }
    }
}
