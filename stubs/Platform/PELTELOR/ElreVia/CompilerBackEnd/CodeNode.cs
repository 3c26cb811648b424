// Stand-in for the IDE platform: a statement or expression of the compiler's language model, as the
// code generator driver builds it from the source: sequences, assignments, jumps and labels (which
// IF becomes), loops, CASE, literals, variables of the data area, operators, conversions and calls.
// A variable is its own access mode (read, or written where it is assigned); a literal its own value.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class CodeNode : ISequenceStatement, IAssignmentExpression, IExpressionStatement, IJumpStatement, ILabelStatement,
        IWhileStatement, IRepeatStatement, IForStatement, IExitStatement, ICaseStatement, ICase, ICaseLabelStatement,
        ICaseRangeExpression, ILiteralExpression, IVariableExpression, IOperatorExpression, IConversionExpression,
        ICallExpression, IAccessMode, ILiteralValue
    {
        public CodeNode(CodeNodeKind kind)
        {
            Kind = kind;
        }

        public CodeNodeKind Kind { get; }

        /// <summary>The label of a jump or label statement, the name of a variable or of the called POU, the text of a literal.</summary>
        public string Text { get; set; }

        /// <summary>The statements of a sequence, the operands of an operator, the labels of a case, the cases of CASE.</summary>
        public List<CodeNode> Children { get; } = new List<CodeNode>();

        public CodeNode Left { get; set; }

        public CodeNode Right { get; set; }

        public IExpression Condition { get; set; }

        public IStatement Controlled { get; set; }

        public Operator Code { get; set; }

        public IType Type { get; set; }

        /// <summary>The variable of a variable expression, in the data area.</summary>
        public SourceVariable Variable { get; set; }

        /// <summary>How a variable is accessed: read, or written as the left side of an assignment.</summary>
        public AccessModeFlags Access { get; set; } = AccessModeFlags.Get;

        /// <summary>The called POU of a call.</summary>
        public CompiledPOU Callee { get; set; }

        public ICodeGeneratorAttributes CGAttributes { get; set; }

        public List<string> Errors { get; } = new List<string>();

        public void AddError(string stError)
        {
            Errors.Add(stError);
        }

        public override string ToString()
        {
            switch (Kind)
            {
                case CodeNodeKind.Assignment: return Left + " := " + Right;
                case CodeNodeKind.Operator:
                    if (Children.Count == 1 && (Text == "NOT" || Text == "-"))
                        return Text + (Text == "NOT" ? " " : "") + Children[0];
                    if (Children.Count == 2 && !char.IsLetter(Text[0]) || Text == "MOD" || Text == "AND" || Text == "OR" || Text == "XOR")
                        return "(" + Children[0] + " " + Text + " " + Children[1] + ")";
                    return Text + "(" + string.Join(", ", Children) + ")";
                case CodeNodeKind.Conversion: return From.IecName() + "_TO_" + To.IecName() + "(" + Left + ")";
                case CodeNodeKind.CaseRange: return Left + ".." + Right;
                case CodeNodeKind.Call: return Text + "()";
                case CodeNodeKind.Literal when Type.Class == TypeClass.STRING: return "'" + Text + "'";
                case CodeNodeKind.Jump: return (Condition != null ? "IF " + Condition + " " : "") + "JMP " + Text;
                default: return Text ?? Kind.ToString();
            }
        }

        #region Statements

        public void AddStatement(IStatement statement) => Children.Add((CodeNode)statement);
        public IStatement[] Statements => Children.Cast<IStatement>().ToArray();
        public IExpression LValue => Left;
        public IExpression RValue => Right;
        public IExpression Expr => Left;
        string IJumpStatement.Label => Text;
        public IExpression CounterStart => Left;
        public IExpression UpperBound { get; set; }
        public IExpression By { get; set; }
        public IExpression Counter => Right;
        public IExpression Switch => Left;
        public ICase[] Cases => Children.Cast<ICase>().ToArray();
        public IStatement Else { get; set; }
        ICaseLabelStatement ICase.Label => Left;
        public IExpression[] cases => Children.Cast<IExpression>().ToArray();
        public IExpression Low => Left;
        public IExpression High => Right;

        #endregion

        #region Expressions

        public bool IsLiteral => Kind == CodeNodeKind.Literal;
        public ILiteralValue Literal(IScope scope) => IsLiteral ? this : null;
        public IDataLocation DataLocation(IScope scope) => Kind == CodeNodeKind.Variable ? Variable : null;
        public ILiteralValue LiteralValue => this;
        public ISourcePosition Position => null;
        public string Name => Text;
        public IExpression[] Operands => Children.Cast<IExpression>().ToArray();
        public TypeClass From => ((IExpression)Left).Type.Class;
        public TypeClass To => Type.Class;
        public IExpression Exp => Left;
        public bool Implicit => true;
        public IAssignmentExpression[] InputAssigns => Children.Cast<IAssignmentExpression>().ToArray();
        public IAssignmentExpression[] OutputAssigns => new IAssignmentExpression[0];
        public int ScratchOffset => 0;

        /// <summary>The access, or the one that the code generator put in its place.</summary>
        public bool GetAccessMode(AccessModeFlags flag)
        {
            ICodeGeneratorAttributes attr = CGAttributes;
            AccessModeFlags am = attr != null && attr.OverwriteAM != AccessModeFlags.None ? attr.OverwriteAM : Access;
            return (am & flag) == flag;
        }

        #endregion

        #region Literal value

        public KindOfLiteral KindOf
        {
            get
            {
                if (Type.Class == TypeClass.BOOL)
                    return KindOfLiteral.Boolean;
                if (Type.Class == TypeClass.STRING)
                    return KindOfLiteral.String;
                if (Type.Class == TypeClass.REAL || Type.Class == TypeClass.LREAL)
                    return KindOfLiteral.Float;
                return KindOfLiteral.SignedLong;
            }
        }

        public bool Bool => string.Equals(Text, "TRUE", System.StringComparison.OrdinalIgnoreCase);
        public long SignedLong => long.Parse(Text, CultureInfo.InvariantCulture);
        public long LongValue => SignedLong;
        public ulong UnsignedLong => ulong.Parse(Text, CultureInfo.InvariantCulture);
        public string String => Text;
        public double Float => double.Parse(Text, CultureInfo.InvariantCulture);

        #endregion
    }
}
