// Stand-in for the IDE platform: a later version of the language model manager, which also hands
// out the compile context of an application.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelManager21 : ILanguageModelManager
    {
        ICompileContext GetCompileContext(System.Guid applicationGuid);
    }
}
