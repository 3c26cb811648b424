// Stand-in for the IDE platform: a variable expression: the names of a path ("GVL.x", "fb.out").
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class VariableExpression : IVariableExpression2
    {
        public VariableExpression(List<LexToken> names, int nOffset)
        {
            Names = names;
            Position = new SourcePosition(-1, Guid.Empty, (ushort)nOffset, (short)ToString().Length);
        }

        public List<LexToken> Names { get; }

        public ISourcePosition Position { get; }

        public IType Type => null;

        public override string ToString() => string.Join(".", Names.Select(n => n.Text));

        private static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        /// <summary>Follows the path: a global list or POU by name, a local or global variable, then members of the variables' types.</summary>
        private bool Resolve(IPrecompileScope5 scope, out ISignature sig, out IVariable var)
        {
            sig = null;
            var = null;
            ISignature[] all = scope.Context.AllSignatures;
            string stFirst = Names[0].Text;
            int i = 1;
            if (scope.Signature?[stFirst] != null)
            {
                sig = scope.Signature;
                var = sig[stFirst];
            }
            else if ((sig = all.FirstOrDefault(s => s.POUType == Operator.VAR_GLOBAL && !s.HasAttribute("qualified_only") && s[stFirst] != null)) != null)
                var = sig[stFirst];
            else if ((sig = all.FirstOrDefault(s => s.POUType != Operator.TYPE && Same(s.OrgName, stFirst))) != null && Names.Count > 1)
            {
                var = sig[Names[1].Text];
                i = 2;
            }
            else
                return sig != null;
            for (; i < Names.Count && var != null; i++)
            {
                string stType = var.Type?.ToString();
                sig = all.FirstOrDefault(s => s.POUType != Operator.VAR_GLOBAL && Same(s.OrgName, stType));
                var = sig?[Names[i].Text];
            }
            return var != null;
        }

        public IVariable GetVariable(IPrecompileScope5 scope)
        {
            ISignature sig;
            IVariable var;
            Resolve(scope, out sig, out var);
            return var;
        }

        public ISignature GetSignature(IPrecompileScope5 scope)
        {
            ISignature sig;
            IVariable var;
            Resolve(scope, out sig, out var);
            return sig;
        }

        public string Name => ToString();

        // The code generators' view of an expression: no attributes, no literal value, no place in memory.
        ICodeGeneratorAttributes IExprement.CGAttributes { get; set; }
        void IExprement.AddError(string stError) { }
        bool IExpression.IsLiteral => false;
        ILiteralValue IExpression.Literal(IScope scope) => null;
        IDataLocation IExpression.DataLocation(IScope scope) => null;
        IVariable IVariableExpression2.GetVariable(IScope scope) => null;
    }
}
