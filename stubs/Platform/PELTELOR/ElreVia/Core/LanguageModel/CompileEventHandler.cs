// Stand-in for the IDE platform: handles the end of a compile.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public delegate void CompileEventHandler(object sender, CompileEventArgs e);
}
