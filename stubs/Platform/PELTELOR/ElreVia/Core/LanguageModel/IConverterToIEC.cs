// Stand-in for the IDE platform: writes values as IEC literals.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IConverterToIEC
    {
        string GetReal(double dValue, TypeClass typeClass);
    }
}
