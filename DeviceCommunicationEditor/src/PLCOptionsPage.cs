using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>
    /// The controller's settings page of a controller device: it names the controller of the active
    /// path, whose licences "Edit Licenses..." (ShowLicenseDialogCommand) edits while this page is in front.
    /// </summary>
    public class PLCOptionsPage : UserControl, IEditorPage
    {
        private readonly DeviceCommunicationEditor _comEditor;
        private readonly Label _controllerLabel = new Label { Dock = DockStyle.Top, Height = 40 };

        public PLCOptionsPage(DeviceCommunicationEditor comEditor)
        {
            _comEditor = comEditor;
            Controls.Add(new Label { Text = Strings.PLCOptions_Licenses, Dock = DockStyle.Top, Height = 40 });
            Controls.Add(_controllerLabel);
            VisibleChanged += (s, e) => ShowController();
        }

        /// <summary>The device editor that the page stands in.</summary>
        public IEditorFrameBase DeviceEditorFrame => _comEditor.ConnectorEditorFrame as IEditorFrameBase;

        public string PageName => Strings.PLCOptions_PageName;

        public Icon Icon => null;

        public Control Control => this;

        internal void ShowController()
        {
            object address = _comEditor.ConnectorEditorFrame == null ? null : _comEditor.GetDeviceObject(false).CommunicationSettings.Address;
            _controllerLabel.Text = address == null ? Strings.PLCOptions_NoActivePath : string.Format(Strings.PLCOptions_ActivePath, address);
        }
    }
}
