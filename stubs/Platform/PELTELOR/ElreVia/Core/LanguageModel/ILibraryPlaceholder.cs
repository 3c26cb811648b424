// Stand-in for the IDE platform: a library placeholder in a language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILibraryPlaceholder
    {
    }
}
