// Stand-in for the IDE platform: a token that the scanner hands out one by one.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class ScannerToken : IToken
    {
        public ScannerToken(TokenType type, string stText)
        {
            Type = type;
            Text = stText;
        }

        public TokenType Type { get; }

        public string Text { get; }
    }
}
