// Stand-in for the IDE platform: the precompile scope, version 6.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IPrecompileScope6 : IPrecompileScope5
    {
    }
}
