namespace PELTELOR.ElreVia.RepTool
{
    partial class ReleaseLibSettings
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._basePathTextBox = new System.Windows.Forms.TextBox();
            this._basePathLabel = new System.Windows.Forms.Label();
            this._svnUserLabel = new System.Windows.Forms.Label();
            this._svnPasswordLabel = new System.Windows.Forms.Label();
            this._svnRepositoryLabel = new System.Windows.Forms.Label();
            this._basePathButton = new System.Windows.Forms.Button();
            this._svnRepositoryTextBox = new System.Windows.Forms.TextBox();
            this._svnUserTextBox = new System.Windows.Forms.TextBox();
            this._svnPasswordTextBox = new System.Windows.Forms.TextBox();
            this._cancelButton = new System.Windows.Forms.Button();
            this._okButton = new System.Windows.Forms.Button();
            this._libPasswordTextBox = new System.Windows.Forms.TextBox();
            this._libUserTextBox = new System.Windows.Forms.TextBox();
            this._libPasswordLabel = new System.Windows.Forms.Label();
            this._libUserLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _basePathTextBox
            // 
            this._basePathTextBox.Location = new System.Drawing.Point(203, 14);
            this._basePathTextBox.Name = "_basePathTextBox";
            this._basePathTextBox.Size = new System.Drawing.Size(210, 20);
            this._basePathTextBox.TabIndex = 0;
            // 
            // _basePathLabel
            // 
            this._basePathLabel.AutoSize = true;
            this._basePathLabel.Location = new System.Drawing.Point(12, 17);
            this._basePathLabel.Name = "_basePathLabel";
            this._basePathLabel.Size = new System.Drawing.Size(176, 13);
            this._basePathLabel.TabIndex = 1;
            this._basePathLabel.Text = "Base path for local library repository:";
            // 
            // _svnUserLabel
            // 
            this._svnUserLabel.AutoSize = true;
            this._svnUserLabel.Location = new System.Drawing.Point(12, 69);
            this._svnUserLabel.Name = "_svnUserLabel";
            this._svnUserLabel.Size = new System.Drawing.Size(57, 13);
            this._svnUserLabel.TabIndex = 2;
            this._svnUserLabel.Text = "SVN User:";
            // 
            // _svnPasswordLabel
            // 
            this._svnPasswordLabel.AutoSize = true;
            this._svnPasswordLabel.Location = new System.Drawing.Point(12, 95);
            this._svnPasswordLabel.Name = "_svnPasswordLabel";
            this._svnPasswordLabel.Size = new System.Drawing.Size(81, 13);
            this._svnPasswordLabel.TabIndex = 3;
            this._svnPasswordLabel.Text = "SVN Password:";
            // 
            // _svnRepositoryLabel
            // 
            this._svnRepositoryLabel.AutoSize = true;
            this._svnRepositoryLabel.Location = new System.Drawing.Point(12, 43);
            this._svnRepositoryLabel.Name = "_svnRepositoryLabel";
            this._svnRepositoryLabel.Size = new System.Drawing.Size(85, 13);
            this._svnRepositoryLabel.TabIndex = 4;
            this._svnRepositoryLabel.Text = "SVN Repository:";
            // 
            // _basePathButton
            // 
            this._basePathButton.Location = new System.Drawing.Point(419, 12);
            this._basePathButton.Name = "_basePathButton";
            this._basePathButton.Size = new System.Drawing.Size(29, 23);
            this._basePathButton.TabIndex = 5;
            this._basePathButton.Text = "...";
            this._basePathButton.UseVisualStyleBackColor = true;
            this._basePathButton.Click += new System.EventHandler(this._basePathButton_Click);
            // 
            // _svnRepositoryTextBox
            // 
            this._svnRepositoryTextBox.Location = new System.Drawing.Point(203, 40);
            this._svnRepositoryTextBox.Name = "_svnRepositoryTextBox";
            this._svnRepositoryTextBox.Size = new System.Drawing.Size(210, 20);
            this._svnRepositoryTextBox.TabIndex = 6;
            this._svnRepositoryTextBox.Text = "svn://";
            // 
            // _svnUserTextBox
            // 
            this._svnUserTextBox.Location = new System.Drawing.Point(203, 66);
            this._svnUserTextBox.Name = "_svnUserTextBox";
            this._svnUserTextBox.Size = new System.Drawing.Size(210, 20);
            this._svnUserTextBox.TabIndex = 7;
            // 
            // _svnPasswordTextBox
            // 
            this._svnPasswordTextBox.Location = new System.Drawing.Point(203, 92);
            this._svnPasswordTextBox.Name = "_svnPasswordTextBox";
            this._svnPasswordTextBox.PasswordChar = '*';
            this._svnPasswordTextBox.Size = new System.Drawing.Size(210, 20);
            this._svnPasswordTextBox.TabIndex = 8;
            // 
            // _cancelButton
            // 
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.Location = new System.Drawing.Point(248, 179);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(200, 23);
            this._cancelButton.TabIndex = 14;
            this._cancelButton.Text = "Cancel";
            this._cancelButton.UseVisualStyleBackColor = true;
            // 
            // _okButton
            // 
            this._okButton.Location = new System.Drawing.Point(12, 179);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(200, 23);
            this._okButton.TabIndex = 13;
            this._okButton.Text = "OK";
            this._okButton.UseVisualStyleBackColor = true;
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _libPasswordTextBox
            // 
            this._libPasswordTextBox.Location = new System.Drawing.Point(203, 144);
            this._libPasswordTextBox.Name = "_libPasswordTextBox";
            this._libPasswordTextBox.PasswordChar = '*';
            this._libPasswordTextBox.Size = new System.Drawing.Size(210, 20);
            this._libPasswordTextBox.TabIndex = 12;
            // 
            // _libUserTextBox
            // 
            this._libUserTextBox.Location = new System.Drawing.Point(203, 118);
            this._libUserTextBox.Name = "_libUserTextBox";
            this._libUserTextBox.Size = new System.Drawing.Size(210, 20);
            this._libUserTextBox.TabIndex = 10;
            // 
            // _libPasswordLabel
            // 
            this._libPasswordLabel.AutoSize = true;
            this._libPasswordLabel.Location = new System.Drawing.Point(12, 147);
            this._libPasswordLabel.Name = "_libPasswordLabel";
            this._libPasswordLabel.Size = new System.Drawing.Size(90, 13);
            this._libPasswordLabel.TabIndex = 11;
            this._libPasswordLabel.Text = "Library Password:";
            // 
            // _libUserLabel
            // 
            this._libUserLabel.AutoSize = true;
            this._libUserLabel.Location = new System.Drawing.Point(12, 121);
            this._libUserLabel.Name = "_libUserLabel";
            this._libUserLabel.Size = new System.Drawing.Size(66, 13);
            this._libUserLabel.TabIndex = 9;
            this._libUserLabel.Text = "Library User:";
            // 
            // ReleaseLibSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 214);
            this.Controls.Add(this._libPasswordTextBox);
            this.Controls.Add(this._libUserTextBox);
            this.Controls.Add(this._libPasswordLabel);
            this.Controls.Add(this._libUserLabel);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._svnPasswordTextBox);
            this.Controls.Add(this._svnUserTextBox);
            this.Controls.Add(this._svnRepositoryTextBox);
            this.Controls.Add(this._basePathButton);
            this.Controls.Add(this._svnRepositoryLabel);
            this.Controls.Add(this._svnPasswordLabel);
            this.Controls.Add(this._svnUserLabel);
            this.Controls.Add(this._basePathLabel);
            this.Controls.Add(this._basePathTextBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReleaseLibSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox _basePathTextBox;
        private System.Windows.Forms.Label _basePathLabel;
        private System.Windows.Forms.Label _svnUserLabel;
        private System.Windows.Forms.Label _svnPasswordLabel;
        private System.Windows.Forms.Label _svnRepositoryLabel;
        private System.Windows.Forms.Button _basePathButton;
        private System.Windows.Forms.TextBox _svnRepositoryTextBox;
        private System.Windows.Forms.TextBox _svnUserTextBox;
        private System.Windows.Forms.TextBox _svnPasswordTextBox;
        private System.Windows.Forms.Button _cancelButton;
        private System.Windows.Forms.Button _okButton;
        private System.Windows.Forms.TextBox _libPasswordTextBox;
        private System.Windows.Forms.TextBox _libUserTextBox;
        private System.Windows.Forms.Label _libPasswordLabel;
        private System.Windows.Forms.Label _libUserLabel;
    }
}
