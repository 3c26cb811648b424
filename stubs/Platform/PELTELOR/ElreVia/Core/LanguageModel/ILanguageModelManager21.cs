// Stand-in for the IDE platform: a later version of the language model manager.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelManager21 : ILanguageModelManager
    {
        /// <summary>A converter that writes values as IEC literals.</summary>
        IConverterToIEC GetConverterToIEC(bool b1, bool b2, DisplayMode displayMode);
    }
}
