using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The tokens of a value's text and how far a parse has read them.</summary>
    public interface IParserArgs
    {
        IList<LexToken> Tokens { get; }

        int Index { get; set; }
    }
}
