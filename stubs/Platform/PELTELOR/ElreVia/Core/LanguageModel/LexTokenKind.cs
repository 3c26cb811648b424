// Stand-in for the IDE platform: the kinds of tokens of the IEC scanner.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum LexTokenKind
    {
        Identifier,
        Number,
        String,
        Operator,
        Pragma,
        Comment,
        Address,
    }
}
