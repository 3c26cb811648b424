// Stand-in for the IDE platform: the compiler's configuration.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMConfigurationService
    {
        ICompileOptions CompileOptions { get; }
    }
}
