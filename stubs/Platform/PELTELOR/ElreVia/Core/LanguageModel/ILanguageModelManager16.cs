// Stand-in for the IDE platform: a language model manager (version 16).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelManager16 : ILanguageModelManager
    {
        ILanguageModelBuilder CreateLanguageModelBuilder();
    }
}
