// Stand-in for the IDE platform: a later version of the language model manager, which knows the
// hidden signatures (the stand-in's manager is not one; its callers decide themselves).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelManager15 : ILanguageModelManager
    {
        bool IsHiddenSignature(ISignature signature, GUIHidingFlags flags);
    }
}
