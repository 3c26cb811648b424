// Stand-in for the IDE platform: the language model manager, as far as the device editors call it.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelManager
    {
        IConverterFromIEC GetConverterFromIEC();
    }
}
