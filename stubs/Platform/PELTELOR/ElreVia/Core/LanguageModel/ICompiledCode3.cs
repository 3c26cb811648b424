// Stand-in for the IDE platform: compiled code that keeps its code list until it is cleared.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompiledCode3 : ICompiledCode2
    {
        void ClearListEntries();
    }
}
