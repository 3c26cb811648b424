namespace PELTELOR.ElreVia.CFCEditor
{
    partial class EditWorkingSheetDialog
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
            System.Windows.Forms.GroupBox groupBox1;
            System.Windows.Forms.GroupBox groupBox2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditWorkingSheetDialog));
            this._implicitDimensionsRadioButton = new System.Windows.Forms.RadioButton();
            this._heightLabel2 = new System.Windows.Forms.Label();
            this._widthLabel2 = new System.Windows.Forms.Label();
            this._heightLabel1 = new System.Windows.Forms.Label();
            this._widthLabel1 = new System.Windows.Forms.Label();
            this._heightTextBox = new System.Windows.Forms.TextBox();
            this._widthTextBox = new System.Windows.Forms.TextBox();
            this._explicitDimensionsRadioButton = new System.Windows.Forms.RadioButton();
            this._yOffsetLabel1 = new System.Windows.Forms.Label();
            this._xOffsetLabel1 = new System.Windows.Forms.Label();
            this._yOffsetLabel2 = new System.Windows.Forms.Label();
            this._xOffsetLabel2 = new System.Windows.Forms.Label();
            this._yOffsetTextBox = new System.Windows.Forms.TextBox();
            this._xOffsetTextBox = new System.Windows.Forms.TextBox();
            this._moveCheckBox = new System.Windows.Forms.CheckBox();
            this._cancelButton = new System.Windows.Forms.Button();
            this._okButton = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(this._implicitDimensionsRadioButton);
            groupBox1.Controls.Add(this._heightLabel2);
            groupBox1.Controls.Add(this._widthLabel2);
            groupBox1.Controls.Add(this._heightLabel1);
            groupBox1.Controls.Add(this._widthLabel1);
            groupBox1.Controls.Add(this._heightTextBox);
            groupBox1.Controls.Add(this._widthTextBox);
            groupBox1.Controls.Add(this._explicitDimensionsRadioButton);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // _implicitDimensionsRadioButton
            // 
            resources.ApplyResources(this._implicitDimensionsRadioButton, "_implicitDimensionsRadioButton");
            this._implicitDimensionsRadioButton.Name = "_implicitDimensionsRadioButton";
            this._implicitDimensionsRadioButton.TabStop = true;
            this._implicitDimensionsRadioButton.UseVisualStyleBackColor = true;
            this._implicitDimensionsRadioButton.CheckedChanged += new System.EventHandler(this._implicitDimensionsRadioButton_CheckedChanged);
            // 
            // _heightLabel2
            // 
            resources.ApplyResources(this._heightLabel2, "_heightLabel2");
            this._heightLabel2.Name = "_heightLabel2";
            // 
            // _widthLabel2
            // 
            resources.ApplyResources(this._widthLabel2, "_widthLabel2");
            this._widthLabel2.Name = "_widthLabel2";
            // 
            // _heightLabel1
            // 
            resources.ApplyResources(this._heightLabel1, "_heightLabel1");
            this._heightLabel1.Name = "_heightLabel1";
            // 
            // _widthLabel1
            // 
            resources.ApplyResources(this._widthLabel1, "_widthLabel1");
            this._widthLabel1.Name = "_widthLabel1";
            // 
            // _heightTextBox
            // 
            resources.ApplyResources(this._heightTextBox, "_heightTextBox");
            this._heightTextBox.Name = "_heightTextBox";
            // 
            // _widthTextBox
            // 
            resources.ApplyResources(this._widthTextBox, "_widthTextBox");
            this._widthTextBox.Name = "_widthTextBox";
            // 
            // _explicitDimensionsRadioButton
            // 
            resources.ApplyResources(this._explicitDimensionsRadioButton, "_explicitDimensionsRadioButton");
            this._explicitDimensionsRadioButton.Name = "_explicitDimensionsRadioButton";
            this._explicitDimensionsRadioButton.TabStop = true;
            this._explicitDimensionsRadioButton.UseVisualStyleBackColor = true;
            this._explicitDimensionsRadioButton.CheckedChanged += new System.EventHandler(this._explicitDimensionsRadioButton_CheckedChanged);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(this._yOffsetLabel1);
            groupBox2.Controls.Add(this._xOffsetLabel1);
            groupBox2.Controls.Add(this._yOffsetLabel2);
            groupBox2.Controls.Add(this._xOffsetLabel2);
            groupBox2.Controls.Add(this._yOffsetTextBox);
            groupBox2.Controls.Add(this._xOffsetTextBox);
            groupBox2.Controls.Add(this._moveCheckBox);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // _yOffsetLabel1
            // 
            resources.ApplyResources(this._yOffsetLabel1, "_yOffsetLabel1");
            this._yOffsetLabel1.Name = "_yOffsetLabel1";
            // 
            // _xOffsetLabel1
            // 
            resources.ApplyResources(this._xOffsetLabel1, "_xOffsetLabel1");
            this._xOffsetLabel1.Name = "_xOffsetLabel1";
            // 
            // _yOffsetLabel2
            // 
            resources.ApplyResources(this._yOffsetLabel2, "_yOffsetLabel2");
            this._yOffsetLabel2.Name = "_yOffsetLabel2";
            // 
            // _xOffsetLabel2
            // 
            resources.ApplyResources(this._xOffsetLabel2, "_xOffsetLabel2");
            this._xOffsetLabel2.Name = "_xOffsetLabel2";
            // 
            // _yOffsetTextBox
            // 
            resources.ApplyResources(this._yOffsetTextBox, "_yOffsetTextBox");
            this._yOffsetTextBox.Name = "_yOffsetTextBox";
            // 
            // _xOffsetTextBox
            // 
            resources.ApplyResources(this._xOffsetTextBox, "_xOffsetTextBox");
            this._xOffsetTextBox.Name = "_xOffsetTextBox";
            // 
            // _moveCheckBox
            // 
            resources.ApplyResources(this._moveCheckBox, "_moveCheckBox");
            this._moveCheckBox.Name = "_moveCheckBox";
            this._moveCheckBox.UseVisualStyleBackColor = true;
            this._moveCheckBox.CheckedChanged += new System.EventHandler(this._moveCheckBox_CheckedChanged);
            // 
            // _cancelButton
            // 
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.UseVisualStyleBackColor = true;
            // 
            // _okButton
            // 
            this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.Name = "_okButton";
            this._okButton.UseVisualStyleBackColor = true;
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // EditWorkingSheetDialog
            // 
            this.AcceptButton = this._okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancelButton;
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(groupBox2);
            this.Controls.Add(groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditWorkingSheetDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RadioButton _implicitDimensionsRadioButton;
        private System.Windows.Forms.Label _heightLabel2;
        private System.Windows.Forms.Label _widthLabel2;
        private System.Windows.Forms.Label _heightLabel1;
        private System.Windows.Forms.Label _widthLabel1;
        private System.Windows.Forms.TextBox _heightTextBox;
        private System.Windows.Forms.TextBox _widthTextBox;
        private System.Windows.Forms.RadioButton _explicitDimensionsRadioButton;
        private System.Windows.Forms.CheckBox _moveCheckBox;
        private System.Windows.Forms.TextBox _yOffsetTextBox;
        private System.Windows.Forms.TextBox _xOffsetTextBox;
        private System.Windows.Forms.Label _yOffsetLabel1;
        private System.Windows.Forms.Label _xOffsetLabel1;
        private System.Windows.Forms.Label _yOffsetLabel2;
        private System.Windows.Forms.Label _xOffsetLabel2;
        private System.Windows.Forms.Button _cancelButton;
        private System.Windows.Forms.Button _okButton;
    }
}
