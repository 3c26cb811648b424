// Stand-in for the IDE platform: a later version of the precompile context.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IPreCompileContext2 : IPreCompileContext
    {
        ICompiledPOU GetCompiledPOU(System.Guid objectGuid);

    }
}
