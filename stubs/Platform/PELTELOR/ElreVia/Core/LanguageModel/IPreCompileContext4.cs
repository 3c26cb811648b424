// Stand-in for the IDE platform: a later version of the precompile context.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IPreCompileContext4 : IPreCompileContext2
    {
        /// <summary>The size in bytes of each variable (sizes[i] for variables[i] of signatures[i]).</summary>
        void CalculateVariableSizes(System.Collections.Generic.List<ISignature> signatures, System.Collections.Generic.List<IVariable> variables, ref System.Collections.Generic.List<int> sizes);

        int GetSize(IType type);
    }
}
