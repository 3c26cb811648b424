using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using OEMFDTContainer.Runtime;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// The first page of a DTM device's editor: the DTM attributes that its device description
    /// gives (the ones DtmEditorFactory.GetMatch reads), shown read-only.
    /// </summary>
    public class DtmMainEditorPage : IEditorPage, IEditorPageAppearance2
    {
        static readonly string[] DTM_ATTRIBUTES = { "dtmProgID", "dtmType", "dtmDeviceTypeInfo", "supportedFdtVersion" };

        ListView _listView = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };

        internal DtmMainEditorPage(bool bReadOnly)
        {
            ReadOnly = bReadOnly;
            _listView.Columns.Add("Attribute", 160);
            _listView.Columns.Add("Value", 320);
        }

        internal IConnectorEditorFrame ConnectorEditorFrame { get; set; }

        internal int ConnectorId { get; set; }

        internal int BusType { get; set; }

        internal bool ReadOnly { get; set; }

        internal void Reload()
        {
            _listView.Items.Clear();
            IDeviceObject device = ConnectorEditorFrame?.GetAssociatedDeviceObject(false);
            if (device == null)
                return;
            foreach (string stName in DTM_ATTRIBUTES)
                _listView.Items.Add(new ListViewItem(new[] { stName, device.Attributes[stName] ?? string.Empty }));
            if (_frameProject == null)
                SubscribeToDtmListEvents();
        }

        /// <summary>
        /// Shows the device anew when its DTM reports a changed device type or parameters; called once
        /// the project is loaded, when the frame project of the DTM exists.
        /// </summary>
        internal void SubscribeToDtmListEvents()
        {
            if (ConnectorEditorFrame == null || FdtIntegration.Singleton == null)
                return;
            string stDtmID = FdtIntegration.Singleton.GetDtmIDFromMetaObject(ConnectorEditorFrame.Editor.ProjectHandle, ConnectorEditorFrame.Editor.ObjectGuid);
            IFrameProject frameProject = stDtmID != null ? FdtHelper.GetFrameProject(stDtmID) : null;
            if (frameProject == null)
                return;
            UnsubscribeFromDtmListEvents();
            _stDtmID = stDtmID;
            _frameProject = frameProject;
            frameProject.DTMs.Events.DTMDeviceTypeInfoChanged += OnDtmChanged;
            frameProject.DTMs.Events.DTMParameterChanged += OnDtmChanged;
        }

        /// <summary>Stops following the DTM: the page is replaced or its editor closes.</summary>
        internal void UnsubscribeFromDtmListEvents()
        {
            if (_frameProject == null)
                return;
            _frameProject.DTMs.Events.DTMDeviceTypeInfoChanged -= OnDtmChanged;
            _frameProject.DTMs.Events.DTMParameterChanged -= OnDtmChanged;
            _frameProject = null;
        }

        IFrameProject _frameProject;

        void OnDtmChanged(object sender, string dtmID)
        {
            if (dtmID == _stDtmID)
                Reload();
        }

        string _stDtmID;

        /// <summary>The page changes nothing of the device: the DTM keeps its own data.</summary>
        internal void Save(bool bCommit)
        {
        }

        public string PageName => "DTM";

        public Icon Icon => null;

        public Control Control => _listView;

        public string PageIdentifier => "DtmMainEditorPage";

        public bool HasOnlineMode => true;
    }
}
