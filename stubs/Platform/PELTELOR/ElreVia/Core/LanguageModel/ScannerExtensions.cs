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

        /// <summary>The operator or keyword that an operator token stands for.</summary>
        public static Operator GetOperator(this IScanner scanner, IToken token)
        {
            Operator op;
            return System.Enum.TryParse(token?.Text, true, out op) ? op : Operator.Variable;
        }

        public static string GetTokenText(this IScanner scanner, IToken token) => token?.Text;
    }
}
