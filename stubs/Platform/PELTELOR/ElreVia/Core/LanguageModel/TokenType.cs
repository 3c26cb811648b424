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
        /// <summary>The kinds of the line scanner (and ERROR: the end of the text, for the scanner's GetNext(ref)).</summary>
        ERROR,
        /// <summary>The end of the text in the form where the token is passed by ref (see ScannerExtensions).</summary>
        EndOfFile = ERROR,
        IDENTIFIER = Identifier,
        Ident = Identifier,
        OPERATOR = Operator,
        INTEGER = Number,
        SINGLE_BYTE_STRING = String,
        DIRECT_VARIABLE = Address,
        ANALYZED_DIRECT_VARIABLE,
        REAL,
        BOOLEAN,
        TIME,
        LTIME,
        DATE,
        DATE_AND_TIME,
        TIME_OF_DAY,
        DOUBLE_BYTE_STRING,
        SINGLE_BYTE_STRING_WITH_TYPE_PREFIX,
        COMMENT,
        DOCUMENT_COMMENT,
        PRAGMA,
        WHITESPACE,
        NEWLINE,
        UNKNOWN,
        /// <summary>The literals as GetNext tells them apart.</summary>
        IntegerLiteral = Number,
        RealLiteral = REAL,
        BooleanLiteral = BOOLEAN,
        StringLiteral = String,
        /// <summary>The names of the CAN configuration's value checks (Value: an integer literal; Comma:
        /// the list separator, an operator).</summary>
        Integer = Number, INTCONST = Number, Value = Number, Boolean = BOOLEAN, Float = REAL, Text = String, Id = Identifier, Comma = Operator,
        /// <summary>A direct (safety) type.</summary>
        Direct = 100,
    }
}
