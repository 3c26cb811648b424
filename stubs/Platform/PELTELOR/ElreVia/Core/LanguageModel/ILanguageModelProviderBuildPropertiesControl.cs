// Stand-in for the IDE platform: an object that tells which of the build properties of its
// properties page the user may change.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelProviderBuildPropertiesControl
    {
        bool ExcludeFromBuildEnabled { get; }

        bool ExternalEnabled { get; }

        bool EnableSystemCallEnabled { get; }

        bool LinkAlwaysEnabled { get; }

        bool CompilerDefinesEnabled { get; }
    }
}
