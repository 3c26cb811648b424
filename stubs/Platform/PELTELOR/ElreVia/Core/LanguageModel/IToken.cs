// Stand-in for the IDE platform: a token that the scanner hands out one by one.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IToken
    {
        TokenType Type { get; }

        string Text { get; }

        /// <summary>Where the token starts in the scanned text (characters from its start).</summary>
        int SourceOffset { get; }

        /// <summary>The number of characters of the token in the text.</summary>
        int Length { get; }
    }
}
