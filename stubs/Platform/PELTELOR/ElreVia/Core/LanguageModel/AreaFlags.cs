// Stand-in for the IDE platform: what a data area holds.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [System.Flags]
    public enum AreaFlags
    {
        None = 0,
        Variables = 1,
    }
}
