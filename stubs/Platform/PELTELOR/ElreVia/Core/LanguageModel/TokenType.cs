// Stand-in for the IDE platform: the kinds of token that a scanner is asked to match.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum TokenType
    {
        Identifier
    }
}
