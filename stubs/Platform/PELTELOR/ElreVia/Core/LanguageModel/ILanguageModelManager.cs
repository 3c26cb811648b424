// Stand-in for the IDE platform: the language model of the open projects.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelManager
    {
        IScanner CreateScanner(string stText, bool b1, bool b2, bool b3, bool b4);

        IParser CreateParser(IScanner scanner);

        /// <summary>Reads IEC literals into .NET values.</summary>
        IConverterFromIEC GetConverterFromIEC();

        /// <summary>Writes .NET values as IEC literals; numbers in the display mode.</summary>
        IConverterToIEC GetConverterToIEC(bool bWithTypePrefix, bool bShortForm, DisplayMode displayMode);
    }
}
