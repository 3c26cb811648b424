// Stand-in for the IDE platform: a statement or expression of a language model that the stand-in's
// builder makes; it holds its ST text (ToString), a sequence its statements, a variable list its
// flags and a POU declaration its kind, name and implemented interfaces.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class LanguageModelNode : ISequenceStatement2, IExpressionStatement, IIfStatement, IVariableDeclarationStatement,
        IVariableDeclarationListStatement, IPOUDeclarationStatement, IAssignmentExpression, IVariableReference
    {
        private readonly Func<LanguageModelNode, string> _render;

        public LanguageModelNode(Func<LanguageModelNode, string> render)
        {
            _render = render;
        }

        public LanguageModelNode(string stText) : this(n => stText)
        {
        }

        /// <summary>A node over the statements of another (a variable list over its declarations).</summary>
        public LanguageModelNode(Func<LanguageModelNode, string> render, List<IStatement> statements) : this(render)
        {
            Statements = statements;
        }

        /// <summary>The statements of a sequence.</summary>
        public List<IStatement> Statements { get; } = new List<IStatement>();

        /// <summary>The kind of a variable list.</summary>
        public VarFlag? Flags { get; set; }

        /// <summary>The kind (PROGRAM, FUNCTION_BLOCK, METHOD) and name of a POU declaration.</summary>
        public Operator PouKind { get; set; }

        public string PouName { get; set; }

        public List<IExpression> ImplementsList { get; set; }

        public IType Type => null;

        /// <summary>The type and the names of a variable declaration.</summary>
        public IType DeclaredType { get; set; }

        public IExpression[] VariableNames { get; set; }

        /// <summary>The initial value of a variable declaration (null when it has none).</summary>
        public IExpression InitializationExpression { get; set; }

        public void AddStatement(IStatement statement)
        {
            Statements.Add(statement);
        }

        public void AddSequenceStatement(ISequenceStatement statements)
        {
            Statements.AddRange(statements.Statements);
        }

        /// <summary>The statements, one a line.</summary>
        public string StatementsText => string.Join("\n", Statements.Select(s => s.ToString()));

        /// <summary>The variable list with its keyword (VAR_INPUT, ..., VAR_GLOBAL in a global list).</summary>
        public string VarListText(bool bGlobal)
        {
            VarFlag flags = Flags ?? VarFlag.None;
            string stKeyword = bGlobal ? "VAR_GLOBAL" : (flags & VarFlag.Input) != 0 ? "VAR_INPUT" : (flags & VarFlag.Output) != 0 ? "VAR_OUTPUT"
                : (flags & VarFlag.InOut) != 0 ? "VAR_IN_OUT" : "VAR";
            foreach (VarFlag flag in new[] { VarFlag.Constant, VarFlag.Retain, VarFlag.Persistent })
                if ((flags & flag) != 0)
                    stKeyword += " " + (flag == VarFlag.Constant ? "CONSTANT" : flag.ToString().ToUpperInvariant());
            return stKeyword + "\n" + string.Join("\n", Statements.Select(s => "    " + s)) + "\nEND_VAR";
        }

        public override string ToString() => _render(this);

        // The code generators' view of an expression: no attributes, no literal value, no place in memory.
        ICodeGeneratorAttributes IExprement.CGAttributes { get; set; }
        void IExprement.AddError(string stError) { }
        bool IExpression.IsLiteral => false;
        ILiteralValue IExpression.Literal(IScope scope) => null;
        IDataLocation IExpression.DataLocation(IScope scope) => null;
        IStatement[] ISequenceStatement.Statements => Statements.ToArray();
        VarFlag IVariableDeclarationListStatement.Flags => Flags ?? VarFlag.None;
        IStatement[] IVariableDeclarationListStatement.Declarations => Statements.ToArray();
        IExpression IExpressionStatement.Expr => null;
        IExpression IAssignmentExpression.LValue => null;
        IExpression IAssignmentExpression.RValue => null;
    }
}
