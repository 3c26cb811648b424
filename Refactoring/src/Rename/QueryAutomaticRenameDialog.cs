/*
 * Asks whether to rename automatically: Yes, No and Cancel close the dialog with the matching
 * dialog result, and Enter and Escape map to Yes and Cancel. The configure button opens the
 * refactoring configuration without closing the dialog.
 */
using PELTELOR.ElreVia.Refactoring;
using System;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Refactoring.Rename
{
    public partial class QueryAutomaticRenameDialog : Form
    {
        #region Initialization

        public QueryAutomaticRenameDialog()
        {
            InitializeComponent();
            // The resources hold the texts only; the places are set here.
            ClientSize = new System.Drawing.Size(400, 117);
            _messageLabel.SetBounds(12, 9, 375, 60);
            _configureButton.SetBounds(12, 80, 90, 25);
            _yesButton.SetBounds(150, 80, 75, 25);
            _noButton.SetBounds(231, 80, 75, 25);
            _cancelButton.SetBounds(312, 80, 75, 25);
        }

        #endregion

        /// <summary>
        /// Text shown to the user; set it before showing the dialog.
        /// </summary>
        public string Message
        {
            get { return _messageLabel.Text; }
            set { _messageLabel.Text = value; }
        }

        private void _configureButton_Click(object sender, EventArgs e)
        {
            Common.Configuration.ShowConfigurationDialog();
        }
    }
}
