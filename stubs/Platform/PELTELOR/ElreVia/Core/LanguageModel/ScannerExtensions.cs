// Stand-in for the IDE platform: the scanner's calls in the form where the token is passed by ref;
// that form ends the text with ERROR.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public static class ScannerExtensions
    {
        public static TokenType GetNext(this IScanner scanner, ref IToken token)
        {
            TokenType type = scanner.GetNext(out token);
            return type == TokenType.EOF ? TokenType.ERROR : type;
        }

        public static string GetTokenText(this IScanner scanner, IToken token) => token?.Text;
    }
}
