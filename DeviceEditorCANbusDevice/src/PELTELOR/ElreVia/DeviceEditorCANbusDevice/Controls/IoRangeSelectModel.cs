/*
 * Builds the tree-table model behind an IO range selection view. The constructor defines five
 * columns, and AddSDONode wraps each IoRanges.IoRange item in an IoRangeSelectNode and adds it as
 * a new root node. The view passed in is kept so that adding a node can be bracketed by its
 * BeginUpdate/EndUpdate calls, and so that callers can reach it through View.
 */
using PELTELOR.ElreVia.Controls.Controls;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
    class IoRangeSelectModel : AbstractTreeTableModel
    {
        private TreeTableView _view;

        /// <summary>
        /// Columns are added in this order: range name, count, data type, index and a force-new-PDO
        /// check box. The last two are right-aligned, and only the check box column uses check box
        /// rendering and editing.
        /// </summary>
        public IoRangeSelectModel(TreeTableView view)
        {
            _view = view;

            //init columns
            UnderlyingModel.AddColumn(Strings.TreetableColumnRangeName, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnCount, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnDatatype, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnIndex, HorizontalAlignment.Right, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnForceNewPdo, HorizontalAlignment.Right, CheckBoxTreeTableViewRenderer.CheckBox, CheckBoxTreeTableViewEditor.CheckBox, false);
        }

        public IoRangeSelectNode AddSDONode(IoRanges.IoRange item)
        {
            IoRangeSelectNode rootNode = null;
            try
            {
                // The finally block makes EndUpdate run even if building or adding the node
                // throws. In that case the exception propagates and nothing is returned.
                _view.BeginUpdate();
                rootNode = new IoRangeSelectNode(item, this);
                UnderlyingModel.AddRootNode(rootNode);
            }
            finally
            {
                _view.EndUpdate();
            }
            return rootNode;
        }

        public TreeTableView View
        {
            get
            {
                return _view;
            }
        }
    }
}
