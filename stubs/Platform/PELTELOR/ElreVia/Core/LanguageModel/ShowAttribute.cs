// Stand-in for the IDE platform: where a compiler message of a language model is shown.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum ShowAttribute
    {
        Errorlist
    }
}
