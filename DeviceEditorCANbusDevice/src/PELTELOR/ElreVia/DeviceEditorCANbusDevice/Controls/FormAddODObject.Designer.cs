namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls {
    
    
    partial class FormAddODObject {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.NumericUpDown _numIndex;

        private System.Windows.Forms.Label label1;

        private PELTELOR.ElreVia.Controls.Controls.TreeTableView _templateTree;

        private System.Windows.Forms.Button _btAdd;

        private System.Windows.Forms.Button _btCancel;

        private System.Windows.Forms.Label label3;

        private PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.ExtendedErrorProvider _ErrorProvider;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
                if (_model != null)
                    _model.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddODObject));
            this.label1 = new System.Windows.Forms.Label();
            this._btAdd = new System.Windows.Forms.Button();
            this._btCancel = new System.Windows.Forms.Button();
            this._numIndex = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this._templateTree = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
            this._ErrorProvider = new PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.ExtendedErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this._numIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _btAdd
            // 
            resources.ApplyResources(this._btAdd, "_btAdd");
            this._btAdd.Name = "_btAdd";
            this._btAdd.UseVisualStyleBackColor = true;
            this._btAdd.Click += new System.EventHandler(this._btAdd_Click);
            // 
            // _btCancel
            // 
            resources.ApplyResources(this._btCancel, "_btCancel");
            this._btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btCancel.Name = "_btCancel";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _numIndex
            // 
            this._numIndex.Hexadecimal = true;
            resources.ApplyResources(this._numIndex, "_numIndex");
            this._numIndex.Maximum = new decimal(new int[] {
                    65535,
                    0,
                    0,
                    0});
            this._numIndex.Name = "_numIndex";
            this._numIndex.Value = new decimal(new int[] {
                    4096,
                    0,
                    0,
                    0});
            this._numIndex.ValueChanged += new System.EventHandler(this._numIndex_ValueChanged);
            this._numIndex.Enter += new System.EventHandler(this._numIndex_Enter);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _templateTree
            // 
            this._templateTree.AllowColumnReorder = false;
            resources.ApplyResources(this._templateTree, "_templateTree");
            this._templateTree.AutoRestoreSelection = true;
            this._templateTree.BackColor = System.Drawing.SystemColors.Window;
            this._templateTree.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._templateTree.DoNotShrinkColumnsAutomatically = false;
            this._templateTree.ForceFocusOnClick = false;
            this._templateTree.GridLines = false;
            this._templateTree.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this._templateTree.HideSelection = false;
            this._templateTree.ImmediateEdit = false;
            this._templateTree.Indent = 20;
            this._templateTree.KeepColumnWidthsAdjusted = false;
            this._templateTree.Model = null;
            this._templateTree.MultiSelect = true;
            this._templateTree.Name = "_templateTree";
            this._templateTree.NoSearchStrings = false;
            this._templateTree.OnlyWhenFocused = false;
            this._templateTree.OpenEditOnDblClk = false;
            this._templateTree.ReadOnly = false;
            this._templateTree.Scrollable = true;
            this._templateTree.ShowLines = true;
            this._templateTree.ShowPlusMinus = true;
            this._templateTree.ShowRootLines = true;
            this._templateTree.ToggleOnDblClk = false;
            this._templateTree.SelectionChanged += new System.EventHandler(this._templateTree_SelectionChanged);
            this._templateTree.Load += new System.EventHandler(this._templateTree_Load);
            this._templateTree.DoubleClick += new System.EventHandler(this._templateTree_DoubleClick);
            // 
            // _ErrorProvider
            // 
            this._ErrorProvider.AssociatedControl = this._btAdd;
            this._ErrorProvider.ContainerControl = this;
            this._ErrorProvider.WarningIcon = ((System.Drawing.Icon)(resources.GetObject("_ErrorProvider.WarningIcon")));
            // 
            // FormAddODObject
            // 
            this.AcceptButton = this._btAdd;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btCancel;
            this.Controls.Add(this._numIndex);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._btAdd);
            this.Controls.Add(this._templateTree);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddODObject";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.FormAddODObject_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAddODObject_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this._numIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
