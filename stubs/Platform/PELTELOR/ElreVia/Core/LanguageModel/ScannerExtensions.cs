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

        /// <summary>GetInteger in the form where the results are passed by ref.</summary>
        public static void GetInteger(this IScanner scanner, IToken token, ref ulong nValue, ref bool bNarrowing, ref Operator op, ref bool bOverflow)
        {
            scanner.GetInteger(token, out nValue, out bNarrowing, out op, out bOverflow);
        }

        /// <summary>GetReal in the form where the results are passed by ref.</summary>
        public static void GetReal(this IScanner scanner, IToken token, ref double dValue, ref Operator op, ref bool bOverflow)
        {
            scanner.GetReal(token, out dValue, out op, out bOverflow);
        }

        public static string GetTokenText(this IScanner scanner, IToken token) => token?.Text;
    }
}
