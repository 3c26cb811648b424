using PELTELOR.ElreVia.Core.UI;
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
        }

        #endregion

        /// <summary>
        /// The caller reads the answer from DialogResult, which the Yes, No and Cancel buttons set.
        /// </summary>
        public string Message
        {
            get { return _messageLabel.Text; }
            set { _messageLabel.Text = value; }
        }

        /// <summary>
        /// This button has no DialogResult, so the dialog stays open after configuring.
        /// </summary>
        private void _configureButton_Click(object sender, EventArgs e)
        {
            Common.Configuration.ShowConfigurationDialog();
        }
    }
}
