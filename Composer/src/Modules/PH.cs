using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The composer's parse helpers for the values of module declarations.</summary>
    public static class PH
    {
        /// <summary>The next token (null at the end).</summary>
        public static LexToken Peek(IParserArgs args) => args.Index < args.Tokens.Count ? args.Tokens[args.Index] : null;

        /// <summary>Names of flags joined by OR or |, as their OR-ed values; false on a name that is not a flag.</summary>
        public static bool ParseFlags(IParserArgs args, IDictionary<string, ulong> flags, out ulong uiFlags)
        {
            uiFlags = 0;
            while (true)
            {
                LexToken t = Peek(args);
                ulong uiFlag;
                string stKey = t == null ? null : flags.Keys.FirstOrDefault(k => t.Kind == LexTokenKind.Identifier && string.Equals(k, t.Text, System.StringComparison.OrdinalIgnoreCase));
                if (stKey == null || !flags.TryGetValue(stKey, out uiFlag))
                    return false;
                uiFlags |= uiFlag;
                args.Index++;
                t = Peek(args);
                if (t == null || !(t.Is("OR") || t.Is("|")))
                    return true;
                args.Index++;
            }
        }

        /// <summary>Whether all the tokens are read.</summary>
        public static bool ParseEOI(IParserArgs args) => args.Index >= args.Tokens.Count;
    }
}
