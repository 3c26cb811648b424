/*
 * Modal dialog for the library base path, the SVN repository, the SVN credentials and the library
 * credentials. The six-argument constructor fills both the backing fields and the text boxes. The
 * read-only properties return the backing fields, not the text boxes, so typed edits count only
 * when OK copies all six boxes into the fields. Closing by Cancel keeps the constructor values,
 * except for a base path picked through the folder browser, which is stored at once.
 */
using System;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.RepTool
{
    public partial class ReleaseLibSettings : Form
    {
        private String _stBasePath = "";
        private String _stSVNRepository = "";
        private String _stSVNUser = "";
        private String _stSVNPassword = "";
        private String _stLibUser = "";
        private String _stLibPassword = "";

        public ReleaseLibSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The chained this() call runs InitializeComponent first, so the text boxes exist before
        /// they are filled.
        /// </summary>
        public ReleaseLibSettings(String BasePath, String SVNRepository, String SVNUser, String SVNPassword, String LibUser, String LibPassword)
            : this()
        {
            _stBasePath = BasePath;
            _basePathTextBox.Text = BasePath;

            _stSVNRepository = SVNRepository;
            _svnRepositoryTextBox.Text = SVNRepository;

            _stSVNUser = SVNUser;
            _svnUserTextBox.Text = SVNUser;

            _stSVNPassword = SVNPassword;
            _svnPasswordTextBox.Text = SVNPassword;

            _stLibUser = LibUser;
            _libUserTextBox.Text = LibUser;

            _stLibPassword = LibPassword;
            _libPasswordTextBox.Text = LibPassword;
        }

        private void _basePathButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDlg = new FolderBrowserDialog();

            // Cancelling the folder browser leaves both the field and the text box unchanged.
            if (folderBrowserDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _stBasePath = folderBrowserDlg.SelectedPath;
                _basePathTextBox.Text = folderBrowserDlg.SelectedPath;
            }
        }

        public String BasePath { get { return _stBasePath; } }
        public String SVNRepository { get { return _stSVNRepository; } }
        public String SVNUser { get { return _stSVNUser; } }
        public String SVNPassword { get { return _stSVNPassword; } }
        public String LibUser { get { return _stLibUser; } }
        public String LibPassword { get { return _stLibPassword; } }

        private void _okButton_Click(object sender, EventArgs e)
        {
            _stBasePath = _basePathTextBox.Text;
            _stSVNRepository = _svnRepositoryTextBox.Text;
            _stSVNUser = _svnUserTextBox.Text;
            _stSVNPassword = _svnPasswordTextBox.Text;
            _stLibUser = _libUserTextBox.Text;
            _stLibPassword = _libPasswordTextBox.Text;

            // Setting DialogResult lets the caller's ShowDialog return OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }
}
