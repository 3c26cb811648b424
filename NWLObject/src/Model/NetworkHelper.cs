/*
 * Scans an expression once, character by character, and reports how deeply its round brackets
 * nest. Everything between matching quotes and between braces is skipped.
 */
namespace PELTELOR.ElreVia.NWLObject
{
    internal static class NetworkHelper
    {
        /// <summary>The deepest nesting of round brackets in an expression, outside quotes and pragmas.</summary>
        public static int GetMaxNestedLevel(string stExpr)
        {
            int nDepth = 0, nMax = 0;
            char quote = '\0';
            bool bPragma = false;
            // Example: for (x) '(' {(} the result is 1, because the quoted and the braced brackets
            // are skipped. Inside a quote, only the same quote character ends it.
            foreach (char c in stExpr)
            {
                if (quote != '\0')
                {
                    if (c == quote)
                        quote = '\0';
                }
                else if (bPragma)
                    bPragma = c != '}';
                else if (c == '{')
                    bPragma = true;
                else if (c == '\'' || c == '"')
                    quote = c;
                else if (c == '(')
                    nMax = System.Math.Max(nMax, ++nDepth);
                else if (c == ')')
                    nDepth--;
            }
            return nMax;
        }
    }
}
