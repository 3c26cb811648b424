using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The tokens of a value's text (scanned as IEC text) and the read position.</summary>
    public class ParserArgs : IParserArgs
    {
        public ParserArgs(string stText)
        {
            Tokens = new Scanner(stText ?? string.Empty).Scan(false).Where(t => t.Kind != LexTokenKind.Comment).ToList();
        }

        public IList<LexToken> Tokens { get; }

        public int Index { get; set; }
    }
}
