// Stand-in for the IDE platform: a label of RISC code, the entry it marks and the entries that use it.
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class RiscLabel : IRiscLabel
    {
        internal readonly List<int> UsageList = new List<int>();

        /// <summary>Index of the entry that follows the label, or -1 while it is not defined.</summary>
        public int InstructionIndex { get; internal set; } = -1;

        public int[] Usages => UsageList.ToArray();
    }
}
