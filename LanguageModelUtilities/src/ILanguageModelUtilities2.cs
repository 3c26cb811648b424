namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>The language model utilities as the task configuration editor asks for them.</summary>
    public interface ILanguageModelUtilities2 : ILanguageModelUtilities
    {
    }
}
