// Stand-in for the IDE platform's controls: a view of a tree-table model, as a list with one column
// per model column and one row per root node.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class TreeTableView : ListView
    {
        private ITreeTableModel _model;

        public TreeTableView()
        {
            View = System.Windows.Forms.View.Details;
            FullRowSelect = true;
            SelectedIndexChanged += (sender, e) => SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SelectionChanged;

        public bool DoNotShrinkColumnsAutomatically { get; set; }
        public bool ForceFocusOnClick { get; set; }
        public bool ImmediateEdit { get; set; }
        public int Indent { get; set; }
        public bool KeepColumnWidthsAdjusted { get; set; }
        public bool OpenEditOnDblClk { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowLines { get; set; }
        public bool ShowPlusMinus { get; set; }
        public bool ShowRootLines { get; set; }

        public ITreeTableModel Model
        {
            get { return _model; }
            set
            {
                _model = value;
                BeginUpdate();
                Items.Clear();
                Columns.Clear();
                if (_model != null)
                {
                    for (int i = 0; i < _model.ColumnCount; i++)
                        Columns.Add(_model.GetColumnName(i), -2);
                    for (int i = 0; i < _model.RootCount; i++)
                    {
                        var node = new TreeTableViewNode(this, _model.GetRoot(i));
                        node.Text = CellText(node.ModelNode, 0);
                        for (int c = 1; c < _model.ColumnCount; c++)
                            node.SubItems.Add(CellText(node.ModelNode, c));
                        Items.Add(node);
                    }
                }
                EndUpdate();
            }
        }

        public ReadOnlyCollection<TreeTableViewNode> Nodes => new ReadOnlyCollection<TreeTableViewNode>(Items.Cast<TreeTableViewNode>().ToList());

        public SelectedTreeTableViewNodeCollection SelectedNodes => new SelectedTreeTableViewNodeCollection(base.SelectedItems.Cast<TreeTableViewNode>().ToList());

        public ITreeTableNode GetModelNode(TreeTableViewNode node) => node?.ModelNode;

        private static string CellText(ITreeTableNode node, int nColumnIndex) => node.GetValue(nColumnIndex)?.ToString() ?? string.Empty;
    }
}
