// Stand-in for the IDE platform: a language-model object that says whether its model needs the objects of its project.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelProvider2 : ILanguageModelProvider
    {
        bool NeedsContextForLanguageModelProvision { get; }
    }
}
