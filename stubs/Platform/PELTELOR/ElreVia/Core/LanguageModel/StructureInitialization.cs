// Stand-in for the IDE platform: an initial value "(a := 1, b := 2)" of a declaration, its
// component assignments in order, each side kept as its tokens.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class StructureInitialization : TextExpression, IStructureInitialization
    {
        public StructureInitialization(List<LexToken> tokens) : base(tokens)
        {
        }

        public IAssignmentExpression[] CompoInits
        {
            get
            {
                List<IAssignmentExpression> inits = new List<IAssignmentExpression>();
                List<LexToken> component = new List<LexToken>();
                int nDepth = 0;
                for (int i = 1; i < Tokens.Count; i++)
                {
                    LexToken t = Tokens[i];
                    if (nDepth == 0 && (t.Is(",") || i == Tokens.Count - 1))
                    {
                        int nAssign = component.FindIndex(c => c.Is(":="));
                        if (nAssign > 0)
                            inits.Add(new Assignment(component.GetRange(0, nAssign), component.GetRange(nAssign + 1, component.Count - nAssign - 1)));
                        component = new List<LexToken>();
                        continue;
                    }
                    nDepth += t.Is("(") || t.Is("[") ? 1 : t.Is(")") || t.Is("]") ? -1 : 0;
                    component.Add(t);
                }
                return inits.ToArray();
            }
        }

        private class Assignment : TextExpression, IAssignmentExpression
        {
            public Assignment(List<LexToken> left, List<LexToken> right) : base(left)
            {
                LValue = new TextExpression(left);
                RValue = new TextExpression(right);
            }

            public IExpression LValue { get; }

            public IExpression RValue { get; }
        }
    }
}
