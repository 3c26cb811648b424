// Stand-in for the IDE platform: a code generator that disassembles its code.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IDisassembler
    {
    }
}
