// Stand-in for the IDE platform: a language-model object whose model the compiler may build later (while libraries still load).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IDeferrableLanguageModelProvider
    {
        bool DeferLanguageModelProvision();
    }
}
