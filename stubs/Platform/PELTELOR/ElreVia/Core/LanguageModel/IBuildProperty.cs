// Stand-in for the IDE platform: the build properties of an object.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IBuildProperty : Objects.IObjectProperty
    {
        bool ExcludeFromBuild { get; }

        /// <summary>The compiler defines of the object (an application), separated by commas.</summary>
        string CompilerDefines { get; set; }
    }
}
