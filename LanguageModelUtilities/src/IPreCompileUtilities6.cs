using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>Helpers over the precompiled declarations.</summary>
    public interface IPreCompileUtilities6
    {
        /// <summary>Shows the visitor each variable expression of the expression, as read, seen from the signature (null: the application).</summary>
        void VisitAllVariables(IVariableVisitor visitor, ISignature4 signature, IPreCompileContext9 context, IExpression expression);
    }
}
