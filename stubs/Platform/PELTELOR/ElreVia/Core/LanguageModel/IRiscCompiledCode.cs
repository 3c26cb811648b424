// Stand-in for the IDE platform: the code that a RISC back end emits for one POU: its entries, labels and breakpoints.
using System.Collections.Generic;
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRiscCompiledCode
    {
        int AppendEntry(IRiscCompiledCodeEntry entry);
        IList<IRiscCompiledCodeEntry> InstructionList { get; }
        IDictionary<string, IRiscLabel> LabelTable { get; }
        int GetOffset(int iEntry);
        int GetDistance(int iLabelEntry, int iUsingEntry);
        void UseLabel(string stLabel);
        string DefineLabel(string stLabel);
        void Generate(ICompiledPOU cpou);
        void DefineBreakpoint(IExprement expr);
        IBreakpoint PendingBreakpoint { get; }
        void DefineBeforeCallBreakpoint(ICallExpression call);
    }
}
