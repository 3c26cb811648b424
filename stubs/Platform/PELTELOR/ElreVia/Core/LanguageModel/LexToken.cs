// Stand-in for the IDE platform: a token that the scanner found in an object's text.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class LexToken
    {
        public LexTokenKind Kind;
        public string Text;
        /// <summary>The line in the document and the column in that line.</summary>
        public int Line;
        public int Column;
        /// <summary>The id of the line (see ITextDocument.GetLineId).</summary>
        public long LineId;

        public bool Is(string stText) => Kind != LexTokenKind.String && Kind != LexTokenKind.Comment && string.Equals(Text, stText, System.StringComparison.OrdinalIgnoreCase);

        public override string ToString() => Text;
    }
}
