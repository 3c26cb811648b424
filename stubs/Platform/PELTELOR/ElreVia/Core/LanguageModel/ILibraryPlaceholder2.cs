// Stand-in for the IDE platform: a library placeholder that may be reached qualified only.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILibraryPlaceholder2 : ILibraryPlaceholder
    {
        bool QualifiedOnlyLocal { get; set; }
    }
}
