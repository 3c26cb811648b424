// Stand-in for the IDE platform: how numbers are written as IEC literals.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public enum DisplayMode
    {
        Decimal,
        Hexadecimal,
        FormattedBestNotation
    }
}
