// Stand-in for the IDE platform: the language model manager (system instance), as far as the
// device editors call it: it hands out the IEC literal converter.
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [TypeGuid("{C1D0A6E2-54B7-4F38-9E21-7A8B9C0D1E35}")]
    [SystemInterface("PELTELOR.ElreVia.Core.LanguageModel.ILanguageModelManager")]
    public class LanguageModelManager : ILanguageModelManager
    {
        private readonly IecLiteralConverter _converter = new IecLiteralConverter();

        public IConverterFromIEC GetConverterFromIEC() => _converter;
    }
}
