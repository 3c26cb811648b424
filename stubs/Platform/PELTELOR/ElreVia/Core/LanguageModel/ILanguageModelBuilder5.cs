// Stand-in for the IDE platform: the fifth version of the language model builder (no builder of the stand-in is one).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelBuilder5 : ILanguageModelBuilder3
    {
    }
}
