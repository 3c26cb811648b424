// Stand-in for the IDE platform: an object part that gives its declaration text to the language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelSnippetProvider
    {
        string GetDeclarationSnippet();

        string GetImplementationSnippet();
    }
}
