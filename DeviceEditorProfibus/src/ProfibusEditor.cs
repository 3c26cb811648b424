/*
 * Gives a PROFIBUS connector an editor page with a single "Groups..." button. The button opens
 * DPMasterGroupForm, set up for a master or a slave depending on the connector's role. After OK
 * the form saves the result itself, so the page's own Reload and Save have nothing to do.
 */
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorProfibus
{
    /// <summary>
    /// The PROFIBUS DP page of a connector: "Groups..." opens the group dialog, on a master to name
    /// its eight groups and switch their sync and freeze modes, on a slave to choose the groups it
    /// belongs to.
    /// </summary>
    public class ProfibusEditor : UserControl, IConnectorEditor, IEditorPage
    {
        public ProfibusEditor()
        {
            Name = "ProfibusEditor";
            Button groups = new Button { Name = "_btGroups", Text = Strings.Groups, Location = new Point(10, 10), Width = 120 };
            groups.Click += (s, e) => EditGroups();
            Controls.Add(groups);
        }

        public int ConnectorId { get; set; }

        public IConnectorEditorFrame ConnectorEditorFrame { get; set; }

        /// <summary>
        /// The generic parameter editor stays visible and unfiltered, with this control as its one
        /// extra page.
        /// </summary>
        public bool HideGenericEditor => false;

        public HideParameterDelegate GetParameterFilter() => null;

        public IEditorPage[] Pages => new IEditorPage[] { this };

        public string PageName => Strings.PageName;

        public Icon Icon => null;

        public Control Control => this;

        /// <summary>
        /// Empty, because the group settings are stored by the dialog and not held on this page.
        /// </summary>
        public void Reload()
        {
        }

        public void Save(bool bCommit)
        {
        }

        private void EditGroups()
        {
            // The device from GetAssociatedDeviceObject(false) only fills the dialog. For a
            // master, the call is repeated with true after OK to get the object that is saved to.
            IDeviceObject device = ConnectorEditorFrame.GetAssociatedDeviceObject(false);
            // A Parent connector is treated as the master; every other role as a slave.
            bool bMaster = ConnectorEditorFrame.GetConnector(ConnectorId, false).ConnectorRole == ConnectorRole.Parent;
            using (DPMasterGroupForm form = new DPMasterGroupForm(new DPEditorPageHelper(ConnectorEditorFrame, ConnectorId)))
            {
                if (bMaster)
                {
                    form.SetMaster(device);
                }
                else
                {
                    form.SetSlave(device);
                }
                // Cancel or close leaves the device unchanged.
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                if (bMaster)
                {
                    form.SaveMasterGroupSettings(ConnectorEditorFrame.GetAssociatedDeviceObject(true));
                }
                else
                {
                    // Unlike the master branch, the slave save takes no device argument.
                    form.SaveSlaveGroupSetting();
                }
            }
        }
    }
}
