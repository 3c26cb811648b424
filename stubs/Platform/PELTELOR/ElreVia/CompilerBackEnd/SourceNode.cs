// Stand-in for the IDE platform: a node of an expression of the compiler's small language model:
// a literal, a variable, an operator on two operands, or a call; it is its own type, of the class
// that the compiler gives it.
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class SourceNode : IOperatorExpression, ICallExpression, IType
    {
        /// <summary>The literal's text, the variable's or the called POU's name.</summary>
        public string Text { get; set; }

        public bool IsLiteral { get; set; }

        public bool IsCall { get; set; }

        public Operator Code { get; set; }

        public SourceNode Left { get; set; }

        public SourceNode Right { get; set; }

        public List<SourceNode> Arguments { get; } = new List<SourceNode>();

        public IExpression[] Operands => new IExpression[] { Left, Right };

        public IType Type => this;

        public TypeClass Class { get; set; }

        public IType DeRefType => this;

        IType IType.BaseType => null;

        ICodeGeneratorAttributes IExprement.CGAttributes { get; set; }
        void IExprement.AddError(string stError) { }
        ILiteralValue IExpression.Literal(IScope scope) => null;
        IDataLocation IExpression.DataLocation(IScope scope) => null;
        IAssignmentExpression[] ICallExpression.InputAssigns => new IAssignmentExpression[0];
        IAssignmentExpression[] ICallExpression.OutputAssigns => new IAssignmentExpression[0];
        IExpression ICallExpression.Condition => null;
        int ICallExpression.ScratchOffset => 0;
        bool ICompiledType.IsInteger => false;
        int ICompiledType.Size(IScope scope) => 0;
        ICompiledType ICompiledType.BaseType => this;
        ICompiledType ICompiledType.DeRefType => this;
    }
}
