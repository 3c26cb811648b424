// Stand-in for the IDE platform: the precompile scope, version 6.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IPrecompileScope6 : IPrecompileScope5
    {
        /// <summary>What a name ("x", or "List.x" of a global variable list) names in the scope; empty when nothing.</summary>
        IIdentifierInfo[] GetIdentifierInfo(string stExpression);
    }
}
