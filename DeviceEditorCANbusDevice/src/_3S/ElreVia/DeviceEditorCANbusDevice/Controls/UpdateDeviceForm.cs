/*
 * Presents a list of update information in a tree table view with Update and Cancel buttons. The
 * caller assigns UpdateInfo, which wraps the list in a new model for the view. Until then, the
 * view's model is the null set in InitializeComponent. Enter and Escape act as Update and Cancel
 * through AcceptButton and CancelButton.
 */
using System.ComponentModel;
using System.Windows.Forms;

using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.UpdateDevice;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
    /// <summary>
    /// Dialog that lists device update information. The Update button closes it with
    /// DialogResult.OK.
    /// </summary>
    public class UpdateDeviceForm : Form
    {
        private PELTELOR.ElreVia.Controls.Controls.TreeTableView _UpdateDeviceView;
        private Button _btUpdate;
        private Button _btCancel;
        private Label label1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Backing field for UpdateInfo. It stays null until the property is first assigned.
        /// </summary>
        private LList<UpdateInformation> _UpdateInfo;

        /// <summary>
        /// Initializes a new instance of the UpdateDeviceForm class.
        /// </summary>
        public UpdateDeviceForm()
        {
            InitializeComponent();
        }

        public LList<UpdateInformation> UpdateInfo
        {
            get
            {
                return _UpdateInfo;
            }
            // Each assignment replaces the view's model with a new one built from the given list.
            // Setting the list is what makes it appear in the view.
            set
            {
                _UpdateInfo = value;
                this._UpdateDeviceView.Model = new UpdateDeviceModel( _UpdateInfo );
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose. The base call runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateDeviceForm));
            this._btUpdate = new System.Windows.Forms.Button();
            this._btCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this._UpdateDeviceView = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
            this.SuspendLayout();
            // 
            // _btUpdate
            // 
            resources.ApplyResources(this._btUpdate, "_btUpdate");
            this._btUpdate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btUpdate.Name = "_btUpdate";
            this._btUpdate.UseVisualStyleBackColor = true;
            // 
            // _btCancel
            // 
            resources.ApplyResources(this._btCancel, "_btCancel");
            this._btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btCancel.Name = "_btCancel";
            this._btCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _UpdateDeviceView
            // 
            this._UpdateDeviceView.AllowColumnReorder = false;
            resources.ApplyResources(this._UpdateDeviceView, "_UpdateDeviceView");
            this._UpdateDeviceView.AutoRestoreSelection = true;
            this._UpdateDeviceView.BackColor = System.Drawing.SystemColors.Window;
            this._UpdateDeviceView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._UpdateDeviceView.DoNotShrinkColumnsAutomatically = false;
            this._UpdateDeviceView.ForceFocusOnClick = false;
            this._UpdateDeviceView.GridLines = false;
            this._UpdateDeviceView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._UpdateDeviceView.ImmediateEdit = false;
            this._UpdateDeviceView.Indent = 20;
            this._UpdateDeviceView.KeepColumnWidthsAdjusted = true;
            this._UpdateDeviceView.Model = null;
            this._UpdateDeviceView.MultiSelect = true;
            this._UpdateDeviceView.Name = "_UpdateDeviceView";
            this._UpdateDeviceView.NoSearchStrings = false;
            this._UpdateDeviceView.OnlyWhenFocused = false;
            this._UpdateDeviceView.OpenEditOnDblClk = false;
            this._UpdateDeviceView.ReadOnly = false;
            this._UpdateDeviceView.Scrollable = true;
            this._UpdateDeviceView.ShowLines = true;
            this._UpdateDeviceView.ShowPlusMinus = true;
            this._UpdateDeviceView.ShowRootLines = false;
            this._UpdateDeviceView.ToggleOnDblClk = false;
            // 
            // UpdateDeviceForm
            // 
            this.AcceptButton = this._btUpdate;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btCancel;
            this.Controls.Add(this.label1);
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._btUpdate);
            this.Controls.Add(this._UpdateDeviceView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateDeviceForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
