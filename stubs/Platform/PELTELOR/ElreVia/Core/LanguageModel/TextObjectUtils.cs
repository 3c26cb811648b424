// Stand-in for the IDE platform: parses an expression text (as in a watch or trace entry) into its
// tokens and the variable expressions in it (each path of names joined by ".").
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public static class TextObjectUtils
    {
        private static readonly HashSet<string> s_operators = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase)
        {
            "AND", "OR", "XOR", "NOT", "MOD", "TRUE", "FALSE", "AND_THEN", "OR_ELSE",
        };

        /// <summary>The expression; null when the text holds none.</summary>
        public static IExpression ParseExpression(string stText)
        {
            List<LexToken> tokens = new Scanner(stText ?? string.Empty).Scan(false);
            if (tokens.Count == 0)
                return null;
            ParsedExpression exp = new ParsedExpression(tokens);
            for (int i = 0; i < tokens.Count; i++)
            {
                if (tokens[i].Kind != LexTokenKind.Identifier || s_operators.Contains(tokens[i].Text) || (i > 0 && tokens[i - 1].Is(".")))
                    continue;
                List<LexToken> names = new List<LexToken> { tokens[i] };
                while (i + 2 < tokens.Count && tokens[i + 1].Is(".") && tokens[i + 2].Kind == LexTokenKind.Identifier)
                {
                    names.Add(tokens[i + 2]);
                    i += 2;
                }
                exp.Variables.Add(new VariableExpression(names, names[0].Column));
            }
            return exp;
        }
    }
}
