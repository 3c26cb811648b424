// Stand-in for the IDE platform: compiled code with its relocations.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompiledCode6 : ICompiledCode3
    {
        IRelocationList RelocationList { get; }
    }
}
