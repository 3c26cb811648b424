/*
 * Adds an alarm table to the status page of an IO device's PROFINET connector. Read alarms finds
 * the device's slave configuration, then asks a RecordDataService, built for the project and the
 * device's parent object, for the alarms of that station name. It appends one row per alarm, and
 * Clear removes all rows. Every row is given the same DiagMessageFactory.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ProfinetIO.Config;
using PELTELOR.ElreVia.ProfinetIO.Data;
using PELTELOR.ElreVia.ProfinetIO.OnlineServices;

namespace PELTELOR.ElreVia.ProfinetIO.OnlineStatus
{
    /// <summary>Puts the alarms of an IO device on the status page of its PROFINET connector.</summary>
    [TypeGuid("{8B3D61E2-4C7A-4F05-9A1E-D52F0C7B6E94}")]
    public class DiagnosisControlFactory : IStatusPageAdditionalControlFactory
    {
        /// <summary>
        /// True only for the IO device module type; other connectors get no table.
        /// </summary>
        public bool GetMatch(IDeviceObject deviceObject, IConnector connector) => connector.ModuleType == ConfigController.DeviceModuleType;

        public IStatusPageAdditionalControl GetAddtionalControl(IDeviceObject deviceObject, IConnector connector) => new DiagnosisControl();
    }

    /// <summary>
    /// The alarms of the IO device, one row each (sequence number, time, alarm type, the diagnosis
    /// decoded): "Read alarms" takes those that its controller got since, "Clear" empties the list.
    /// </summary>
    internal class DiagnosisControl : UserControl, IStatusPageAdditionalControl
    {
        private readonly TreeTableView _view = new TreeTableView { Name = "_view", Dock = DockStyle.Fill };
        private readonly DefaultTreeTableModel _model = new DefaultTreeTableModel();
        private readonly DiagMessageFactory _diagFactory = new DiagMessageFactory();

        public DiagnosisControl()
        {
            Width = 640;
            Height = 200;
            foreach (string stColumn in new[] { "#", "Time", "Alarm", "Diagnosis" })
                _model.AddColumn(stColumn, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            _view.Model = _model;
            Button read = new Button { Name = "_read", Text = "Read alarms", Dock = DockStyle.Left, Width = 100 };
            Button clear = new Button { Name = "_clear", Text = "Clear", Dock = DockStyle.Left };
            read.Click += (sender, e) => ReadAlarms();
            clear.Click += (sender, e) => _model.ClearRootNodes();
            Panel buttons = new Panel { Dock = DockStyle.Top, Height = 28 };
            // Both buttons dock Left and the last added docks first, so Read alarms sits to the
            // left of Clear.
            buttons.Controls.Add(clear);
            buttons.Controls.Add(read);
            Controls.Add(_view);
            Controls.Add(buttons);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Relative shares of the width for #, Time, Alarm and Diagnosis, applied on each
            // layout pass.
            _view.DistributeColumnWidths(new[] { 6, 20, 14, 60 });
        }

        public int ConnectorId { get; set; }

        public IConnectorEditorFrame ConnectorEditorFrame { get; set; }

        public UserControl GetControl() => this;

        private void ReadAlarms()
        {
            IDeviceObject device = ConnectorEditorFrame.GetAssociatedDeviceObject(false);
            int nProjectHandle = device.MetaObject.ProjectHandle;
            SlaveConfig slave = APEnvironment.ConfigController.FindSlaveConfig(device);
            // Without a slave configuration the table is left as it is.
            if (slave == null)
                return;
            List<AlarmNotification> alarms = new RecordDataService(nProjectHandle, device.MetaObject.ParentObjectGuid).ReadAlarms(slave.StationName);
            // A null result counts as no alarms. Rows are appended, so rows from earlier reads
            // stay until Clear.
            foreach (AlarmNotification alarm in alarms ?? new List<AlarmNotification>())
                _model.AddRootNode(new DiagNode(alarm, _model, _model.Sentinel) { DiagFactory = _diagFactory });
        }
    }
}
