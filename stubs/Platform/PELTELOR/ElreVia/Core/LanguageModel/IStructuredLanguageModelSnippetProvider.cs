// Stand-in for the IDE platform: an object whose language model is given as structured snippets.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IStructuredLanguageModelSnippetProvider
    {
        ISequenceStatement GetStructuredImplementationSnippet(ILanguageModelBuilder builder);

        ISequenceStatement GetStructuredDeclarationSnippet(ILanguageModelBuilder builder, out Operator pouType, out string stNewDeclarationContent);
    }
}
