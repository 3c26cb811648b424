namespace PELTELOR.ElreVia.RepTool
{
    partial class ReleaseLibrariesUI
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._librariesListBox = new System.Windows.Forms.CheckedListBox();
            this._refreshList = new System.Windows.Forms.Button();
            this._releaseSelectedLibsButton = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(489, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.toolStripSeparator1,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.settingsToolStripMenuItem.Text = "Settings...";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.Settings_Show);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // _librariesListBox
            // 
            this._librariesListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._librariesListBox.CheckOnClick = true;
            this._librariesListBox.FormattingEnabled = true;
            this._librariesListBox.HorizontalScrollbar = true;
            this._librariesListBox.Location = new System.Drawing.Point(12, 27);
            this._librariesListBox.Name = "_librariesListBox";
            this._librariesListBox.Size = new System.Drawing.Size(465, 364);
            this._librariesListBox.TabIndex = 1;
            // 
            // _refreshList
            // 
            this._refreshList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._refreshList.Location = new System.Drawing.Point(12, 413);
            this._refreshList.Name = "_refreshList";
            this._refreshList.Size = new System.Drawing.Size(210, 23);
            this._refreshList.TabIndex = 2;
            this._refreshList.Text = "Refresh list of libraries";
            this._refreshList.UseVisualStyleBackColor = true;
            this._refreshList.Click += new System.EventHandler(this._refreshList_Click);
            // 
            // _releaseSelectedLibsButton
            // 
            this._releaseSelectedLibsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._releaseSelectedLibsButton.Location = new System.Drawing.Point(267, 413);
            this._releaseSelectedLibsButton.Name = "_releaseSelectedLibsButton";
            this._releaseSelectedLibsButton.Size = new System.Drawing.Size(210, 23);
            this._releaseSelectedLibsButton.TabIndex = 3;
            this._releaseSelectedLibsButton.Text = "Release selected libraries";
            this._releaseSelectedLibsButton.UseVisualStyleBackColor = true;
            this._releaseSelectedLibsButton.Click += new System.EventHandler(this._releaseSelectedLibsButton_Click);
            // 
            // ReleaseLibrariesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 448);
            this.Controls.Add(this._releaseSelectedLibsButton);
            this.Controls.Add(this._refreshList);
            this.Controls.Add(this._librariesListBox);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ReleaseLibrariesUI";
            this.ShowIcon = false;
            this.Text = "Release Libraries";
            this.Shown += new System.EventHandler(this.Settings_Show);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.Button _refreshList;
        private System.Windows.Forms.Button _releaseSelectedLibsButton;
        private System.Windows.Forms.CheckedListBox _librariesListBox;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
