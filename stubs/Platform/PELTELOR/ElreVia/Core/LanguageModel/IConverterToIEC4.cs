// Stand-in for the IDE platform: the converter of values to IEC literals, version 4.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IConverterToIEC4 : IConverterToIEC3
    {
    }
}
