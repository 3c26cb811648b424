// Stand-in for the IDE platform: a language model manager that tells when signatures change.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelManager6 : ILanguageModelManager
    {
        event SignatureChangedEventHandler SignatureChanged;

        event SignatureChangedEventHandler SignatureInserted;

        event SignatureChangedEventHandler SignatureDeleted;
    }
}
