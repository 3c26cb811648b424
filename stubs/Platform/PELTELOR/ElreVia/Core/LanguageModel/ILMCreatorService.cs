// Stand-in for the IDE platform: the compiler's service that makes language model builders.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMCreatorService
    {
        ILanguageModelBuilder CreateLanguageModelBuilder();
    }
}
