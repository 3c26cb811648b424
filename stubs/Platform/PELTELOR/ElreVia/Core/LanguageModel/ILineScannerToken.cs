// Stand-in for the IDE platform: a token of one line as the line scanner found it.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILineScannerToken
    {
        TokenType Type { get; }

        int LineOffset { get; }

        int Length { get; }
    }
}
