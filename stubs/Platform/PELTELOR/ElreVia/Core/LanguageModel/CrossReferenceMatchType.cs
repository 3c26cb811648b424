// Stand-in for the IDE platform: how exactly a cross reference matched the searched name.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum CrossReferenceMatchType
    {
        ExactMatch,
        PartialMatch,
        Reference,
        Path,
    }
}
