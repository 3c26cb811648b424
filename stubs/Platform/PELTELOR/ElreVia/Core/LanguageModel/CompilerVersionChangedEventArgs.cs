// Stand-in for the IDE platform: tells that the compiler version of the primary project changed.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class CompilerVersionChangedEventArgs : System.EventArgs
    {
        public CompilerVersionChangedEventArgs(System.Version previousVersion, System.Version newVersion)
        {
            PreviousCompilerVersion = previousVersion;
            NewCompilerVersion = newVersion;
        }

        public System.Version PreviousCompilerVersion { get; }

        public System.Version NewCompilerVersion { get; }
    }
}
