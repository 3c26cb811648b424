// Stand-in for the IDE platform: the compiler version manager, sixth version.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompilerVersionManager6 : ICompilerVersionManager2
    {
    }
}
