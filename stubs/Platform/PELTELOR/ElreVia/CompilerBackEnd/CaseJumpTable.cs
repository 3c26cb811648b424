// Stand-in for the IDE platform: a run of consecutive literal labels of a CASE statement, which a
// code generator may serve with a jump table.
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    public class CaseJumpTable : IJumpTable
    {
        private readonly List<IExpression> _labels;

        private CaseJumpTable(List<IExpression> labels, long lStart, long lEnd)
        {
            _labels = labels;
            Start = lStart;
            End = lEnd;
        }

        public long Start { get; }

        public long End { get; }

        public int Count => _labels.Count;

        public IExpression this[int i] => _labels[i];

        /// <summary>The runs of consecutive literal labels with at least nMinCount values.</summary>
        public static IJumpTable[] Make(ICaseStatement casest, int nMinCount)
        {
            List<KeyValuePair<long, IExpression>> literals = casest.Cases.SelectMany(c => c.Label.cases)
                .Where(e => e.IsLiteral).Select(e => new KeyValuePair<long, IExpression>(e.Literal(null).SignedLong, e))
                .OrderBy(kv => kv.Key).ToList();
            List<IJumpTable> tables = new List<IJumpTable>();
            int iStart = 0;
            for (int i = 1; i <= literals.Count; i++)
            {
                if (i < literals.Count && literals[i].Key == literals[i - 1].Key + 1)
                    continue;
                if (i - iStart >= nMinCount)
                    tables.Add(new CaseJumpTable(literals.Skip(iStart).Take(i - iStart).Select(kv => kv.Value).ToList(), literals[iStart].Key, literals[i - 1].Key));
                iStart = i;
            }
            return tables.ToArray();
        }
    }
}
