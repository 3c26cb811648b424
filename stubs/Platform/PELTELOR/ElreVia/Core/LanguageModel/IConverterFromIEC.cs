// Stand-in for the IDE platform: reads IEC literals into .NET values.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IConverterFromIEC
    {
        /// <summary>Reads an integer literal (e.g. "42", "16#FF", "BYTE#2#1010"); throws a FormatException on other text.</summary>
        void GetInteger(string stLiteral, ref object value, ref TypeClass typeClass);

        /// <summary>Reads TRUE or FALSE (also with the BOOL# prefix); throws a FormatException on other text.</summary>
        bool GetBoolean(string stLiteral);

        /// <summary>The value of a literal (integer, TRUE/FALSE, real, quoted string) and its type class; throws a FormatException when it is none.</summary>
        void GetLiteralValue(string stLiteral, out object value, out TypeClass typeClass);

        /// <summary>Reads a real literal (e.g. "1.5", "LREAL#2.0", "3E2") and returns true; throws a FormatException on other text.</summary>
        bool GetReal(string stLiteral, out object value, out TypeClass typeClass);

        /// <summary>The text of a STRING literal in single quotes, its '$' escapes undone; throws a FormatException on other text.</summary>
        string GetSingleByteString(string stLiteral);
    }
}
