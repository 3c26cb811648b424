/*
 * Shows and edits the Modbus serial slave settings of one connector through two models. register
 * must run first, because it sets the editor and subscribes to parameter changes. Reload reads the
 * connector into both models and the fields while _bLoading blocks the field events. After that,
 * every field edit calls Save, which writes the fields into the models and the models into the
 * connector, while _bSaving stops those writes from coming back as a Reload. From the I/O channel
 * configuration version on, Save also resizes the input and output channels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorModbusSerialSlave.EditorPages
{
    /// <summary>
    /// The page of the Modbus serial slave: how many registers the master writes and reads, and
    /// the start addresses of the four Modbus areas. An edit goes to the device at once; where the
    /// configuration version knows channel I/O, the register channels follow the sizes.
    /// </summary>
    public class ConfigPage : UserControl, IEditorPage
    {
        private readonly ModbusSerialSlaveModel _slaveModel = new ModbusSerialSlaveModel();
        private readonly ModbusDataModel _dataModel = new ModbusDataModel();
        private readonly TableLayoutPanel _layout = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, AutoScroll = true };
        /// <summary>
        /// NumericUpDown starts with Minimum 0, so the sizes range from 0 to 125 and the start
        /// addresses from 0 to 65535, which keeps the casts to UInt16 in Save from overflowing.
        /// </summary>
        private readonly NumericUpDown _nudInputs = Field("_nudInputs", 125);
        private readonly NumericUpDown _nudOutputs = Field("_nudOutputs", 125);
        private readonly NumericUpDown _nudCoils = Field("_nudCoils", UInt16.MaxValue);
        private readonly NumericUpDown _nudDiscreteInputs = Field("_nudDiscreteInputs", UInt16.MaxValue);
        private readonly NumericUpDown _nudHoldingRegister = Field("_nudHoldingRegister", UInt16.MaxValue);
        private readonly NumericUpDown _nudInputRegister = Field("_nudInputRegister", UInt16.MaxValue);
        private readonly CheckBox _chkOverlayIO = new CheckBox { Name = "_chkOverlayIO", Text = "Overlay input and output registers", AutoSize = true };
        private ModbusSerialSlaveEditor _editor;
        private Boolean _bLoading;
        private Boolean _bSaving;

        public ConfigPage()
        {
            Row(Strings.InputChannels, _nudInputs);
            Row(Strings.OutputChannels, _nudOutputs);
            Row("Start address coils", _nudCoils);
            Row("Start address discrete inputs", _nudDiscreteInputs);
            Row("Start address holding registers", _nudHoldingRegister);
            Row("Start address input registers", _nudInputRegister);
            Row(String.Empty, _chkOverlayIO);
            // Row hooks only NumericUpDown fields, so the checkbox is hooked here.
            _chkOverlayIO.CheckedChanged += OnEdited;
            Controls.Add(_layout);
        }

        public string PageName => Strings.PageName;

        public Icon Icon => null;

        public Control Control => this;

        private static NumericUpDown Field(String name, Decimal max)
        {
            return new NumericUpDown { Name = name, Maximum = max };
        }

        /// <summary>
        /// With two columns, the label lands on the left and the control on the right of one row;
        /// the order of the Row calls is the order on the page.
        /// </summary>
        private void Row(String label, Control control)
        {
            _layout.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            _layout.Controls.Add(control);
            if (control is NumericUpDown)
                ((NumericUpDown)control).ValueChanged += OnEdited;
        }

        internal void register(ModbusSerialSlaveEditor editor)
        {
            _editor = editor;
            editor.ConnectorEditorFrame.ParameterChanged += OnParameterChanged;
        }

        internal void unregister(ModbusSerialSlaveEditor editor)
        {
            // The frame may already be gone when the editor closes, and then the unsubscribe is
            // skipped.
            if (editor.ConnectorEditorFrame != null)
                editor.ConnectorEditorFrame.ParameterChanged -= OnParameterChanged;
        }

        private void OnParameterChanged(object sender, ParameterChangedEventArgs e)
        {
            // Only changes to this page's connector count, and only those that one of the models
            // declares relevant; changes raised while Save writes are ignored.
            if (!_bSaving && e.ConnectorId == _editor.ConnectorId && (_slaveModel.CheckReload(sender, e) || _dataModel.CheckReload(sender, e)))
                Reload();
        }

        private void OnEdited(object sender, EventArgs e)
        {
            // _editor is null before register, so edits made before then are not saved.
            if (!_bLoading && _editor != null)
                Save(true);
        }

        public void Reload()
        {
            // Precondition: register has been called, since _editor is read without a check.
            IConnector con = _editor.ConnectorEditorFrame.GetConnector(_editor.ConnectorId, false);
            _bLoading = true;
            try
            {
                _slaveModel.LoadData(con);
                _dataModel.LoadData(con);
                // Setting a field value raises ValueChanged, which _bLoading turns into a no-op.
                // NumericUpDown throws for a value outside the field's range, for example an input
                // size of 126.
                _nudInputs.Value = _slaveModel.InputAssemblySize;
                _nudOutputs.Value = _slaveModel.OutputAssemblySize;
                _nudCoils.Value = _dataModel.StartAddressCoils;
                _nudDiscreteInputs.Value = _dataModel.StartAddressDiscreteInputs;
                _nudHoldingRegister.Value = _dataModel.StartAddressHoldingRegister;
                _nudInputRegister.Value = _dataModel.StartAddressInputRegister;
                _chkOverlayIO.Checked = _dataModel.OverlayIO;
                // The start addresses can be edited only when the device has the start-address
                // parameter.
                foreach (NumericUpDown field in new[] { _nudCoils, _nudDiscreteInputs, _nudHoldingRegister, _nudInputRegister })
                    field.Enabled = _dataModel.StartAddressesEnabled;
                _chkOverlayIO.Enabled = _dataModel.OverlayIOEnabled;
            }
            finally
            {
                // finally clears the flag even if loading throws, so later edits are saved again.
                _bLoading = false;
            }
        }

        /// <summary>
        /// Writes every field each time, not only the changed one, so a single edit stores the
        /// whole page.
        /// </summary>
        public void Save(bool bCommit)
        {
            IConnector con = _editor.ConnectorEditorFrame.GetConnector(_editor.ConnectorId, true);
            _slaveModel.InputAssemblySize = (UInt16)_nudInputs.Value;
            _slaveModel.OutputAssemblySize = (UInt16)_nudOutputs.Value;
            _dataModel.StartAddressCoils = (UInt16)_nudCoils.Value;
            _dataModel.StartAddressDiscreteInputs = (UInt16)_nudDiscreteInputs.Value;
            _dataModel.StartAddressHoldingRegister = (UInt16)_nudHoldingRegister.Value;
            _dataModel.StartAddressInputRegister = (UInt16)_nudInputRegister.Value;
            _dataModel.OverlayIO = _chkOverlayIO.Checked;
            // Set only around the connector writes, so that OnParameterChanged ignores the
            // parameter changes those writes raise.
            _bSaving = true;
            try
            {
                _slaveModel.SaveData(con);
                _dataModel.SaveData(con);
                // Older configurations have no channel I/O, so their channels are left as they
                // are. An input size of 10 with overlay on passes 10 and true to AdjustInputSize.
                if (ModbusSerialSlaveModel.GetConfigVersion(con) >= ModbusSerialSlaveModel.ConfigVersionIoChannel)
                {
                    IOParameterUtil2.AdjustInputSize(con, _slaveModel.InputAssemblySize, _dataModel.OverlayIO);
                    IOParameterUtil2.AdjustOutputSize(con, _slaveModel.OutputAssemblySize);
                }
            }
            finally
            {
                _bSaving = false;
            }
        }
    }
}
