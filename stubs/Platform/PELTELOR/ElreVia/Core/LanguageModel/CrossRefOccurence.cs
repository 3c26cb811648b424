// Stand-in for the IDE platform: where a cross reference stands relative to the declaration.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum CrossRefOccurence
    {
        Local,
        Global,
    }
}
