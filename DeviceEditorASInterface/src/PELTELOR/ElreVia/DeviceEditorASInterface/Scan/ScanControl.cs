/*
 * Lists the slaves that a scan found and passes the user's actions to ScanDialogController.
 * DisplaySlaves rebuilds the rows from each result. Selecting rows hands the matching slave nodes
 * to the controller, and the two buttons ask it to scan or to send new addresses.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.Scan
{
    /// <summary>
    /// The slaves that a scan found: address (editable, to give the slave a new address on the
    /// bus), IO and ID codes and whether the project has the same slave; "Scan" scans again,
    /// "Change address" sends the new addresses of the selected slaves.
    /// </summary>
    internal class ScanControl : UserControl
    {
        private readonly ScanDialogController _controller;
        private readonly TreeTableView _slaves = new TreeTableView { Name = "_slaves", Dock = DockStyle.Fill };
        private readonly DefaultTreeTableModel _model = new DefaultTreeTableModel();

        internal ScanControl(ScanDialogController controller)
        {
            _controller = controller;
            // Only the address column has an editor, and that editor is built with the controller;
            // the code and status columns are read-only.
            _model.AddColumn("Address", HorizontalAlignment.Left, new AddressCellRenderer(), new AddressCellEditor(controller), false);
            foreach (string stColumn in new[] { "IO", "ID", "ID1", "ID2" })
                _model.AddColumn(stColumn, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, null, false);
            _model.AddColumn("Status", HorizontalAlignment.Left, IconLabelTreeTableViewRenderer.NormalString, null, false);
            _slaves.Model = _model;
            // View nodes are mapped back to model nodes and only ASiSlaveNode rows are kept; the
            // controller gets a fresh list on every selection change.
            _slaves.SelectionChanged += (s, e) => _controller.SelectedNodes = _slaves.SelectedNodes.Select(n => _slaves.GetModelNode(n)).OfType<ASiSlaveNode>().ToList();
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            Button scan = new Button { Name = "_btScan", Text = "Scan", AutoSize = true };
            Button change = new Button { Name = "_btChangeAddress", Text = "Change address", AutoSize = true };
            scan.Click += (s, e) => _controller.Scan();
            change.Click += (s, e) =>
            {
                // A new scan follows the re-addressing, so the list then shows the slaves under
                // their new addresses.
                _controller.ReAddress();
                _controller.Scan();
            };
            buttons.Controls.Add(scan);
            buttons.Controls.Add(change);
            // The filling grid is added before the bottom bar. WinForms docks the last-added
            // control first, so the bar takes the bottom edge and the grid fills the rest.
            Controls.Add(_slaves);
            Controls.Add(buttons);
        }

        internal TreeTableView Slaves => _slaves;

        internal void DisplaySlaves(List<SlaveConfig> slaves)
        {
            // The old rows are removed first, so each call shows exactly the given list; an empty
            // list leaves the table empty.
            _model.ClearRootNodes();
            foreach (SlaveConfig slave in slaves)
                _model.AddRootNode(new ASiSlaveNode(slave, _controller, _model, _model.Sentinel));
            for (int i = 0; i < _model.Columns.Count; i++)
                _slaves.AdjustColumnWidth(i, true);
        }
    }
}
