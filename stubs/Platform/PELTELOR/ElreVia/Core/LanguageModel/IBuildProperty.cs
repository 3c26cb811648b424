// Stand-in for the IDE platform: the build properties of an object.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IBuildProperty
    {
        bool ExcludeFromBuild { get; }
    }
}
