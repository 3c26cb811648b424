// Stand-in for the IDE platform: an initial value "[a, b, ...]" of a declaration, its values
// parsed one by one (null for a value that is no expression).
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class ArrayInitialization : TextExpression, IArrayInitialization
    {
        public ArrayInitialization(List<LexToken> tokens) : base(tokens)
        {
        }

        public IExpression[] InitValues
        {
            get
            {
                List<IExpression> values = new List<IExpression>();
                List<LexToken> value = new List<LexToken>();
                int nDepth = 0;
                for (int i = 1; i < Tokens.Count - 1; i++)
                {
                    LexToken t = Tokens[i];
                    nDepth += t.Is("(") || t.Is("[") ? 1 : t.Is(")") || t.Is("]") ? -1 : 0;
                    if (nDepth == 0 && t.Is(","))
                    {
                        values.Add(ExpressionParser.Parse(DeclaredType.Join(value)));
                        value.Clear();
                    }
                    else
                        value.Add(t);
                }
                if (value.Count > 0)
                    values.Add(ExpressionParser.Parse(DeclaredType.Join(value)));
                return values.ToArray();
            }
        }
    }
}
