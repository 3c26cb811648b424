// Stand-in for the IDE platform: a later version of the variable expression, which resolves itself.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IVariableExpression2 : IVariableExpression
    {
        /// <summary>The variable that it names in the scope; null when it names none.</summary>
        IVariable GetVariable(IPrecompileScope5 scope);
        IVariable GetVariable(IScope scope);

        /// <summary>The signature that declares that variable; null when there is none.</summary>
        ISignature GetSignature(IPrecompileScope5 scope);
    }
}
