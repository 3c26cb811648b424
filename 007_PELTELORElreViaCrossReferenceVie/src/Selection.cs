using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CrossReferenceView
{
    /// <summary>The identifier at the caret of an editor: its path as written, and what it names.</summary>
    internal class Selection : IExpression6, IIdentifierInfo
    {
        public Selection(string stPath, ISignature signature, IVariable variable)
        {
            Path = stPath;
            Signature = signature;
            Variable = variable;
        }

        public string Path { get; }

        public ISignature Signature { get; }

        public IVariable Variable { get; }

        public IType Type => Variable?.Type;

        public override string ToString() => Path;

        // The code generators' view of an expression: a selection has no attributes, literal value or place in memory.
        ICodeGeneratorAttributes IExprement.CGAttributes { get; set; }
        void IExprement.AddError(string stError) { }
        bool IExpression.IsLiteral => false;
        ILiteralValue IExpression.Literal(IScope scope) => null;
        IDataLocation IExpression.DataLocation(IScope scope) => null;
    }
}
