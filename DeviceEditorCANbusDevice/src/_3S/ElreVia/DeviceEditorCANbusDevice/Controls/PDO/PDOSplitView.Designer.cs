namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PDO
{
    partial class PDOSplitView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDOSplitView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._RPDOEditor = new PDOEditorControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._TPDOEditor = new PDOEditorControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._RPDOEditor);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _RPDOEditor
            // 
            resources.ApplyResources(this._RPDOEditor, "_RPDOEditor");
            this._RPDOEditor.Name = "_RPDOEditor";
            this._RPDOEditor.NodeID = ((uint)(0u));
            this._RPDOEditor.PDOInfo = null;
            this._RPDOEditor.ReadOnly = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._TPDOEditor);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // _TPDOEditor
            // 
            resources.ApplyResources(this._TPDOEditor, "_TPDOEditor");
            this._TPDOEditor.Name = "_TPDOEditor";
            this._TPDOEditor.NodeID = ((uint)(0u));
            this._TPDOEditor.PDOInfo = null;
            this._TPDOEditor.PDOType = PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages.PDOType.TPDO;
            this._TPDOEditor.ReadOnly = false;
            // 
            // PDOSplitView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "PDOSplitView";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private PDOEditorControl _RPDOEditor;
        private System.Windows.Forms.GroupBox groupBox2;
        private PDOEditorControl _TPDOEditor;
    }
}
