// Stand-in for the IDE platform's controls: a tree-table model that holds its columns and root nodes.
using System.Collections.Generic;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class DefaultTreeTableModel : ITreeTableModel
    {
        private readonly List<string> _columns = new List<string>();
        private readonly List<ITreeTableNode> _roots = new List<ITreeTableNode>();

        public void AddColumn(string stName, HorizontalAlignment alignment, IconLabelTreeTableViewRenderer renderer, TextBoxTreeTableViewEditor editor, bool bEditable)
        {
            _columns.Add(stName);
        }

        public void AddRootNode(ITreeTableNode node)
        {
            _roots.Add(node);
        }

        public int ColumnCount => _columns.Count;

        public string GetColumnName(int nColumnIndex) => _columns[nColumnIndex];

        public int RootCount => _roots.Count;

        public ITreeTableNode GetRoot(int nIndex) => _roots[nIndex];
    }
}
