// Stand-in for the IDE platform: reads IEC 61131-3 literals into values.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IConverterFromIEC
    {
        /// <summary>The value of a literal (number with base or type prefix, TRUE/FALSE, real, string) and its type class; throws FormatException when it is none.</summary>
        void GetLiteralValue(string stLiteral, out object value, out TypeClass typeClass);
    }
}
