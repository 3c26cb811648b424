/*
 * Shows a caller-supplied comment text in a fixed-size dialog without an icon or taskbar entry.
 * The caller creates it, passes the text to Initialize and then shows it. The single close button
 * is both the accept and the cancel button, so Enter and Escape both close the dialog with
 * DialogResult.OK.
 */
#region Using
using System.ComponentModel;
using System.Windows.Forms;

using PELTELOR.ElreVia.Core.OnlineHelp;
#endregion

namespace PELTELOR.ElreVia.ProjectArchive
{
    /// <summary>
    /// Dialog to display the description for a ProjectArchive.
    /// </summary>
    [AssociatedOnlineHelpTopic("core.FileCommands.File.chm::/Project_Archive_Extract_Archive.htm")]
    public class DisplayCommentDialog : Form
    {
        /// <summary>
        /// Creates a new DisplayCommentDialog.
        /// </summary>
        public DisplayCommentDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the dialog.
        /// </summary>
        /// <param name="stComment">The description for a ProjectArchive.</param>
        public void Initialize(string stComment)
        {
            // InitializeComponent makes the text box read-only, so the user can select and copy
            // the text but not change it.
            _textBox.Text = stComment;
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private TextBox _textBox;
        private Button _closeButton;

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

        private void InitializeComponent()
        {
            Label label1;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DisplayCommentDialog));
            this._textBox = new TextBox();
            this._closeButton = new Button();
            label1 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // _textBox
            // 
            resources.ApplyResources(this._textBox, "_textBox");
            this._textBox.Name = "_textBox";
            this._textBox.ReadOnly = true;
            // 
            // _closeButton
            // 
            this._closeButton.DialogResult = DialogResult.OK;
            resources.ApplyResources(this._closeButton, "_closeButton");
            this._closeButton.Name = "_closeButton";
            this._closeButton.UseVisualStyleBackColor = true;
            // 
            // DisplayCommentDialog
            // 
            this.AcceptButton = this._closeButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._closeButton;
            this.Controls.Add(this._textBox);
            this.Controls.Add(this._closeButton);
            this.Controls.Add(label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisplayCommentDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
