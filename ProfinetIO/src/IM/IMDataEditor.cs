/*
 * Adds an I&M page to the PROFINET connector of an IO device. Read looks up the device's slave
 * configuration and creates a new IMDataDialogController for the project and the device's parent
 * object. That controller reads by station name and calls back through IIMDataDialog: LockControls
 * and UnlockControls disable and enable the whole page, and DisplayData fills the table. Write
 * goes to the controller made by the last read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ProfinetIO.Config;
using PELTELOR.ElreVia.ProfinetIO.Data;

namespace PELTELOR.ElreVia.ProfinetIO.IM
{
    /// <summary>The I&amp;M page on the PROFINET connector of an IO device.</summary>
    [TypeGuid("{5E0B7C42-9D1A-4F63-B8E5-3A6C2D91F047}")]
    public class IMDataEditorFactory : IConnectorEditorFactory
    {
        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            return connector.ModuleType == ConfigController.DeviceModuleType ? 100 : -1;
        }

        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            return new IMDataEditor();
        }
    }

    /// <summary>
    /// "I&amp;M": "Read" reads the device's I&amp;M data through its PROFINET controller (the device is
    /// named by its station name), the fields that the device holds can be edited, "Write" writes the
    /// changed ones; changed fields are italic, fields that cannot be written grey.
    /// </summary>
    internal class IMDataEditor : UserControl, IConnectorEditor, IEditorPage, IMDataDialogController.IIMDataDialog
    {
        private readonly TreeTableView _view = new TreeTableView { Name = "_view", Dock = DockStyle.Fill };
        private readonly DefaultTreeTableModel _model = new DefaultTreeTableModel();
        private readonly Button _read = new Button { Name = "_read", Text = "Read", Dock = DockStyle.Left };
        private readonly Button _write = new Button { Name = "_write", Text = "Write", Dock = DockStyle.Left };
        private IMDataDialogController _controller;

        public IMDataEditor()
        {
            _model.AddColumn("Field", HorizontalAlignment.Left, IMDataTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            _model.AddColumn("Value", HorizontalAlignment.Left, IMDataTreeTableViewRenderer.NormalString, new IMDataCellEditor(), false);
            _view.Model = _model;
            Panel buttons = new Panel { Dock = DockStyle.Top, Height = 28 };
            // Both buttons dock Left and the last added docks first, so Read ends up to the left
            // of Write.
            buttons.Controls.Add(_write);
            buttons.Controls.Add(_read);
            _read.Click += (sender, e) => ReadIMData();
            // Does nothing until a read has created a controller.
            _write.Click += (sender, e) => _controller?.WriteIMData();
            Controls.Add(_view);
            Controls.Add(buttons);
        }

        private void ReadIMData()
        {
            IDeviceObject device = ConnectorEditorFrame.GetAssociatedDeviceObject(false);
            int nProjectHandle = device.MetaObject.ProjectHandle;
            // The master given to the controller is the device's parent object.
            Guid masterGuid = device.MetaObject.ParentObjectGuid;
            SlaveConfig slave = APEnvironment.ConfigController.FindSlaveConfig(device);
            // Without a slave configuration nothing is read, and any earlier controller stays in
            // use for Write.
            if (slave == null)
                return;
            _controller = new IMDataDialogController(nProjectHandle, masterGuid, this);
            _controller.GetIMData(slave.StationName);
        }

        public void LockControls() => Enabled = false;

        public void UnlockControls() => Enabled = true;

        public void DisplayData(IMWriteableAdapter data)
        {
            // Rebuilds all rows: one root node per IMProperty value, in the order Enum.GetValues
            // returns, each bound to the same data adapter.
            _model.ClearRootNodes();
            foreach (IMProperty property in Enum.GetValues(typeof(IMProperty)))
                _model.AddRootNode(new PropertyNodeWriteable(property, data, _model, _model.Sentinel));
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // On each layout pass the width is shared 30 to 70 between the Field and Value
            // columns.
            _view.DistributeColumnWidths(new[] { 30, 70 });
        }

        public int ConnectorId { get; set; }

        public IConnectorEditorFrame ConnectorEditorFrame { get; set; }

        public bool HideGenericEditor => false;

        public HideParameterDelegate GetParameterFilter() => null;

        public IEditorPage[] Pages => new IEditorPage[] { this };

        /// <summary>
        /// The doubled ampersand shows as a single one wherever &amp; marks a mnemonic.
        /// </summary>
        public string PageName => "I&&M";

        public Icon Icon => null;

        public Control Control => this;

        public void Reload()
        {
        }

        /// <summary>
        /// Nothing is saved with the project; values reach the device only through Write.
        /// </summary>
        public void Save(bool bCommit)
        {
        }
    }
}
