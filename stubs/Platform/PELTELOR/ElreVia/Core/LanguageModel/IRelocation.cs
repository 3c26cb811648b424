// Stand-in for the IDE platform: an offset in code where the linker writes an address.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRelocation
    {
        int Offset { get; }
    }
}
