/*
 * Edits an ASi master connector and, while monitoring runs, shows the master's status and sends
 * commands to slaves. register binds the page to a connector editor and starts the monitor; Reload
 * copies the connector through MasterConfigModel into the controls, and each edit asks the editor
 * to save at once, with Save writing the controls back through the model. _bLoading stops a reload
 * from triggering a save and a save from triggering a reload. The monitor's start and stop events
 * create or remove watch points and show or hide the status group, and every status change
 * repaints the five flag boxes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.VariableAccess;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditor.Util;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.EditorPages
{
    /// <summary>
    /// The page of an ASi master: automatic addressing and the module number (a number outside
    /// the parameter's range is shown as an error and written all the same). An edit goes to the
    /// device at once. While the active application is logged in and runs, the master's status
    /// (MasterStatusModel) is shown, and master commands (ASiCommand) are sent to a slave address:
    /// a new address, or the parameter bits.
    /// </summary>
    public class MasterConfigPage : UserControl, IEditorPage
    {
        private readonly MasterConfigModel _model = new MasterConfigModel();
        private readonly CheckBox _chkAutoAddressing = new CheckBox { Name = "_chkAutoAddressing", Text = "Enable automatic addressing", AutoSize = true };
        /// <summary>
        /// The upper limit of 255 keeps the byte cast in Save from overflowing; the lower limit is
        /// the default 0.
        /// </summary>
        private readonly NumericUpDown _nudModuleNumber = new NumericUpDown { Name = "_nudModuleNumber", Maximum = Byte.MaxValue };
        private readonly Label _lblError = new Label { Name = "_lblError", AutoSize = true, ForeColor = Color.Red };
        private readonly MasterStatusModel _status = new MasterStatusModel();
        private readonly WatchpointMonitor _monitor = new WatchpointMonitor();
        private readonly GroupBox _grpStatus = new GroupBox { Name = "_grpStatus", Text = "Master status", Size = new Size(640, 230), Visible = false };
        /// <summary>
        /// The order must match the flags array in ShowStatus.
        /// </summary>
        private readonly CheckBox[] _statusFlags;
        private readonly TextBox _txtSlave = new TextBox { Name = "_txtSlave", Width = 50 };
        private readonly TextBox _txtNewAddress = new TextBox { Name = "_txtNewAddress", Width = 50 };
        /// <summary>
        /// Capped at 15; the value is cast to a byte when the parameter is written.
        /// </summary>
        private readonly NumericUpDown _nudParameter = new NumericUpDown { Name = "_nudParameter", Maximum = 15, Width = 50 };
        private readonly Label _lblCommand = new Label { Name = "_lblCommand", AutoSize = true };
        private IConnectorEditor _editor;
        /// <summary>
        /// True while Reload or Save moves data, so control events and parameter changes raised in
        /// that time are ignored.
        /// </summary>
        private bool _bLoading;

        public MasterConfigPage()
        {
            TableLayoutPanel layout = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill };
            layout.Controls.Add(_chkAutoAddressing);
            layout.SetColumnSpan(_chkAutoAddressing, 2);
            layout.Controls.Add(new Label { Text = "Module number", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(_nudModuleNumber);
            layout.Controls.Add(_lblError);
            layout.SetColumnSpan(_lblError, 2);
            layout.Controls.Add(_grpStatus);
            layout.SetColumnSpan(_grpStatus, 2);
            Controls.Add(layout);
            FlowLayoutPanel status = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, Dock = DockStyle.Fill };
            // Each entry is "name:text"; the part before the colon names the box (for example
            // "_chkConfigOK"), the part after is its caption. The boxes cannot be clicked
            // (AutoCheck false) and only show values.
            _statusFlags = new[] { "ConfigOK:Configuration OK", "Address0Slave:A slave with address 0", "PowerFailure:Power failure", "PeripheryFailure:Periphery failure", "AutoAddressingEnabled:Automatic addressing enabled" }
                .Select(stFlag => new CheckBox { Name = "_chk" + stFlag.Split(':')[0], Text = stFlag.Split(':')[1], AutoCheck = false, AutoSize = true }).ToArray();
            status.Controls.AddRange(_statusFlags);
            Button change = new Button { Name = "_btChangeAddress", Text = "Change address", AutoSize = true };
            Button write = new Button { Name = "_btWriteParameter", Text = "Write parameter", AutoSize = true };
            FlowLayoutPanel command = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            command.Controls.AddRange(new Control[] { new Label { Text = "Slave", AutoSize = true }, _txtSlave, new Label { Text = "New address", AutoSize = true }, _txtNewAddress, change, new Label { Text = "Parameter", AutoSize = true }, _nudParameter, write });
            status.Controls.Add(command);
            status.Controls.Add(_lblCommand);
            _grpStatus.Controls.Add(status);
            // A new address that does not parse throws FormatException, which SendCommand catches
            // and shows in the command label.
            change.Click += (s, e) => SendCommand((asi, con, byAddress) =>
            {
                byte byNew;
                if (!ASiAddressParser.TryParseAddress(_txtNewAddress.Text, out byNew))
                    throw new FormatException(Strings.ErrorInvalidAddress);
                asi.ChangeSlaveAddress(con, byAddress, byNew);
            });
            write.Click += (s, e) => SendCommand((asi, con, byAddress) => asi.WriteParameter(con, byAddress, (byte)_nudParameter.Value));
            _status.PropertyChanged += (s, e) => ShowStatus();
            // Watch points exist only between these two events, and the status group is visible
            // only then.
            _monitor.StartMonitoring += (s, e) =>
            {
                _status.createWatchPoints();
                ShowStatus();
                _grpStatus.Visible = true;
            };
            _monitor.StopMonitoring += (s, e) =>
            {
                _status.removeWatchPoints();
                _grpStatus.Visible = false;
            };
            _chkAutoAddressing.CheckedChanged += OnEdited;
            _nudModuleNumber.ValueChanged += OnEdited;
        }

        public string PageName => "ASi Master";

        public Icon Icon => null;

        public Control Control => this;

        /// <summary>
        /// Must run before Reload, Save and any command, since all of them go through _editor;
        /// edits made before it are ignored.
        /// </summary>
        internal void register(IConnectorEditor editor)
        {
            _editor = editor;
            _status.Editor = editor;
            editor.ConnectorEditorFrame.ParameterChanged += OnParameterChanged;
            _monitor.Start();
        }

        /// <summary>
        /// Stops monitoring first; the null check allows unregister to run without a prior
        /// register.
        /// </summary>
        internal void unregister()
        {
            _monitor.Stop();
            if (_editor?.ConnectorEditorFrame != null)
                _editor.ConnectorEditorFrame.ParameterChanged -= OnParameterChanged;
        }

        private void ShowStatus()
        {
            // Same order as _statusFlags, so index i pairs each value with its box.
            bool[] flags = { _status.ConfigOK, _status.Address0Slave, _status.PowerFailure, _status.PeripheryFailure, _status.AutoAddressingEnabled };
            for (int i = 0; i < flags.Length; i++)
                _statusFlags[i].Checked = flags[i];
        }

        /// <summary>Sends a master command to the slave address typed in; an address that does not parse, or a failed write, is shown instead.</summary>
        private void SendCommand(Action<ASiCommand, IConnector5, byte> send)
        {
            byte byAddress;
            try
            {
                // The slave address is parsed before anything is sent; a failure ends up in the
                // catch below.
                if (!ASiAddressParser.TryParseAddress(_txtSlave.Text, out byAddress))
                    throw new FormatException(Strings.ErrorInvalidAddress);
                IDeviceObject device = _editor.ConnectorEditorFrame.GetAssociatedDeviceObject(false);
                IOnlineDevice2 onlineDevice = SystemInstances.OnlineMgr.GetOnlineDevice(device.MetaObject.ObjectGuid) as IOnlineDevice2;
                // The connector is fetched without write access and cast to IConnector5 for the
                // command; a failed cast or a failed send is shown like any other error.
                send(new ASiCommand(onlineDevice), (IConnector5)_editor.ConnectorEditorFrame.GetConnector(_editor.ConnectorId, false), byAddress);
                _lblCommand.Text = "Sent.";
            }
            catch (Exception e)
            {
                _lblCommand.Text = e.Message;
            }
        }

        private void OnParameterChanged(object sender, ParameterChangedEventArgs e)
        {
            // Reloads only for this page's own connector, not while it loads or saves, and only
            // when the model says the change affects it.
            if (!_bLoading && e.ConnectorId == _editor.ConnectorId && _model.CheckReload(sender, e))
                Reload();
        }

        private void OnEdited(object sender, EventArgs e)
        {
            // Every edit is saved at once with commit true; before register, _editor is null and
            // nothing is saved.
            if (!_bLoading && _editor != null)
                _editor.Save(true);
        }

        public void Reload()
        {
            _bLoading = true;
            try
            {
                _model.LoadData(_editor.ConnectorEditorFrame.GetConnector(_editor.ConnectorId, false));
                _chkAutoAddressing.Checked = _model.EnableAutoAddressing;
                _nudModuleNumber.Value = _model.ModuleNumber;
                _nudModuleNumber.Enabled = _model.ModuleNumberExists;
                // The model's error text for the module number, shown in red; it is empty when
                // there is no error.
                _lblError.Text = _model["ModuleNumber"];
            }
            finally
            {
                _bLoading = false;
            }
        }

        public void Save(bool bCommit)
        {
            // The model is filled from the controls first, so the error label reflects the value
            // about to be written, and a value out of range is written anyway.
            _model.EnableAutoAddressing = _chkAutoAddressing.Checked;
            _model.ModuleNumber = (byte)_nudModuleNumber.Value;
            _lblError.Text = _model["ModuleNumber"];
            // Set during the write, so the ParameterChanged it causes does not reload the page
            // over the controls.
            _bLoading = true;
            try
            {
                _model.SaveData(_editor.ConnectorEditorFrame.GetConnector(_editor.ConnectorId, true));
            }
            finally
            {
                _bLoading = false;
            }
        }
    }
}
