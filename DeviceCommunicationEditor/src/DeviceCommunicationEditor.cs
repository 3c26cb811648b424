using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>
    /// The communication editor of a controller device: its pages stand in the device editor beside
    /// the generic ones. The communication settings page (ClassicComPage) scans the gateway for
    /// controllers and sets the device's active path; the editor passes on the page's events. The
    /// controller's settings page (PLCOptionsPage) is where its licences are edited, the user management page
    /// (UserManagementPage) sets the groups' permissions on the controller; the log page
    /// (LoggerPage) shows the controller's log; on a field bus connector only the log page stands,
    /// filtered to the entries of that connector.
    /// </summary>
    public class DeviceCommunicationEditor : IConnectorEditor, IDeviceCommunicationEditor
    {
        private readonly ClassicComPage _classicComPage;
        private readonly LoggerPage _loggerPage = new LoggerPage();
        private readonly PLCOptionsPage _plcOptionsPage;
        private readonly UserManagementPage _userManagementPage;

        public DeviceCommunicationEditor()
        {
            _classicComPage = new ClassicComPage(this);
            _plcOptionsPage = new PLCOptionsPage(this);
            _userManagementPage = new UserManagementPage(this);
            _loggerPage.Initialize(this);
        }

        /// <summary>The editor of a connector that shows only the log page, with the entries that the filter lets through.</summary>
        public DeviceCommunicationEditor(ILoggerPageFilter loggerFilter) : this()
        {
            _loggerPage.LoggerFilter = loggerFilter;
        }

        public event BeforeActivePathChangedEventHandler BeforeActivePathChanged
        {
            add { _classicComPage.BeforeActivePathChanged += value; }
            remove { _classicComPage.BeforeActivePathChanged -= value; }
        }

        public event ActivePathChangedEventHandler ActivePathChanged
        {
            add { _classicComPage.ActivePathChanged += value; }
            remove { _classicComPage.ActivePathChanged -= value; }
        }

        public ClassicComPage ClassicComPage => _classicComPage;

        public int ConnectorId { get; set; }

        public IConnectorEditorFrame ConnectorEditorFrame { get; set; }

        public bool HideGenericEditor => false;

        public IEditorPage[] Pages => _loggerPage.LoggerFilter != null ? new IEditorPage[] { _loggerPage } : new IEditorPage[] { _classicComPage, _plcOptionsPage, _userManagementPage, _loggerPage };

        public HideParameterDelegate GetParameterFilter() => null;

        /// <summary>The device that the editor is open on.</summary>
        public IDeviceObject GetDeviceObject(bool bToModify) => ConnectorEditorFrame.GetAssociatedDeviceObject(bToModify);

        public void Reload()
        {
            _classicComPage.ShowActivePath();
            _plcOptionsPage.ShowController();
        }

        public void Save(bool bCommit)
        {
        }
    }
}
