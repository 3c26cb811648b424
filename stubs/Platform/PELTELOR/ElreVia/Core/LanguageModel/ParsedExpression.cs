// Stand-in for the IDE platform: an expression that TextObjectUtils parsed, with its variable expressions.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class ParsedExpression : TextExpression
    {
        public ParsedExpression(List<LexToken> tokens)
            : base(tokens)
        {
        }

        public List<VariableExpression> Variables { get; } = new List<VariableExpression>();
    }
}
