/*
 * Shows one ASi slave's settings and writes every edit straight back to its connector. Reload
 * reads the connector into SlaveConfigModel and copies the model's values into the controls. A
 * change in any control asks the editor to save, and Save copies the controls into the model,
 * shows the first validation message and writes the model to the connector. The _bLoading flag is
 * set during both directions, so filling the controls does not save again and the ParameterChanged
 * raised by the write does not reload. register must run before Reload or Save, since both use the
 * editor it stores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.EditorPages
{
    /// <summary>
    /// The page of an ASi slave: its address (1A..31A, 1B..31B; one that another slave of the
    /// master uses is refused and shown as an error), the table of the master's addresses, the IO
    /// and ID codes of its profile (editable for a generic slave) and its four parameter bits. An
    /// edit goes to the device at once.
    /// </summary>
    public class SlaveConfigPage : UserControl, IEditorPage
    {
        /// <summary>
        /// Holds the slave's values between the connector and the controls: Reload fills it from
        /// the connector, Save fills it from the controls and then writes it back.
        /// </summary>
        private readonly SlaveConfigModel _model = new SlaveConfigModel();
        private readonly TextBox _txtAddress = new TextBox { Name = "_txtAddress" };
        private readonly Label _lblError = new Label { Name = "_lblError", AutoSize = true, ForeColor = Color.Red };
        /// <summary>
        /// In these boxes the selected index serves as the code itself: Reload sets SelectedIndex
        /// from the model's code, and Save stores SelectedIndex as the code.
        /// </summary>
        private readonly ComboBox _cbIoCode = Codes("_cbIoCode", new ModeValueList());
        private readonly ComboBox _cbIdCode0 = Codes("_cbIdCode0", new HexValueList());
        private readonly ComboBox _cbIdCode1 = Codes("_cbIdCode1", new HexValueList());
        private readonly ComboBox _cbIdCode2 = Codes("_cbIdCode2", new HexValueList());
        /// <summary>
        /// One box per parameter bit P0..P3, built in the constructor.
        /// </summary>
        private readonly CheckBox[] _chkBits = new CheckBox[4];
        private readonly FlowLayoutPanel _addresses = new FlowLayoutPanel { Name = "_addresses", AutoSize = true };
        /// <summary>
        /// Null until register; while it is null, OnEdited saves nothing.
        /// </summary>
        private IConnectorEditor _editor;
        /// <summary>
        /// True while Reload fills the controls or Save writes the connector; both handlers check
        /// it, so neither step triggers the other.
        /// </summary>
        private bool _bLoading;

        public SlaveConfigPage()
        {
            // Two columns, so the label and control of each Row call sit side by side on one row.
            TableLayoutPanel layout = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, AutoScroll = true };
            Row(layout, "Address", _txtAddress);
            Row(layout, String.Empty, _lblError);
            Row(layout, String.Empty, _addresses);
            Row(layout, "IO code", _cbIoCode);
            Row(layout, "ID code", _cbIdCode0);
            Row(layout, "ID1 code", _cbIdCode1);
            Row(layout, "ID2 code", _cbIdCode2);
            for (int i = 0; i < 4; i++)
            {
                _chkBits[i] = new CheckBox { Name = "_chkBit" + i, Text = "P" + i, AutoSize = true };
                _chkBits[i].CheckedChanged += OnEdited;
                Row(layout, i == 0 ? "Parameter" : String.Empty, _chkBits[i]);
            }
            Controls.Add(layout);
            // Handlers are attached only after every control exists. TextChanged fires on each
            // keystroke, so each typed character leads to a save and a fresh validation message.
            _txtAddress.TextChanged += OnEdited;
            foreach (ComboBox codes in new[] { _cbIoCode, _cbIdCode0, _cbIdCode1, _cbIdCode2 })
                codes.SelectedIndexChanged += OnEdited;
        }

        public string PageName => "ASi Slave";

        public Icon Icon => null;

        public Control Control => this;

        private static ComboBox Codes(string stName, List<KeyValuePair<string, byte>> values)
        {
            // Only the keys are added, as plain strings; the byte values of the list are not kept
            // in the box.
            ComboBox box = new ComboBox { Name = stName, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Key", ValueMember = "Value" };
            foreach (KeyValuePair<string, byte> value in values)
                box.Items.Add(value.Key);
            return box;
        }

        private static void Row(TableLayoutPanel layout, string stLabel, Control control)
        {
            // Label first, control second: in the two-column table the pair forms one row, and an
            // empty label keeps the control in the second column.
            layout.Controls.Add(new Label { Text = stLabel, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(control);
        }

        internal void register(IConnectorEditor editor)
        {
            _editor = editor;
            // Listens to parameter changes of the whole frame; unregister removes the handler
            // again.
            editor.ConnectorEditorFrame.ParameterChanged += OnParameterChanged;
        }

        internal void unregister()
        {
            // Null checks let this run even when register never did.
            if (_editor?.ConnectorEditorFrame != null)
                _editor.ConnectorEditorFrame.ParameterChanged -= OnParameterChanged;
        }

        private void OnParameterChanged(object sender, ParameterChangedEventArgs e)
        {
            // Reloads only for changes on this page's connector that the model accepts, and never
            // while this page is itself loading or writing.
            if (!_bLoading && e.ConnectorId == _editor.ConnectorId && _model.CheckReload(sender, e))
                Reload();
        }

        private void OnEdited(object sender, EventArgs e)
        {
            // Ignored while loading, so the assignments in Reload do not save back values that
            // just came from the device.
            if (!_bLoading && _editor != null)
                _editor.Save(true);
        }

        public void Reload()
        {
            // Set before any control changes, so the change events those controls fire are
            // ignored.
            _bLoading = true;
            try
            {
                // Reads the connector with false here; Save fetches it with true before writing.
                _model.LoadData(_editor.ConnectorEditorFrame.GetConnector(_editor.ConnectorId, false));
                _txtAddress.Text = _model.Address;
                _cbIoCode.SelectedIndex = _model.IoCode;
                _cbIdCode0.SelectedIndex = _model.IdCode0;
                _cbIdCode1.SelectedIndex = _model.IdCode1;
                _cbIdCode2.SelectedIndex = _model.IdCode2;
                // The code boxes accept changes only when the model reports the profile as
                // editable; they show their values either way.
                foreach (ComboBox codes in new[] { _cbIoCode, _cbIdCode0, _cbIdCode1, _cbIdCode2 })
                    codes.Enabled = _model.IsProfileEditable;
                ShowBits();
                ShowAddresses();
            }
            finally
            {
                // Reset in finally, so a failing load does not leave the page ignoring the user's
                // edits.
                _bLoading = false;
            }
        }

        private void ShowBits()
        {
            // Values and descriptions are gathered into arrays so one loop can fill all four
            // boxes.
            bool[] bits = { _model.ParameterBit0, _model.ParameterBit1, _model.ParameterBit2, _model.ParameterBit3 };
            string[] descriptions = { _model.P0Description, _model.P1Description, _model.P2Description, _model.P3Description };
            for (int i = 0; i < 4; i++)
            {
                _chkBits[i].Checked = bits[i];
                // Shows "P1" alone, or "P1" followed by a space and the description when the model
                // has one.
                _chkBits[i].Text = "P" + i + (String.IsNullOrEmpty(descriptions[i]) ? String.Empty : " " + descriptions[i]);
            }
            // Only P3 can be disabled; P0..P2 always stay enabled.
            _chkBits[3].Enabled = _model.ParameterBit3Enabled;
        }

        /// <summary>The master's addresses, those free for this slave selectable.</summary>
        private void ShowAddresses()
        {
            // The old table is discarded and a new one built on every reload, so it always
            // reflects the current address manager.
            _addresses.Controls.Clear();
            _addresses.Controls.Add(new AddressTable(_model.SlaveConfig, _model.AddressManager) { Name = "_addressTable" });
        }

        public void Save(bool bCommit)
        {
            _model.Address = _txtAddress.Text;
            // SelectedIndex is -1 when nothing is selected; Math.Max turns that into code 0.
            _model.IoCode = (byte)Math.Max(0, _cbIoCode.SelectedIndex);
            _model.IdCode0 = (byte)Math.Max(0, _cbIdCode0.SelectedIndex);
            _model.IdCode1 = (byte)Math.Max(0, _cbIdCode1.SelectedIndex);
            _model.IdCode2 = (byte)Math.Max(0, _cbIdCode2.SelectedIndex);
            _model.ParameterBit0 = _chkBits[0].Checked;
            _model.ParameterBit1 = _chkBits[1].Checked;
            _model.ParameterBit2 = _chkBits[2].Checked;
            _model.ParameterBit3 = _chkBits[3].Checked;
            // The model's indexer gives an error text per property, and an empty text means that
            // property has no error. The address message wins, and the IO code message shows only
            // when the address is fine.
            _lblError.Text = _model["Address"];
            if (_lblError.Text.Length == 0)
                _lblError.Text = _model["IoCode"];
            // Guards the write, so the ParameterChanged it raises does not reload the controls
            // while the user is typing in them.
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
