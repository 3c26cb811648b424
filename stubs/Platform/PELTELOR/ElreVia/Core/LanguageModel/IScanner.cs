// Stand-in for the IDE platform: the scanner of IEC text.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IScanner
    {
        string GetOperatorText(Operator op);

        /// <summary>The keyword of the operator (bUpper: in upper case, as declared).</summary>
        string GetOperatorText(Operator op, bool bUpper);

        /// <summary>Starts handing out the tokens of the text, one by one.</summary>
        void Initialize(string stText);

        /// <summary>The next token and its type; EOF at the end.</summary>
        TokenType GetNext(out IToken token);

        /// <summary>Matches a token of the type at the start (with bWhole: the whole text); its length, 0 when none.</summary>
        int Match(TokenType type, bool bWhole, out IToken token);

        /// <summary>The value of an integer literal token; op is the type of its prefix (NOP without
        /// one), bOverflow tells that the value does not fit that type.</summary>
        void GetInteger(IToken token, out ulong nValue, out bool bNarrowing, out Operator op, out bool bOverflow);

        bool GetBoolean(IToken token);

        void GetReal(IToken token, out double dValue, out Operator op, out bool bOverflow);

        Operator GetOperator(IToken token);
    }
}
