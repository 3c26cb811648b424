// Stand-in for the IDE platform: handler of the language model manager's AddLateLanguageModel event.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public delegate void AddLanguageModelEventHandler(object sender, AddLanguageModelEventArgs e);
}
