// Stand-in for the IDE platform: writes .NET values as IEC literals (second version).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IConverterToIEC2 : IConverterToIEC
    {
    }
}
