// Stand-in for the IDE platform: the library references of a library manager in a language model.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMLibraryList
    {
        void AddLibraryInfo(ILMLibraryInfo info);

        void AddPlaceholderInfo(ILMPlaceholderInfo info);
    }
}
