// Stand-in for the IDE platform: the library references of one library (or of the project: an empty id).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMLibraryList2 : ILMLibraryList
    {
        string LibraryId { get; }
    }
}
