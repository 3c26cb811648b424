// Stand-in for the IDE platform: reads IEC 61131-3 integer literals.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IConverterFromIEC2 : IConverterFromIEC
    {
        /// <summary>The value of an integer literal (decimal, 2#, 8#, 16#, typed) and its type class; throws FormatException when it is none.</summary>
        void GetInteger(string stLiteral, out object value, out TypeClass typeClass);
    }
}
