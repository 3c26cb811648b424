// Stand-in for the IDE platform: a language model manager with queued library precompile contexts.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelManager9 : ILanguageModelManager
    {
        ISignature[] FindSignaturesByName(int nProjectHandle, System.Guid applicationGuid, System.Guid callingObjectGuid, string stName);

        void ProcessQueuedLibraryPreCompileContexts(bool bWait);
    }
}
