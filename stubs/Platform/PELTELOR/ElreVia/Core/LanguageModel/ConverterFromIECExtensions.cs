// Stand-in for the IDE platform: GetInteger in the form where the results are passed out (true once read;
// other text throws as the ref form does).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public static class ConverterFromIECExtensions
    {
        public static bool GetInteger(this IConverterFromIEC converter, string stLiteral, out object value, out TypeClass typeClass)
        {
            value = null;
            typeClass = TypeClass.NONE;
            converter.GetInteger(stLiteral, ref value, ref typeClass);
            return true;
        }
    }
}
