// Stand-in for the IDE platform: flags of a compiled POU.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [System.Flags]
    public enum CompiledPOUFlags
    {
        None = 0,
        Method = 1,
    }
}
