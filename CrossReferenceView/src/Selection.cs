using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CrossReferenceView
{
    /// <summary>The identifier at the caret of an editor: its path as written, and what it names.</summary>
    internal class Selection : IdentifierInfo, IExpression6
    {
        public Selection(string stPath, ISignature signature, IVariable variable)
            : base(signature, variable)
        {
            Path = stPath;
        }

        public string Path { get; }

        public override string ToString() => Path;

        // The code generators' view of an expression: a selection has no attributes, literal value or place in memory.
        ICodeGeneratorAttributes IExprement.CGAttributes { get; set; }
        void IExprement.AddError(string stError) { }
        bool IExpression.IsLiteral => false;
        ILiteralValue IExpression.Literal(IScope scope) => null;
        IDataLocation IExpression.DataLocation(IScope scope) => null;
    }
}
