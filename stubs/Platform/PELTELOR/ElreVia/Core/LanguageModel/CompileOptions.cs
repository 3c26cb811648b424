// Stand-in for the IDE platform: the compile options of the session, one set for all service providers.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class CompileOptions : ICompileOptions
    {
        public static readonly CompileOptions Current = new CompileOptions();

        public bool UnicodeIdentifiers { get; set; }
    }
}
