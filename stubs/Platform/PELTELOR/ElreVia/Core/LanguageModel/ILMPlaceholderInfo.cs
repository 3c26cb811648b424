// Stand-in for the IDE platform: a placeholder reference in a language model's library list.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMPlaceholderInfo
    {
        ILibraryPlaceholder PlaceholderInfo { get; }

        ILibParameterTable ParamTable { get; set; }
    }
}
