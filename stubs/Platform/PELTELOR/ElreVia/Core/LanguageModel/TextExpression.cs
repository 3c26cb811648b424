// Stand-in for the IDE platform: an expression of a declaration (an initial value, an array bound)
// kept as its tokens; ToString gives its text.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class TextExpression : IExpression
    {
        public TextExpression(List<LexToken> tokens)
        {
            Tokens = tokens;
        }

        public List<LexToken> Tokens { get; }

        public IType Type => null;

        public override string ToString() => DeclaredType.Join(Tokens);

        // The code generators' view of an expression: no attributes, no literal value, no place in memory.
        ICodeGeneratorAttributes IExprement.CGAttributes { get; set; }
        void IExprement.AddError(string stError) { }
        bool IExpression.IsLiteral => false;
        ILiteralValue IExpression.Literal(IScope scope) => null;
        IDataLocation IExpression.DataLocation(IScope scope) => null;
    }
}
