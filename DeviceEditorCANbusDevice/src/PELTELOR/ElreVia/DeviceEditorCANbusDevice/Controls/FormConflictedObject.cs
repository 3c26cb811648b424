using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
    /// <summary>
    /// Asks whether a change that meets a conflict (an object that exists, is mandatory or
    /// belongs to an I/O or SDO range) goes on. With more conflicts of the kind to come, the
    /// answer can be kept for them: the dialog is then not shown again.
    /// </summary>
    public class FormConflictedObject : Form
    {
        private readonly Label _lbText = new Label();
        private readonly CheckBox _cbForAll = new CheckBox();
        private DialogResult _eKeptResult = DialogResult.None;

        public FormConflictedObject()
        {
            Button btYes = new Button { Text = "&Yes", DialogResult = DialogResult.Yes };
            Button btNo = new Button { Text = "&No", DialogResult = DialogResult.No };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            buttons.Controls.Add(btNo);
            buttons.Controls.Add(btYes);
            _lbText.Dock = DockStyle.Fill;
            _lbText.Padding = new Padding(8);
            _cbForAll.Dock = DockStyle.Bottom;
            _cbForAll.Padding = new Padding(8, 0, 0, 0);
            Controls.Add(_lbText);
            Controls.Add(_cbForAll);
            Controls.Add(buttons);
            AcceptButton = btYes;
            CancelButton = btNo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 170);
            Text = "Conflict";
        }

        /// <summary>Yes goes on with the change of the object, No keeps it; uiCount conflicts of the kind are pending, this one included.</summary>
        public DialogResult ShowConflictedObjectDialog(Conflicts eType, IODObject obj, uint uiCount, IWin32Window owner)
        {
            if (_eKeptResult != DialogResult.None)
                return _eKeptResult;
            string stObject = "16#" + obj.Index.ToString("X4") + (obj.SubIndex >= 0 ? ":16#" + obj.SubIndex.ToString("X2") : string.Empty) + " '" + obj.ParameterName + "'";
            _lbText.Text = string.Format(GetQuestion(eType), stObject);
            _cbForAll.Text = string.Format("Do the same for the other {0} objects", uiCount - 1);
            _cbForAll.Checked = false;
            _cbForAll.Visible = uiCount > 1;
            DialogResult eResult = ShowDialog(owner);
            if (eResult != DialogResult.Yes)
                eResult = DialogResult.No;
            if (_cbForAll.Checked)
                _eKeptResult = eResult;
            return eResult;
        }

        private static string GetQuestion(Conflicts eType)
        {
            switch (eType)
            {
                case Conflicts.DUPLICATE_OBJECT: return "The object {0} exists already. Replace it?";
                case Conflicts.SUBOBJECTS_DELETE_REQUEST: return "Deleting the object {0} deletes its sub-objects too. Delete it?";
                case Conflicts.INVALID_VALUE: return "The object {0} has an invalid value. Change it anyway?";
                case Conflicts.IORANGE_OBJECT: return "The object {0} belongs to an I/O range. Changing it deletes the I/O ranges. Go on?";
                case Conflicts.SDORANGE_OBJECT: return "The object {0} belongs to an SDO range. Changing it deletes the SDO ranges. Go on?";
                case Conflicts.MANDATORY_OBJECT: return "The object {0} is mandatory for the device. Change it anyway?";
                default: return "Mapped objects of {0} were deleted before. Go on?";
            }
        }
    }
}
