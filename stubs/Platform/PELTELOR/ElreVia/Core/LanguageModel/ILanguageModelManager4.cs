// Stand-in for the IDE platform: a language model manager that finds base signatures.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelManager4 : ILanguageModelManager
    {
        IVariable2[] GetAllVariables(ISignature signature);

        ISignature GetBaseSignature(ISignature2 signature);
    }
}
