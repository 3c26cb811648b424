// Stand-in for the IDE platform: an entry (instruction, constant, comment) of the code of a RISC back end.
using System.IO;
using System.Text;
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRiscCompiledCodeEntry
    {
        bool IsInstruction();
        void WriteCode(BinaryWriter bw, IRiscBackEnd BackEnd);
        uint CodeSize { get; }
        string ErrorMessage { get; }
        bool Disassemble(uint uiStartAddress, StringBuilder sb, IRiscBackEnd BackEnd);
        void AddRelocations(IRiscRelocationList rl, int nCurrentOffset);
        void AddBreakpointSuccessors(int nCurrentOffset, IRiscCompiledCode rcc);
        IBreakpoint Breakpoint { get; set; }
        bool ResolveLabel(int nDistance, string stLabel, IRiscBackEnd BackEnd);
    }
}
