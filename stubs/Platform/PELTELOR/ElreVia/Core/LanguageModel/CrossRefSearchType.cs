// Stand-in for the IDE platform: what a cross reference names.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum CrossRefSearchType
    {
        Variable,
        Method,
        Signature,
    }
}
