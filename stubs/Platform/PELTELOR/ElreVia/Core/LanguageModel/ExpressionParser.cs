// Stand-in for the IDE platform: parses the text of an IEC expression (operators OR, XOR, AND/&,
// comparisons, + -, * / MOD, NOT and unary minus, parentheses, literals, variables with their
// components and indices) into the language model's expression nodes. Null when the text is not one.
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class ExpressionParser
    {
        private abstract class Node : IExpression
        {
            public string Text;
            public IType Type => null;
            public virtual bool IsLiteral => false;
            public ILiteralValue Literal(IScope scope) => null;
            public IDataLocation DataLocation(IScope scope) => null;
            public ICodeGeneratorAttributes CGAttributes { get; set; }
            public void AddError(string stError) { }
            public override string ToString() => Text;
        }

        private class Variable : Node, IVariableExpression
        {
            public ISourcePosition Position => null;
            public string Name => Text;
        }

        private class Compo : Node, ICompoAccessExpression
        {
            public IExpression Left { get; set; }
        }

        private class Index : Node, IIndexAccessExpression
        {
        }

        private class Literal : Node, ILiteralExpression
        {
            public override bool IsLiteral => true;
            public ILiteralValue LiteralValue => null;
            public long LongValue
            {
                get
                {
                    object value = null;
                    TypeClass typeClass = TypeClass.NONE;
                    new ConverterFromIEC().GetInteger(Text, ref value, ref typeClass);
                    return System.Convert.ToInt64(value);
                }
            }
        }

        private class Op : Node, IOperatorExpression
        {
            public Operator Code { get; set; }
            public IExpression[] Operands { get; set; }
        }

        private static readonly Dictionary<string, Operator>[] s_levels =
        {
            new Dictionary<string, Operator> { { "OR", Operator.OR } },
            new Dictionary<string, Operator> { { "XOR", Operator.XOR } },
            new Dictionary<string, Operator> { { "AND", Operator.AND }, { "&", Operator.AND } },
            new Dictionary<string, Operator> { { "=", Operator.EQ }, { "<>", Operator.NE }, { "<", Operator.LT }, { ">", Operator.GT }, { "<=", Operator.LE }, { ">=", Operator.GE } },
            new Dictionary<string, Operator> { { "+", Operator.PLUS }, { "-", Operator.MINUS } },
            new Dictionary<string, Operator> { { "*", Operator.MUL }, { "/", Operator.DIV }, { "MOD", Operator.MOD } },
        };

        private List<LexToken> _tokens;
        private int _i;

        public static IExpression Parse(string stText)
        {
            ExpressionParser p = new ExpressionParser { _tokens = new Scanner(stText ?? string.Empty).Scan(false).Where(t => t.Kind != LexTokenKind.Comment).ToList() };
            try
            {
                IExpression exp = p.Binary(0);
                return p._i == p._tokens.Count ? exp : null;
            }
            catch (System.FormatException)
            {
                return null;
            }
        }

        private LexToken Peek => _i < _tokens.Count ? _tokens[_i] : null;

        private LexToken Next()
        {
            if (_i >= _tokens.Count)
                throw new System.FormatException();
            return _tokens[_i++];
        }

        private void Expect(string st)
        {
            if (!Next().Is(st))
                throw new System.FormatException();
        }

        private IExpression Binary(int nLevel)
        {
            if (nLevel == s_levels.Length)
                return Unary();
            IExpression left = Binary(nLevel + 1);
            Operator code;
            while (Peek != null && Peek.Kind != LexTokenKind.String && s_levels[nLevel].TryGetValue(Peek.Text.ToUpperInvariant(), out code))
            {
                string stOp = Next().Text;
                IExpression right = Binary(nLevel + 1);
                left = new Op { Code = code, Operands = new[] { left, right }, Text = left + " " + stOp + " " + right };
            }
            return left;
        }

        private IExpression Unary()
        {
            if (Peek != null && (Peek.Is("NOT") || Peek.Is("-")))
            {
                string stOp = Next().Text;
                IExpression operand = Unary();
                return new Op { Code = stOp == "-" ? Operator.Neg : Operator.NOT, Operands = new[] { operand }, Text = stOp + (stOp == "-" ? "" : " ") + operand };
            }
            LexToken t = Next();
            if (t.Is("("))
            {
                IExpression inner = Binary(0);
                Expect(")");
                return inner;
            }
            if (t.Kind == LexTokenKind.Number || t.Kind == LexTokenKind.String || t.Is("TRUE") || t.Is("FALSE"))
                return new Literal { Text = t.Text };
            if (t.Kind != LexTokenKind.Identifier)
                throw new System.FormatException();
            Node access = new Variable { Text = t.Text };
            while (Peek != null && (Peek.Is(".") || Peek.Is("[")))
            {
                if (Next().Is("."))
                {
                    LexToken member = Next();
                    if (member.Kind != LexTokenKind.Identifier)
                        throw new System.FormatException();
                    access = new Compo { Left = access, Text = access.Text + "." + member.Text };
                    continue;
                }
                List<string> indices = new List<string> { Binary(0).ToString() };
                while (Peek != null && Peek.Is(","))
                {
                    Next();
                    indices.Add(Binary(0).ToString());
                }
                Expect("]");
                access = new Index { Text = access.Text + "[" + string.Join(", ", indices) + "]" };
            }
            return access;
        }
    }
}
