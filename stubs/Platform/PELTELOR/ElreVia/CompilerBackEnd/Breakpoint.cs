// Stand-in for the IDE platform: a breakpoint position in compiled code, with the offsets at which
// execution can go on and the global data pointer that holds there.
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class Breakpoint : IBreakpoint2
    {
        public List<int> Successors { get; } = new List<int>();

        public void AddAssemblySuccessor(int nOffset)
        {
            Successors.Add(nOffset);
        }

        public int AreaGPRegister { get; set; }

        public int OffsetGPRegister { get; set; }

        public int Offset { get; set; }
    }
}
