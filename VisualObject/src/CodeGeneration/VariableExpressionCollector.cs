using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// The variables (paths such as A.b[1].c) that a set of expressions reads, each once; literals,
    /// strings, keywords and the names of called functions are not taken.
    /// </summary>
    public class VariableExpressionCollector
    {
        private static readonly Regex s_strings = new Regex(@"'[^']*'|""[^""]*""|\w+#[\w.:+-]+");
        private static readonly Regex s_path = new Regex(@"(?<![\w.#])[A-Za-z_]\w*(\s*(\.\s*[A-Za-z_]\w*|\[[^\]]*\]))*(?!\s*\()");
        private static readonly HashSet<string> s_keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "TRUE", "FALSE", "AND", "OR", "XOR", "NOT", "MOD", "THIS", "SUPER" };

        private readonly string[] _expressions;
        private readonly List<string> _collected = new List<string>();

        private readonly bool _bTakeUnqualified = true;

        public VariableExpressionCollector(string[] expressions)
        {
            _expressions = expressions;
        }

        /// <summary>The variables of a piece of code; with bTakeUnqualified false only qualified paths (A.b), not the code's own local names.</summary>
        public VariableExpressionCollector(string stCode, bool bTakeUnqualified) : this(new[] { stCode })
        {
            _bTakeUnqualified = bTakeUnqualified;
        }

        public void Collect()
        {
            HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string stExpression in _expressions)
                foreach (Match path in s_path.Matches(s_strings.Replace(stExpression, " ")))
                    if (!s_keywords.Contains(path.Value) && (_bTakeUnqualified || path.Value.Contains(".")) && seen.Add(path.Value))
                        _collected.Add(path.Value);
        }

        public string[] CollectedExpressions => _collected.ToArray();
    }
}
