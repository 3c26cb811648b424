// Stand-in for the IDE platform: a code generator that disassembles its code.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IDisassembler2 : IDisassembler
    {
        bool DisassembleCode(ICompiledCode2 code, IBreakpointList2 bplist, ICompiledPOU5 cpou, System.IO.TextWriter textwriter);
    }
}
