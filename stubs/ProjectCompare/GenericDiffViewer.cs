// Stand-in for the IDE platform: the generic compare view. It pairs the trees of a content
// provider row by row (through the comparison service), steps through the differences, takes
// them over through the provider and shows the rows in a list.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.ProjectCompare.Contents.Impl
{
    [TypeGuid("{4AB31B8F-5888-43B3-AE11-04940ADFB1AA}")]
    public class GenericDiffViewer : IDiffGenericViewer, IEmbeddedDiffViewer
    {
        private class Row
        {
            public IDiffGenericNodePair Pair;
            public int Depth;
            public DiffState State;
            public bool Accepted;
        }

        private readonly IDiffGenericComparisonService _service = new GenericComparisonService();
        private readonly Dictionary<IDiffGenericNode, IDiffGenericNodePair> _parents = new Dictionary<IDiffGenericNode, IDiffGenericNodePair>();
        private readonly List<Row> _rows = new List<Row>();
        private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill };
        private IDiffGenericContentProvider _provider;
        private int _current = -1;

        public void Initialize(IDiffGenericContentProvider provider, string stLeftLabel, string stRightLabel)
        {
            _provider = provider;
            LeftLabel = stLeftLabel;
            RightLabel = stRightLabel;
        }

        public IDiffGenericNodePair GetParentNode(IDiffGenericNode node)
        {
            return node != null && _parents.TryGetValue(node, out IDiffGenericNodePair parent) ? parent : null;
        }

        public void UpdateContents(bool bOpposeChanges)
        {
            _parents.Clear();
            _rows.Clear();
            _current = -1;
            AddRows(new DiffGenericNodePair(_provider.GetLeftTree(), _provider.GetRightTree()), 0);
            _list.Items.Clear();
            _list.Items.AddRange(Lines.ToArray());
        }

        private void AddRows(IDiffGenericNodePair parent, int nDepth)
        {
            foreach (IDiffGenericNodePair pair in _service.PairChildNodes(parent.Left, parent.Right))
            {
                foreach (IDiffGenericNode node in new[] { pair.Left, pair.Right })
                    if (node != null)
                        _parents[node] = parent;
                DiffState state = pair.Left == null ? DiffState.RightOnly : pair.Right == null ? DiffState.LeftOnly
                    : pair.Left.EqualsFlat(pair.Right) ? DiffState.Equal : DiffState.Modified;
                _rows.Add(new Row { Pair = pair, Depth = nDepth, State = state });
                AddRows(pair, nDepth + 1);
            }
        }

        /// <summary>The rows as text: "<" only left, ">" only right, "~" changed, "*" taken over; differences numbered.</summary>
        public IEnumerable<string> Lines
        {
            get
            {
                int nDiff = 0;
                foreach (Row row in _rows)
                {
                    string stMark = row.Accepted ? "*" : row.State == DiffState.Equal ? " " : row.State == DiffState.LeftOnly ? "<" : row.State == DiffState.RightOnly ? ">" : "~";
                    string stNumber = row.State == DiffState.Equal ? "    " : string.Format("{0,3} ", ++nDiff);
                    string stText = new string(' ', 2 * row.Depth) + (row.Pair.Left?.GetString() ?? "");
                    if (row.State != DiffState.Equal)
                        stText = stText.PadRight(40) + " | " + (row.Pair.Right?.GetString() ?? "");
                    yield return stNumber + stMark + " " + stText;
                }
            }
        }

        private IEnumerable<int> Diffs => Enumerable.Range(0, _rows.Count).Where(i => _rows[i].State != DiffState.Equal);

        private IDiffGenericNodePair Current => _current >= 0 ? _rows[_current].Pair : null;

        public Control EmbeddedControl => _list;

        public Control[] Panes => new Control[] { _list };

        public string LeftLabel { get; private set; }

        public string RightLabel { get; private set; }

        public void Finish(bool bCommit) => _provider.Finish(bCommit);

        public bool IsDirty() => _provider.IsDirty();

        public bool CanNextDiff => Diffs.Any(i => i > _current);

        public void NextDiff() => _current = Diffs.First(i => i > _current);

        public bool CanPreviousDiff => Diffs.Any(i => i < _current);

        public void PreviousDiff() => _current = Diffs.Last(i => i < _current);

        public bool CanAcceptBlock => Current != null && !_rows[_current].Accepted && _provider is IDiffGenericContentProviderBlockAccept block && block.CanAcceptBlock(Current);

        public void AcceptBlock()
        {
            foreach (KeyValuePair<IDiffGenericNodePair, bool> accepted in ((IDiffGenericContentProviderBlockAccept)_provider).AcceptBlock(Current))
                MarkAccepted(accepted.Key, accepted.Value);
        }

        public bool CanAcceptSingle => Current != null && !_rows[_current].Accepted && _provider.CanAcceptSingle(Current);

        public void AcceptSingle()
        {
            _provider.AcceptSingle(Current);
            MarkAccepted(Current, false);
        }

        /// <summary>Marks the row of a pair taken over; a block also marks the rows below it.</summary>
        private void MarkAccepted(IDiffGenericNodePair pair, bool bBlock)
        {
            int i = _rows.FindIndex(r => (pair.Left != null && r.Pair.Left == pair.Left) || (pair.Right != null && r.Pair.Right == pair.Right));
            if (i < 0)
                return;
            int nDepth = _rows[i].Depth;
            do
                _rows[i++].Accepted = true;
            while (bBlock && i < _rows.Count && _rows[i].Depth > nDepth);
            _list.Items.Clear();
            _list.Items.AddRange(Lines.ToArray());
        }

        public bool CanAcceptProperties => false;

        public void AcceptProperties()
        {
        }

        public bool CanOpposeChanges => false;

        public bool CanHandleIgnoreWhitespace => false;

        public bool CanHandleIgnoreComments => false;

        public bool CanHandleIgnoreProperties => false;

        public int AdditionsCount => _rows.Count(r => r.State == DiffState.LeftOnly);

        public int DeletionsCount => _rows.Count(r => r.State == DiffState.RightOnly);

        public int ChangesCount => _rows.Count(r => r.State == DiffState.Modified);
    }
}
