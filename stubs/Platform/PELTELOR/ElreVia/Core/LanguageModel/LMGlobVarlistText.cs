// Stand-in for the IDE platform: a global variable list of a language model, shown as ST text.
using System;
using System.Linq;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class LMGlobVarlistText : ILMGlobVarlist
    {
        public LMGlobVarlistText(string stName, Guid objectGuid)
        {
            Name = stName;
            ObjectGuid = objectGuid;
        }

        public string Name { get; }

        public ISequenceStatement Interface { get; set; }

        public bool InhibitOnlineChange { get; set; }

        public Guid ObjectGuid { get; set; }

        public override string ToString()
        {
            LanguageModelNode sequence = (LanguageModelNode)Interface;
            return "(* " + Name + " *)\n" + string.Join("\n", sequence.Statements.Select(s =>
                s is LanguageModelNode node && node.Flags.HasValue ? node.VarListText(true) : s.ToString()));
        }
    }
}
