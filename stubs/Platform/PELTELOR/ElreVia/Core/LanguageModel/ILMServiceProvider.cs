// Stand-in for the IDE platform: the compiler's services, a system instance.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMServiceProvider
    {
        ILMCommandService CommandService { get; }

        ILMProviderService LanguageModelProviderService { get; }

        ILMConfigurationService ConfigurationService { get; }

        ILMPreCompileService PreCompileService { get; }

        ILMCreatorService CreatorService { get; }
    }
}
