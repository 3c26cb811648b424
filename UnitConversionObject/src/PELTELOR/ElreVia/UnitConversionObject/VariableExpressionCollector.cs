/*
 * Finds the variable names that conversion expressions read. Collect runs one regular expression
 * over each non-null expression and appends every match that is not an operator or boolean literal
 * to CollectedExpressions, so calling Collect twice lists each name twice.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>
    /// Collects the variables (plain or qualified names such as GVL.x) that conversion expressions
    /// read, so that the init program can register them at the data server.
    /// </summary>
    internal class VariableExpressionCollector
    {
        /// <summary>
        /// Example: in "GVL.x + f(y) * 16#FF" it yields "GVL.x" and "y". It skips "f" because "("
        /// follows it, and "FF" because "#" precedes it.
        /// </summary>
        private static readonly Regex s_variable = new Regex(@"(?<![\w#.])[A-Za-z_]\w*(\s*\.\s*[A-Za-z_]\w*)*(?!\s*[(#\w])");

        private static readonly HashSet<string> s_keywords = new HashSet<string>(new[] { "AND", "OR", "XOR", "NOT", "MOD", "TRUE", "FALSE" }, System.StringComparer.OrdinalIgnoreCase);

        private readonly List<string> _expressions;

        public VariableExpressionCollector(List<string> expressions)
        {
            _expressions = expressions ?? new List<string>();
        }

        public List<string> CollectedExpressions { get; } = new List<string>();

        public void Collect()
        {
            foreach (string stExpression in _expressions)
            {
                if (stExpression == null)
                    continue;
                foreach (Match m in s_variable.Matches(stExpression))
                {
                    if (!s_keywords.Contains(m.Value))
                        CollectedExpressions.Add(m.Value);
                }
            }
        }

        public IEnumerable<string> DeleteDuplicates()
        {
            // Works on the input expressions, not the collected names, and keeps the first of each
            // case-sensitive duplicate.
            return _expressions.Distinct().ToList();
        }
    }
}
