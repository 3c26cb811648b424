// Stand-in for the IDE platform: the kinds of the tokens that the scanner hands out one by one.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum TokenType
    {
        EOF, Eof = EOF,
        Identifier,
        /// <summary>The name of a standard function of IEC 61131-3 (ABS, MAX, SEL, ...).</summary>
        FUNC_FUNCS_AND_ACTIONS,
        Number,
        String,
        Colon,
        Operator,
        Address,
        IntegerLiteral,
        RealLiteral,
        BooleanLiteral,
        StringLiteral,
    }
}
