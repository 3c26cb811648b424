// Stand-in for the IDE platform: the language model manager, version 25.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelManager25 : ILanguageModelManager21
    {
    }
}
