// Stand-in for the IDE platform: the language model manager: scanner and parser of IEC type
// declarations, and the converters of IEC literals.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [TypeGuid("{C1D0A6E2-54B7-4F38-9E21-7A8B9C0D1E35}")]
    [SystemInterface("PELTELOR.ElreVia.Core.LanguageModel.ILanguageModelManager")]
    public class LanguageModelManager : ILanguageModelManager
    {
        public IScanner CreateScanner(string stText, bool b1, bool b2, bool b3, bool b4) => new Scanner(stText);

        public IParser CreateParser(IScanner scanner) => new Parser((Scanner)scanner);

        public IConverterFromIEC GetConverterFromIEC() => new ConverterFromIEC();

        public IConverterToIEC GetConverterToIEC(bool bWithTypePrefix, bool bShortForm, DisplayMode displayMode) => new ConverterToIEC();
    }
}
