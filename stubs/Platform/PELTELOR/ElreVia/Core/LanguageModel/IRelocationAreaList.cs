// Stand-in for the IDE platform: the relocations of code into one data area.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRelocationAreaList
    {
        int Area { get; }
        IRelocation[] Relocations { get; }
    }
}
