using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElreVia.OnlineStandIn;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DefaultGatewayClient;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>
    /// The communication settings page of a controller device: "Scan network" lists the controllers
    /// that the online layer's gateway finds, "Set active path" makes the one selected the device's
    /// active path (its communication settings' address), which the online layer then connects to.
    /// BeforeActivePathChanged may cancel the change with an exception (CancelEventArgsEx); the page
    /// shows its message and keeps the old path. "Gateway configuration..." opens the gateway's block
    /// drivers and routers (RouterForm).
    /// </summary>
    public class ClassicComPage : UserControl, IEditorPage
    {
        private readonly DeviceCommunicationEditor _comEditor;
        private readonly Label _gatewayLabel = new Label { Dock = DockStyle.Top, Height = 20 };
        private readonly Label _activePathLabel = new Label { Dock = DockStyle.Top, Height = 20 };
        private readonly Label _statusLabel = new Label { Dock = DockStyle.Bottom, Height = 40 };
        private readonly ListView _devices = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true, MultiSelect = false, HideSelection = false };

        public ClassicComPage(DeviceCommunicationEditor comEditor)
        {
            _comEditor = comEditor;
            foreach (string stColumn in new[] { "Device", "Address", "Type", "Vendor" })
                _devices.Columns.Add(stColumn, 140);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            Button scan = new Button { Text = "Scan network", AutoSize = true };
            scan.Click += (s, e) => ScanNetwork();
            Button setActivePath = new Button { Text = "Set active path", AutoSize = true };
            setActivePath.Click += (s, e) => SetActivePath();
            Button configureGateway = new Button { Text = "Gateway configuration...", AutoSize = true };
            configureGateway.Click += (s, e) =>
            {
                using (Form form = ConfigureGateway())
                    form.ShowDialog(this);
            };
            buttons.Controls.Add(scan);
            buttons.Controls.Add(setActivePath);
            buttons.Controls.Add(configureGateway);
            Controls.Add(_devices);
            Controls.Add(_statusLabel);
            Controls.Add(buttons);
            Controls.Add(_activePathLabel);
            Controls.Add(_gatewayLabel);
        }

        public event BeforeActivePathChangedEventHandler BeforeActivePathChanged;

        public event ActivePathChangedEventHandler ActivePathChanged;

        public string PageName => "Communication Settings";

        public Icon Icon => null;

        public Control Control => this;

        /// <summary>The controllers of the last scan.</summary>
        public ListView Devices => _devices;

        /// <summary>The outcome of the last scan or change, or why it failed.</summary>
        public string Status => _statusLabel.Text;

        internal void ShowActivePath()
        {
            IGatewayParams parameters = OnlineSession.Gateway.DriverParams;
            _gatewayLabel.Text = "Gateway: " + OnlineSession.Gateway.Name + " (" + parameters[OnlineSession.PARAM_ADDRESS] + ":" + parameters[OnlineSession.PARAM_PORT] + ")";
            IDeviceAddress address = _comEditor.GetDeviceObject(false).CommunicationSettings.Address;
            _activePathLabel.Text = "Active path: " + (address == null ? "(none)" : address.ToString());
        }

        /// <summary>The configuration editor of the gateway shown above, with the gateway's configuration read.</summary>
        public Form ConfigureGateway()
        {
            IGatewayConfigEditor editor = new GatewayConfig.Editors.RouterForm();
            editor.Params = OnlineSession.Gateway.DriverParams;
            return (Form)editor.Control;
        }

        /// <summary>Lists the controllers that the gateway finds.</summary>
        public void ScanNetwork()
        {
            ShowActivePath();
            _devices.Items.Clear();
            IList<NodeInfo> nodes;
            try
            {
                nodes = OnlineSession.Scan();
            }
            catch (Exception ex)
            {
                _statusLabel.Text = "The scan failed: " + ex.Message;
                return;
            }
            foreach (NodeInfo node in nodes)
                _devices.Items.Add(new ListViewItem(new[] { node.Name, node.Address.ToString(), node.DeviceName, node.VendorName }) { Tag = node });
            _statusLabel.Text = nodes.Count + " device(s) found.";
        }

        /// <summary>Makes the controller selected in the scan the device's active path.</summary>
        public void SetActivePath()
        {
            ListViewItem selected = _devices.Items.Cast<ListViewItem>().FirstOrDefault(item => item.Selected);
            if (selected == null)
            {
                _statusLabel.Text = "Select a device of the scan first.";
                return;
            }
            NodeInfo node = (NodeInfo)selected.Tag;
            CancelEventArgsEx change = new CancelEventArgsEx();
            BeforeActivePathChanged?.Invoke(this, change);
            if (change.Exception != null)
            {
                _statusLabel.Text = "The active path was not changed: " + change.Exception.Message;
                return;
            }
            IDeviceObject device = _comEditor.GetDeviceObject(true);
            device.CommunicationSettings.Address = node.Address;
            SystemInstances.ObjectMgr.SetObject(device.MetaObject, true, this);
            ShowActivePath();
            _statusLabel.Text = "Active path set to " + node.Name + " (" + node.Address + ").";
            ActivePathChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
