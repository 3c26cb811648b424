// Stand-in for the IDE platform: a library reference that may be missing.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMLibraryInfo4 : ILMLibraryInfo2
    {
        bool Optional { get; set; }
    }
}
