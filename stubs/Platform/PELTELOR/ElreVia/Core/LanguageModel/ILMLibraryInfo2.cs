// Stand-in for the IDE platform: a library reference that may be reached qualified only.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMLibraryInfo2 : ILMLibraryInfo
    {
        bool QualifiedOnlyLocal { get; set; }
    }
}
