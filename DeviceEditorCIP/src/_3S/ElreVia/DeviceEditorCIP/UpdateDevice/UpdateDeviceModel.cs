/*
 * Tree-table model for the device update list. It defines three columns: an update check box, the
 * device name and the current version. It adds one root node per UpdateInformation, so the table
 * is flat.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.DeviceEditorCIP.UpdateDevice
{
    public class UpdateDeviceModel : AbstractTreeTableModel
    {
        /// <summary>
        /// These indices must follow the order of the AddColumn calls, because UpdateDeviceNode
        /// uses them to pick cell values and to decide which cell is editable.
        /// </summary>
        internal const int COLIDX_UPDATE = 0;
        internal const int COLIDX_DEVICE = 1;
        internal const int COLIDX_CURRENTVERSION = 2;

        internal UpdateDeviceModel(LList<UpdateInformation> updateList)
        {
            this.UnderlyingModel.AddColumn(Strings.Update, System.Windows.Forms.HorizontalAlignment.Left, CheckBoxTreeTableViewRenderer.CheckBox, CheckBoxTreeTableViewEditor.CheckBox, true);
            this.UnderlyingModel.AddColumn(Strings.Device, System.Windows.Forms.HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            this.UnderlyingModel.AddColumn(Strings.CurrentVersion, System.Windows.Forms.HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            
            foreach (UpdateInformation updateInformation in updateList)
            {
                UnderlyingModel.AddRootNode(new UpdateDeviceNode(this, updateInformation));
            }
        }
    }
}
