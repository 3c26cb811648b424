using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>Is shown each variable expression of an expression, with how it is accessed and the scope it is seen from.</summary>
    public interface IVariableVisitor
    {
        void visit(IVariableExpression varExp, AccessFlag access, IPrecompileScope5 scope);
    }
}
