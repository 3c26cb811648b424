// Stand-in for the IDE platform: the compiled code of a POU: its bytes and its disassembly.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ICompiledCode
    {
    }
}
