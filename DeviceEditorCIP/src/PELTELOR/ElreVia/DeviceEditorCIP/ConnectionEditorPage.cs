using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// The page of a remote adapter's connections: the list (RPI, sizes, path), a new one and an
    /// edited one through the connection dialog, removal, and below the list the configuration
    /// parameters of the connections. Edit and delete act on the selected connection. A change is
    /// stored in the connector at once, with the connections' I/O channels.
    /// </summary>
    public class ConnectionEditorPage : EditorPageBase, IEditorPageAppearance3
    {
        private readonly TreeTableView _connectionsTree = new TreeTableView { Dock = DockStyle.Fill, FullRowSelect = true, MultiSelect = false };
        private readonly Button _btAdd = new Button { Name = "_btAdd", Text = Strings.NewConnection, AutoSize = true };
        private readonly Button _btEdit = new Button { Name = "_btEdit", Text = Strings.EditConnection, AutoSize = true };
        private readonly Button _btDelete = new Button { Name = "_btDelete", Text = Strings.DeleteConnection, AutoSize = true };
        private readonly ConfigParameterControl _configParameters = new ConfigParameterControl { Dock = DockStyle.Fill };
        private List<EthernetIPConnection> _connections = new List<EthernetIPConnection>();
        private bool _bChanged;

        public ConnectionEditorPage()
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { _btAdd, _btEdit, _btDelete });
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(_connectionsTree);
            split.Panel1.Controls.Add(buttons);
            split.Panel2.Controls.Add(_configParameters);
            Controls.Add(split);
            _btAdd.Click += (s, e) => EditConnection(null);
            _btEdit.Click += (s, e) => { if (SelectedConnection != null) EditConnection(SelectedConnection); };
            _btDelete.Click += (s, e) => DeleteConnection(SelectedConnection);
        }

        public override string PageName => Strings.ConnectionPageName;

        public string PageIdentifier => "ConnectionEditorPage";

        public System.Collections.Generic.IList<Control> OnlineModeExcludeList => new List<Control> { _connectionsTree, _btAdd, _btEdit, _btDelete, _configParameters };

        public bool HasOnlineMode => false;

        /// <summary>Online the connections are not changed.</summary>
        public bool IsOnline
        {
            set
            {
                _btAdd.Enabled = _btEdit.Enabled = _btDelete.Enabled = !value;
                _configParameters.Readonly = value;
            }
        }

        public CIPTargetEditorBase Editor { get; set; }

        /// <summary>The connections as the page shows them.</summary>
        public IList<EthernetIPConnection> Connections => _connections.AsReadOnly();

        private EthernetIPConnection SelectedConnection =>
            _connectionsTree.SelectedNodes.Count > 0 ? (_connectionsTree.GetModelNode(_connectionsTree.SelectedNodes[0]) as EthernetIPConnectionSelectNode)?.ItemData : null;

        /// <summary>Reads the connections from the connector.</summary>
        public void Reload()
        {
            IConnector connector = Editor.ConnectorEditorFrame.GetConnector(Editor.ConnectorId, false);
            _connections = ((EthernetIPDevice)Editor.device).ReadAllConnectionsFromConfig(connector).Cast<EthernetIPConnection>().ToList();
            _configParameters.Editor = Editor;
            Refill();
        }

        private void Refill()
        {
            EthernetIPConnectionSelectModel model = new EthernetIPConnectionSelectModel(_connectionsTree, true, true) { ShowConnectionNumber = true };
            _connectionsTree.Model = model;
            foreach (EthernetIPConnection connection in _connections)
                model.AddConnection(connection);
            _configParameters.Reload(_connections);
        }

        /// <summary>Opens the connection dialog on the connection (null: a new one); OK stores it.</summary>
        public void EditConnection(EthernetIPConnection connection)
        {
            using (EthernetIPConnectionForm form = new EthernetIPConnectionForm())
            {
                form.SetForm(connection, Editor, _connections);
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                EthernetIPConnection result = form.GetForm();
                if (connection == null)
                    _connections.Add(result);
                else
                    _connections[_connections.IndexOf(connection)] = result;
            }
            SetProjectChange(this, EventArgs.Empty);
        }

        public void DeleteConnection(EthernetIPConnection connection)
        {
            if (connection != null && _connections.Remove(connection))
                SetProjectChange(this, EventArgs.Empty);
        }

        /// <summary>A connection or one of its configuration parameters changed: stored at once.</summary>
        public void SetProjectChange(object sender, EventArgs e)
        {
            _bChanged = true;
            Save(true);
            Refill();
        }

        /// <summary>Writes the connections into the connector and makes their channels.</summary>
        public void Save(bool bCommit)
        {
            if (!bCommit || !_bChanged)
                return;
            _bChanged = false;
            IConnector connector = Editor.ConnectorEditorFrame.GetConnector(Editor.ConnectorId, true);
            EthernetIPDevice device = (EthernetIPDevice)Editor.device;
            ArrayList connections = new ArrayList(_connections);
            device.SaveAllConnectionsToConfig(connector, connections);
            device.CreateConnectionMapping(connector, connections);
        }
    }
}
