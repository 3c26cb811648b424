// Stand-in for the IDE platform: which subelements of a type the precompile context looks for.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [System.Flags]
    public enum FindSubelementsFlags
    {
        /// <summary>The values of an enumeration.</summary>
        Enumerator = 1,
        PublicAccess = 2,
    }
}
