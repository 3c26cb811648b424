// Stand-in for the IDE platform: the converter of values to IEC literals, version 3.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IConverterToIEC3 : IConverterToIEC
    {
    }
}
