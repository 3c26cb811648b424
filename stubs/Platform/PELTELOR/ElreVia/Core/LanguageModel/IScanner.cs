// Stand-in for the IDE platform: the scanner of IEC text.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IScanner
    {
        string GetOperatorText(Operator op);
    }
}
