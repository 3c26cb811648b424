// Stand-in for the IDE platform: a token that the scanner hands out one by one.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IToken
    {
        TokenType Type { get; }

        string Text { get; }
    }
}
