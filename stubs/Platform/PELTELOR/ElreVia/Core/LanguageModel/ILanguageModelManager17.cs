// Stand-in for the IDE platform: a language model manager that knows objects excluded from the build.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelManager17 : ILanguageModelManager
    {
        bool IsExcludedFromBuild(int nProjectHandle, System.Guid objectGuid);
    }
}
