// Stand-in for the IDE platform: a library placeholder that may be missing.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILibraryPlaceholder3 : ILibraryPlaceholder2
    {
        bool Optional { get; set; }
    }
}
