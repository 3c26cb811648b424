// Stand-in for the IDE platform: the relocations of compiled code, by data area.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRelocationList
    {
        IRelocationAreaList2[] Areas { get; }
    }
}
