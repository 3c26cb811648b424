// Stand-in for the IDE platform: an object that builds its language model through a builder.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IStructuredLanguageModelProvider
    {
        ILanguageModel GetStructuredLanguageModel(ILanguageModelBuilder lmbuilder);
    }
}
