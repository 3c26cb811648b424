/*
 * Table model for choosing EtherNet/IP connections, in which each connection is one root row of a
 * flat list. The constructor fixes the columns: name, an optional RPI, output size, input size,
 * both config sizes, and an optional path. EthernetIPConnectionSelectNode shifts its column
 * indices to match this layout, so the two classes must change together.
 */
using System.Linq.Expressions;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP
{
    internal class EthernetIPConnectionSelectModel : AbstractTreeTableModel
    {
        private TreeTableView _view = null;

        private bool _bShowRPI = true;
        private bool _bShowPath = true;

        /// <summary>
        /// Unlike ShowRPI and ShowPath, this flag can change after construction. Nodes read it each
        /// time they render the name column.
        /// </summary>
        public bool ShowConnectionNumber
        {
            get { return _bShowConnectionNumber; }
            set { _bShowConnectionNumber = value; }
        }
        private bool _bShowConnectionNumber = false;
        /// <summary>
        /// Fixed by the constructor, because the columns are added only once there.
        /// </summary>
        public bool ShowRPI
        {
            get { return _bShowRPI; }
        }
        public bool ShowPath
        {
            get { return _bShowPath; }
        }
        public EthernetIPConnectionSelectModel(TreeTableView view, bool bShowRPI, bool bShowPath)
        {
            _bShowRPI = bShowRPI;
            _bShowPath = bShowPath;
            _view = view;
            // Only the RPI column is given true as the last argument, which matches the node's
            // IsEditable, where only the RPI column can be edited.
            UnderlyingModel.AddColumn(Strings.TreetableColumnConnectionName, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            if (bShowRPI)
                UnderlyingModel.AddColumn(Strings.TreetableColumnRPI, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, true);
            UnderlyingModel.AddColumn(Strings.TreetableColumnOutputSize, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnInputSize, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnConfig1Size, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            UnderlyingModel.AddColumn(Strings.TreetableColumnConfig2Size, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            if (bShowPath)
                UnderlyingModel.AddColumn(Strings.TreetableColumnPath, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false); 
        }

        /// <summary>
        /// The add is wrapped in BeginUpdate and EndUpdate, and EndUpdate sits in a finally block,
        /// so the view does not stay suspended if adding fails.
        /// </summary>
        public EthernetIPConnectionSelectNode AddConnection(EthernetIPConnection item)
        {
            EthernetIPConnectionSelectNode newNode = null;
            try
            {
                _view.BeginUpdate();
                newNode = new EthernetIPConnectionSelectNode(item, this);
                UnderlyingModel.AddRootNode(newNode);
            }
            finally
            {
                _view.EndUpdate();
            }
            return newNode;
        }

        /// <summary>
        /// The index is looked up among the root rows, and the parent is passed as null, because
        /// every node is a root.
        /// </summary>
        public void RaiseChanged(ITreeTableNode changedConnection)
        {
            int nIndex = UnderlyingModel.Sentinel.GetIndex(changedConnection);
            RaiseChanged(new TreeTableModelEventArgs((ITreeTableNode)null, nIndex, changedConnection));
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
