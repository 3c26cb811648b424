// Stand-in for the IDE platform: the converter of values to IEC literals, version 3.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IConverterToIEC3 : IConverterToIEC
    {
        /// <summary>The text as an IEC STRING literal, its '$' and quotes escaped; in single quotes when bQuoted.</summary>
        string GetSingleByteString(string stValue, bool bQuoted);
    }
}
