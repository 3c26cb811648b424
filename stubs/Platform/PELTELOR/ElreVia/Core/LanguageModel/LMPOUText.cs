// Stand-in for the IDE platform: a POU of a language model (program, function block, method),
// shown as ST text: its pragmas and declaration, its variable lists, its body.
using System;
using System.Linq;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class LMPOUText : ILMPOU
    {
        public LMPOUText(string stName, Guid pouGuid)
        {
            Name = stName;
            POUGuid = pouGuid;
        }

        public string Name { get; }

        public Guid POUGuid { get; }

        public Guid ParentObjectGuid { get; set; }

        public Guid MessageGuid { get; set; }

        public ISequenceStatement Interface { get; set; }

        public ISequenceStatement Body { get; set; }

        public bool InhibitOnlineChange { get; set; }

        public override string ToString()
        {
            LanguageModelNode declaration = ((LanguageModelNode)Interface).Statements.OfType<LanguageModelNode>().FirstOrDefault(n => n.PouName != null);
            string stKind = declaration == null || declaration.PouKind == Operator.VarDeclaration ? "PROGRAM"
                : declaration.PouKind == Operator.Method ? "METHOD" : "FUNCTION_BLOCK";
            string stBody = Body == null ? string.Empty : string.Join("\n", ((LanguageModelNode)Body).Statements.Select(s => s.ToString()));
            return Interface + (stBody.Length > 0 ? "\n" + stBody : string.Empty) + "\nEND_" + stKind;
        }
    }
}
