// Stand-in for the IDE platform: the compiler version manager that tells of version changes.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompilerVersionManager2 : ICompilerVersionManager
    {
        event System.EventHandler<CompilerVersionChangedEventArgs> CompilerVersionChanged;
    }
}
