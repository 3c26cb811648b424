using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// Makes the safety page for the connector (module type 1067) of a safety logic terminal, the
    /// connector that its logical safety devices go below.
    /// </summary>
    [TypeGuid("{5C3E8A12-7D4B-4F0E-9A61-2B8D4C7E1F93}")]
    public class EtherCATSafetyEditorFactory : IConnectorEditorFactory
    {
        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            return connector.ModuleType == ETCConstants.SAFETY_MODULETYPE ? 100 : -1;
        }

        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            return new EtherCATSafetyEditor();
        }
    }

    /// <summary>The pages of a safety logic terminal's connector: the safety page beside the parameters.</summary>
    public class EtherCATSafetyEditor : IConnectorEditor, IDisposable
    {
        private readonly EtherCATSafetyParameterPage _page = new EtherCATSafetyParameterPage();

        public int ConnectorId { get; set; }

        public IConnectorEditorFrame ConnectorEditorFrame { get; set; }

        public bool HideGenericEditor => false;

        public HideParameterDelegate GetParameterFilter() => null;

        public IEditorPage[] Pages => new IEditorPage[] { _page };

        public void Reload()
        {
            _page.Frame = ConnectorEditorFrame;
            _page.ConnectorId = ConnectorId;
        }

        public void Save(bool bCommit)
        {
        }

        /// <summary>The device editor closes or reloads: a transfer still running ends with the page.</summary>
        public void Dispose() => _page.Dispose();
    }

    /// <summary>
    /// The safety logic terminal online (EL6900Project over CoE): its project read, its project
    /// deleted, its users read, added, deleted and given a new password.
    /// </summary>
    public class EtherCATSafetyParameterPage : UserControl, IEditorPage
    {
        /// <summary>The administrator, the user who deletes projects and manages the users.</summary>
        public const string stAdmin = "Administrator";

        private const ushort USERLIST_INDEX = 0x2008;

        private readonly NumericUpDown _nudFSoEAddress = new NumericUpDown { Name = "_nudFSoEAddress", Minimum = 1, Maximum = ushort.MaxValue, Value = 1 };
        private readonly ListView _lvProject = new ListView { Name = "_lvProject", View = View.Details, FullRowSelect = true };
        private readonly ListBox _lbUsers = new ListBox { Name = "_lbUsers" };
        private EL6900Project _project;

        protected override void Dispose(bool disposing)
        {
            // stops the upload and download timers and lets go of the controller's connection
            if (disposing)
                _project?.CloseService();
            base.Dispose(disposing);
        }

        public EtherCATSafetyParameterPage()
        {
            Name = "EtherCATSafetyParameterPage";
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            buttons.Controls.Add(new Label { Text = SafetyStrings.FSoEAddress, AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            buttons.Controls.Add(_nudFSoEAddress);
            AddButton(buttons, "_btReadProject", SafetyStrings.ReadProject, (s, e) => Project.StartUpload(Frame.GetAssociatedDeviceObject(false)));
            AddButton(buttons, "_btDeleteProject", SafetyStrings.DeleteProject, (s, e) => Project.StartDeleteProject(Frame, ConnectorId, stAdmin, 0, FSoEAddress));
            AddButton(buttons, "_btReadUsers", SafetyStrings.UserList, (s, e) => Project.StartReadCompleteIndex(Frame.GetAssociatedDeviceObject(false), ShowUsers, new List<uint> { USERLIST_INDEX }));
            AddButton(buttons, "_btAddUser", SafetyStrings.AddUser, (s, e) => Project.AddUser(Frame, ConnectorId, ShowUsers, FSoEAddress));
            AddButton(buttons, "_btDeleteUser", SafetyStrings.DeleteUser, (s, e) =>
            {
                if (_lbUsers.SelectedIndex >= 0)
                    Project.DeleteUser(Frame, ConnectorId, ShowUsers, FSoEAddress, (byte)(_lbUsers.SelectedIndex + 1));
            });
            AddButton(buttons, "_btChangePassword", SafetyStrings.ChangePassword, (s, e) =>
            {
                if (_lbUsers.SelectedIndex >= 0)
                    Project.ChangePassword(Frame, ConnectorId, FSoEAddress, (string)_lbUsers.SelectedItem, (byte)(_lbUsers.SelectedIndex + 1));
            });
            _lvProject.Columns.Add(SafetyStrings.ColumnObject, 90);
            _lvProject.Columns.Add(SafetyStrings.ColumnData, 600);
            _lvProject.Dock = DockStyle.Fill;
            _lbUsers.Dock = DockStyle.Left;
            _lbUsers.Width = 160;
            Controls.Add(_lvProject);
            Controls.Add(_lbUsers);
            Controls.Add(buttons);
        }

        public string PageName => SafetyStrings.PageName;

        public Icon Icon => null;

        public Control Control => this;

        internal IConnectorEditorFrame Frame { get; set; }

        internal int ConnectorId { get; set; }

        private ushort FSoEAddress => (ushort)_nudFSoEAddress.Value;

        /// <summary>The terminal's project handling, made when the page first goes online.</summary>
        private EL6900Project Project
        {
            get
            {
                if (_project == null)
                {
                    IDeviceObject device = Frame.GetAssociatedDeviceObject(false);
                    IMetaObjectStub host = SystemInstances.ObjectMgr.GetMetaObjectStub(device.MetaObject.ProjectHandle, device.MetaObject.ObjectGuid);
                    while (host.ParentObjectGuid != Guid.Empty)
                        host = SystemInstances.ObjectMgr.GetMetaObjectStub(device.MetaObject.ProjectHandle, host.ParentObjectGuid);
                    IDeviceObject hostDevice = SystemInstances.ObjectMgr.GetObjectToRead(device.MetaObject.ProjectHandle, host.ObjectGuid).Object as IDeviceObject;
                    _project = new EL6900Project(this, device.MetaObject.ObjectGuid, hostDevice);
                    _project.UploadDataShown += ShowProject;
                }
                return _project;
            }
        }

        private static void AddButton(Control parent, string stName, string stText, EventHandler click)
        {
            Button button = new Button { Name = stName, Text = stText, AutoSize = true };
            button.Click += click;
            parent.Controls.Add(button);
        }

        /// <summary>The objects of the terminal's project: index:sub-index and the data in hex.</summary>
        private void ShowProject(List<TwinCATSafetyData> liData)
        {
            _lvProject.Items.Clear();
            foreach (TwinCATSafetyData data in liData)
                _lvProject.Items.Add(new ListViewItem(new[] { data.usIndex.ToString("X4") + ":" + data.bySubIndex, BitConverter.ToString(data.byData ?? new byte[0]) }));
        }

        /// <summary>
        /// The users of the user list (object 0x2008): sub-index 1 holds their count at byte 32,
        /// each user from sub-index 2 on its name in the first 16 bytes.
        /// </summary>
        private void ShowUsers(IAsyncResult result)
        {
            List<TwinCATSafetyData> liData = result.AsyncState as List<TwinCATSafetyData>;
            _lbUsers.Items.Clear();
            if (liData == null)
                return;
            TwinCATSafetyData header = liData.FirstOrDefault(d => d.usIndex == USERLIST_INDEX && d.bySubIndex == 1);
            int nUsers = header != null && header.byData.Length > 32 ? header.byData[32] : 0;
            foreach (TwinCATSafetyData data in liData.Where(d => d.usIndex == USERLIST_INDEX && d.bySubIndex >= 2 && d.bySubIndex < 2 + nUsers).OrderBy(d => d.bySubIndex))
                _lbUsers.Items.Add(Encoding.ASCII.GetString(data.byData, 0, Math.Min(16, data.byData.Length)).TrimEnd('\0'));
        }
    }
}
