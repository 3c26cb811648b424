namespace PELTELOR.ElreVia.DeviceEditorProfibus
{
    partial class DPMasterGroupForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DPMasterGroupForm));
            this._btCancel = new System.Windows.Forms.Button();
            this._btOk = new System.Windows.Forms.Button();
            this._groupParameterTree = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
            this._ckbFreezeMode = new System.Windows.Forms.CheckBox();
            this._ckbSyncMode = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this._panelGroups = new System.Windows.Forms.Panel();
            this._panelMode = new System.Windows.Forms.Panel();
            this._btGlobalGroup = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this._panelGroups.SuspendLayout();
            this._panelMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btCancel
            // 
            resources.ApplyResources(this._btCancel, "_btCancel");
            this._btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btCancel.Name = "_btCancel";
            this._btCancel.UseVisualStyleBackColor = true;
            // 
            // _btOk
            // 
            resources.ApplyResources(this._btOk, "_btOk");
            this._btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btOk.Name = "_btOk";
            this._btOk.UseVisualStyleBackColor = true;
            // 
            // _groupParameterTree
            // 
            resources.ApplyResources(this._groupParameterTree, "_groupParameterTree");
            this._groupParameterTree.BackColor = System.Drawing.SystemColors.Window;
            this._groupParameterTree.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._groupParameterTree.DoNotShrinkColumnsAutomatically = false;
            this._groupParameterTree.GridLines = true;
            this._groupParameterTree.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this._groupParameterTree.HideSelection = false;
            this._groupParameterTree.ImmediateEdit = true;
            this._groupParameterTree.Indent = 20;
            this._groupParameterTree.KeepColumnWidthsAdjusted = false;
            this._groupParameterTree.Model = null;
            this._groupParameterTree.MultiSelect = true;
            this._groupParameterTree.Name = "_groupParameterTree";
            this._groupParameterTree.OpenEditOnDblClk = true;
            this._groupParameterTree.ReadOnly = false;
            this._groupParameterTree.Scrollable = true;
            this._groupParameterTree.ShowLines = false;
            this._groupParameterTree.ShowPlusMinus = false;
            this._groupParameterTree.ShowRootLines = false;
            this._groupParameterTree.BeforeEdit += new PELTELOR.ElreVia.Controls.Controls.TreeTableViewEditEventHandler(this._groupParameterTree_BeforeEdit);
            // 
            // _ckbFreezeMode
            // 
            resources.ApplyResources(this._ckbFreezeMode, "_ckbFreezeMode");
            this._ckbFreezeMode.Name = "_ckbFreezeMode";
            this._ckbFreezeMode.UseVisualStyleBackColor = true;
            // 
            // _ckbSyncMode
            // 
            resources.ApplyResources(this._ckbSyncMode, "_ckbSyncMode");
            this._ckbSyncMode.Name = "_ckbSyncMode";
            this._ckbSyncMode.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this._panelGroups);
            this.panel1.Controls.Add(this._panelMode);
            this.panel1.Name = "panel1";
            // 
            // _panelGroups
            // 
            this._panelGroups.Controls.Add(this._groupParameterTree);
            resources.ApplyResources(this._panelGroups, "_panelGroups");
            this._panelGroups.Name = "_panelGroups";
            // 
            // _panelMode
            // 
            this._panelMode.Controls.Add(this._ckbFreezeMode);
            this._panelMode.Controls.Add(this._ckbSyncMode);
            resources.ApplyResources(this._panelMode, "_panelMode");
            this._panelMode.Name = "_panelMode";
            // 
            // _btGlobalGroup
            // 
            resources.ApplyResources(this._btGlobalGroup, "_btGlobalGroup");
            this._btGlobalGroup.Name = "_btGlobalGroup";
            this._btGlobalGroup.UseVisualStyleBackColor = true;
            this._btGlobalGroup.Click += new System.EventHandler(this._btGlobalGroup_Click);
            // 
            // DPMasterGroupForm
            // 
            this.AcceptButton = this._btOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btCancel;
            this.Controls.Add(this._btGlobalGroup);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._btOk);
            this.Controls.Add(this._btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DPMasterGroupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.DPMasterGroupForm_Shown);
            this.panel1.ResumeLayout(false);
            this._panelGroups.ResumeLayout(false);
            this._panelMode.ResumeLayout(false);
            this._panelMode.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.Button _btOk;
        private PELTELOR.ElreVia.Controls.Controls.TreeTableView _groupParameterTree;
        private System.Windows.Forms.CheckBox _ckbFreezeMode;
        private System.Windows.Forms.CheckBox _ckbSyncMode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel _panelGroups;
        private System.Windows.Forms.Panel _panelMode;
        private System.Windows.Forms.Button _btGlobalGroup;
    }
}
