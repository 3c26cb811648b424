// Stand-in for the IDE platform: a library reference of an application or its pool, resolved or not.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMLibraryInfo5 : ILMLibraryInfo4
    {
        bool PoolLibrary { get; set; }

        bool UnresolvedReference { get; set; }
    }
}
