// Stand-in for the IDE platform: the precompile context, version 12.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IPreCompileContext12 : IPreCompileContext9
    {
    }
}
