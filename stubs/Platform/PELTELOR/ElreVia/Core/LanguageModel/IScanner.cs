// Stand-in for the IDE platform: the scanner of IEC text.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IScanner
    {
        string GetOperatorText(Operator op);

        /// <summary>Matches a token of the type at the start (with bWhole: the whole text); its length, 0 when none.</summary>
        int Match(TokenType type, bool bWhole, out IToken token);
    }
}
