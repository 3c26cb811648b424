using PELTELOR.ElreVia.Refactoring;
namespace PELTELOR.ElreVia.Refactoring.Rename
{
    partial class QueryAutomaticRenameDialog
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryAutomaticRenameDialog));
            this._configureButton = new System.Windows.Forms.Button();
            this._yesButton = new System.Windows.Forms.Button();
            this._noButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this._messageLabel = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _configureButton
            // 
            resources.ApplyResources(this._configureButton, "_configureButton");
            this._configureButton.Name = "_configureButton";
            this.toolTip1.SetToolTip(this._configureButton, resources.GetString("_configureButton.ToolTip"));
            this._configureButton.UseVisualStyleBackColor = true;
            this._configureButton.Click += new System.EventHandler(this._configureButton_Click);
            // 
            // _yesButton
            // 
            resources.ApplyResources(this._yesButton, "_yesButton");
            this._yesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this._yesButton.Name = "_yesButton";
            this.toolTip1.SetToolTip(this._yesButton, resources.GetString("_yesButton.ToolTip"));
            this._yesButton.UseVisualStyleBackColor = true;
            // 
            // _noButton
            // 
            resources.ApplyResources(this._noButton, "_noButton");
            this._noButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this._noButton.Name = "_noButton";
            this.toolTip1.SetToolTip(this._noButton, resources.GetString("_noButton.ToolTip"));
            this._noButton.UseVisualStyleBackColor = true;
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.Name = "_cancelButton";
            this.toolTip1.SetToolTip(this._cancelButton, resources.GetString("_cancelButton.ToolTip"));
            this._cancelButton.UseVisualStyleBackColor = true;
            // 
            // _messageLabel
            // 
            resources.ApplyResources(this._messageLabel, "_messageLabel");
            this._messageLabel.Name = "_messageLabel";
            // 
            // QueryAutomaticRenameDialog
            // 
            this.AcceptButton = this._yesButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancelButton;
            this.Controls.Add(this._messageLabel);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._noButton);
            this.Controls.Add(this._yesButton);
            this.Controls.Add(this._configureButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QueryAutomaticRenameDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button _configureButton;
        private System.Windows.Forms.Button _yesButton;
        private System.Windows.Forms.Button _noButton;
        private System.Windows.Forms.Button _cancelButton;
        private System.Windows.Forms.Label _messageLabel;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
