// Stand-in for the IDE platform: the scanner of IEC text.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IScanner
    {
        string GetOperatorText(Operator op);

        /// <summary>Starts handing out the tokens of the text, one by one.</summary>
        void Initialize(string stText);

        /// <summary>The next token and its type; EOF at the end.</summary>
        TokenType GetNext(out IToken token);

        /// <summary>Matches a token of the type at the start (with bWhole: the whole text); its length, 0 when none.</summary>
        int Match(TokenType type, bool bWhole, out IToken token);

        Operator GetOperator(IToken token);
    }
}
