using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>Helpers over the precompiled declarations.</summary>
    public class PreCompileUtilities : IPreCompileUtilities6
    {
        public void VisitAllVariables(IVariableVisitor visitor, ISignature4 signature, IPreCompileContext9 context, IExpression expression)
        {
            ParsedExpression parsed = expression as ParsedExpression;
            if (parsed == null)
                return;
            IPrecompileScope5 scope = new PrecompileScope(context, signature);
            foreach (VariableExpression variable in parsed.Variables)
                visitor.visit(variable, AccessFlag.Read, scope);
        }
    }
}
