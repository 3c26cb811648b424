using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.EditorPages
{
    /// <summary>
    /// The page of an ASi master: automatic addressing and the module number (a number outside
    /// the parameter's range is shown as an error and written all the same). An edit goes to the
    /// device at once.
    /// </summary>
    public class MasterConfigPage : UserControl, IEditorPage
    {
        private readonly MasterConfigModel _model = new MasterConfigModel();
        private readonly CheckBox _chkAutoAddressing = new CheckBox { Name = "_chkAutoAddressing", Text = "Enable automatic addressing", AutoSize = true };
        private readonly NumericUpDown _nudModuleNumber = new NumericUpDown { Name = "_nudModuleNumber", Maximum = Byte.MaxValue };
        private readonly Label _lblError = new Label { Name = "_lblError", AutoSize = true, ForeColor = Color.Red };
        private IConnectorEditor _editor;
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
            Controls.Add(layout);
            _chkAutoAddressing.CheckedChanged += OnEdited;
            _nudModuleNumber.ValueChanged += OnEdited;
        }

        public string PageName => "ASi Master";

        public Icon Icon => null;

        public Control Control => this;

        internal void register(IConnectorEditor editor)
        {
            _editor = editor;
            editor.ConnectorEditorFrame.ParameterChanged += OnParameterChanged;
        }

        internal void unregister()
        {
            if (_editor?.ConnectorEditorFrame != null)
                _editor.ConnectorEditorFrame.ParameterChanged -= OnParameterChanged;
        }

        private void OnParameterChanged(object sender, ParameterChangedEventArgs e)
        {
            if (!_bLoading && e.ConnectorId == _editor.ConnectorId && _model.CheckReload(sender, e))
                Reload();
        }

        private void OnEdited(object sender, EventArgs e)
        {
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
                _lblError.Text = _model["ModuleNumber"];
            }
            finally
            {
                _bLoading = false;
            }
        }

        public void Save(bool bCommit)
        {
            _model.EnableAutoAddressing = _chkAutoAddressing.Checked;
            _model.ModuleNumber = (byte)_nudModuleNumber.Value;
            _lblError.Text = _model["ModuleNumber"];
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
