// Stand-in for the IDE platform: handles a build's request for the language models that plug-ins add late.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public delegate void AddLanguageModelEventHandler(object sender, AddLanguageModelEventArgs e);
}
