// Stand-in for the IDE platform: writes IEC literals; in a STRING literal '$' and the quote are
// escaped with '$'.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    internal class ConverterToIEC : IConverterToIEC
    {
        public string GetSingleByteString(string stValue)
        {
            return "'" + stValue.Replace("$", "$$").Replace("'", "$'") + "'";
        }

        public string GetBoolean(bool bValue)
        {
            return bValue ? "TRUE" : "FALSE";
        }
    }
}
