// Stand-in for the IDE platform: a language-model object whose code depends on other objects (its precompile takes longer).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelProviderWithDependencies : ILanguageModelProvider
    {
    }
}
