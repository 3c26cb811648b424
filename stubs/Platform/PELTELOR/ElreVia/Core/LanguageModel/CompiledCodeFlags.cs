// Stand-in for the IDE platform: flags of compiled code.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [System.Flags]
    public enum CompiledCodeFlags
    {
        None = 0,
    }
}
