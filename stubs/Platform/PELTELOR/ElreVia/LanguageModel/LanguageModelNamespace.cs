// Stand-in for the IDE platform: the language model assembly's namespace, which the online manager's
// storable types import; nothing of it is used yet.
namespace PELTELOR.ElreVia.LanguageModel
{
    internal static class LanguageModelNamespace
    {
    }
}
