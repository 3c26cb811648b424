// Stand-in for the IDE platform: a converter between values and the texts of the language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelConverter
    {
    }
}
