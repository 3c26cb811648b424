// Stand-in for the IDE platform: the kinds of access to an expression.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [System.Flags]
    public enum AccessModeFlags
    {
        None = 0,
        Get = 1,
        Set = 2,
        AdrOf = 4,
        Reset = 8,
        AdrOf2 = 16,
        OffsetBuiltIn = 32,
        AdrOfMask = Get | AdrOf,
    }
}
