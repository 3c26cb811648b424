// Stand-in for the IDE platform: build properties that tell whether the object itself (not a parent) is excluded from the build.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IBuildProperty3 : IBuildProperty
    {
        bool ExcludeFromBuildLocal { get; }
    }
}
