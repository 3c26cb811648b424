// Stand-in for the IDE platform: the arguments of the language model's compile events.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class CompileEventArgs : System.EventArgs
    {
    }
}
