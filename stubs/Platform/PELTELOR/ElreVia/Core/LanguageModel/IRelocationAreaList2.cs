// Stand-in for the IDE platform: the relocations of code into one data area, as a list.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IRelocationAreaList2 : IRelocationAreaList
    {
        System.Collections.Generic.IList<IRelocation> RelocationsEx { get; }
    }
}
