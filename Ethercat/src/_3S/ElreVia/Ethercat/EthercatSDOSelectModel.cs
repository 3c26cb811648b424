/*
 * Tree-table model for browsing the SDO items of an EtherCAT device. It has an offline form that
 * shows default values and an online form whose value column is editable. Nodes are added through
 * AddSDORootNode and AddSDOChild, which wrap the change in BeginUpdate/EndUpdate on the view, and
 * RaiseChanged refreshes one row. While handlers are attached, a change of the option key named by
 * GlobalOptionsHelper.SUB_KEY pushes the current IEC converter into every node and redraws the
 * nodes holding values. AttachEventHandlers and DetachEventHandlers belong in pairs, so the option
 * storage stops calling a model that is no longer in use.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.Ethercat
{
    class EthercatSDOSelectModel : AbstractTreeTableModel
    {
        private TreeTableView _view;
        private bool _bOnlineView;

        internal bool OnlineView
        {
            get { return _bOnlineView; }
        }

        public EthercatSDOSelectModel(TreeTableView view, bool bOnlineView)
        {
            _view = view;
            _bOnlineView = bOnlineView;

            // Column order must match the COLUMN_ constants in SDOSelectNode, which address cells
            // by position 0 to 4.
            UnderlyingModel.AddColumn(Strings.TreetableColumnIndexSubIndex, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnName, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnFlags, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnType, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);

            // The fifth column is a read-only default text offline; online it becomes the value
            // column, the only column created editable, with its own renderer and editor.
            if (_bOnlineView == false)
                UnderlyingModel.AddColumn(Strings.TreetableColumnDefault, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            else
                UnderlyingModel.AddColumn(Strings.TreetableColumnValue, HorizontalAlignment.Left, MyLabelTreeTableViewRenderer.NormalString, MyGenericCellTreeTableViewEditor.Silent, true);

        }

        public SDOSelectNode AddSDORootNode(SDOITEM item)
        {
            SDOSelectNode node = null;
            try
            {
                // The finally block makes sure EndUpdate runs even if creating or adding the node
                // throws, so the view is not left suspended.
                _view.BeginUpdate();
                node = new SDOSelectNode(item, this, null);
                UnderlyingModel.AddRootNode(node);
            }
            finally
            {
                _view.EndUpdate();
            }
            return node;
        }
        public SDOSelectNode AddSDOChild(SDOITEM item, SDOSelectNode parent)
        {
            SDOSelectNode node = null;
            try
            {
                _view.BeginUpdate();
                // The node constructor appends itself to the parent's child list, so GetIndex here
                // returns its new, last position; parent must not be null.
                node = new SDOSelectNode(item, this, parent);
                RaiseInserted(new TreeTableModelEventArgs(parent, parent.GetIndex(node), node));
            }
            finally
            {
                _view.EndUpdate();
            }
            return node;

        }

        public TreeTableView View
        {
            get { return _view; }
        }

        public void RaiseChanged(SDOSelectNode node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            int index;
            // Root nodes have no parent, so their position is taken from the model's sentinel
            // instead.
            if (node.Parent != null)
                index = node.Parent.GetIndex(node);
            else
                index = UnderlyingModel.Sentinel.GetIndex(node);

            base.RaiseChanged(new TreeTableModelEventArgs(node.Parent, index, node));

        }

        /// <summary>
        /// Raises on option change - KeyChange
        /// Get the current active Converter if the key changed.
        /// </summary>
        private void OnOptionChanged(object sender, OptionEventArgs e)
        {
            // Changes under any other option key are ignored.
            if (e.OptionKey != null && e.OptionKey.Name == GlobalOptionsHelper.SUB_KEY)
            {
                IConverterToIEC iecConv = GlobalOptionsHelper.GetCurrentConverterToIEC();
                System.Diagnostics.Debug.Assert(iecConv != null);
                // The walk starts from each root node and reaches the rest through
                // ChangeConverterRecursive.
                for (int i = 0; i < Sentinel.ChildCount; i++)
                {
                    ChangeConverterRecursive(Sentinel.GetChild(i) as SDOSelectNode, iecConv);
                }
                // Widths are refitted because values formatted by the new converter may be wider
                // or narrower.
                this.AdjustColumnWidths();
            }
        }

        internal void AdjustColumnWidths()
        {
            for (int i = 0; i < _view.Columns.Count; i++)
            {
                _view.AdjustColumnWidth(i, true);
            }
        }

        public void AttachEventHandlers()
        {
            // Detach creates a new delegate for the same method and instance; C# delegate equality
            // lets -= remove the one added here.
            APEnvironment.OptionStorage.OptionChanged += new OptionEventHandler(OnOptionChanged);
        }
        public void DetachEventHandlers()
        {
            APEnvironment.OptionStorage.OptionChanged -= new OptionEventHandler(OnOptionChanged);
        }
        private void ChangeConverterRecursive(SDOSelectNode node, IConverterToIEC converter)
        {
            // Children are updated before their parent, depth first.
            foreach (SDOSelectNode c in node.ChildNodes)
            {
                ChangeConverterRecursive(c, converter);
            }
            if (node != null)
            {
                node.ConverterToIec = converter;
                // Only nodes holding a value are redrawn, because the node's converter is used
                // only to format the online value column.
                if (node.CurrentValue != null)
                    this.RaiseChanged(node);
            }
        }
        public void ClearAll()
        {
            UnderlyingModel.ClearRootNodes();
        }


    }
}
