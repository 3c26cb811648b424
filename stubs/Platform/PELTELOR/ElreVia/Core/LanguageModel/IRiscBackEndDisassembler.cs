// Stand-in for the IDE platform: the part of a RISC back end that disassembles its own code (a mark of the back end).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRiscBackEndDisassembler
    {
    }
}
