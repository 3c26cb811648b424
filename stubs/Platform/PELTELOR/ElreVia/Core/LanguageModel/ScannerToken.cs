// Stand-in for the IDE platform: a token that the scanner hands out one by one.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class ScannerToken : IToken
    {
        public ScannerToken(TokenType type, string stText, int nSourceOffset = 0)
        {
            Type = type;
            Text = stText;
            SourceOffset = nSourceOffset;
        }

        public int SourceOffset { get; }

        public int Length => Text.Length;

        public TokenType Type { get; }

        public string Text { get; }
    }
}
