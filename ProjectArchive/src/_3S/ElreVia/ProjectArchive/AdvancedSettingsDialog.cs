/*
 * Lets the user pick one device repository and one library repository from two drop-down lists,
 * and shows the chosen one's location beside each list. The caller first fills both lists with
 * Initialize, then shows the form and reads SelectedDeviceRepositoryPath and
 * SelectedLibraryRepositoryPath afterwards. Choosing an entry, by the user or by the preselection
 * in the refill methods, raises a SelectedIndexChanged handler. That handler writes the location
 * in parentheses into a label and turns file URIs into local paths. The OK and Cancel buttons
 * close the form only through their DialogResult values.
 */
#region Using
using System;
using System.ComponentModel;
using System.Windows.Forms;

using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.LibManObject;
#endregion

namespace PELTELOR.ElreVia.ProjectArchive
{
    /// <summary>
    /// Advanced dialog for special settings during the extraction of a project.
    /// </summary>
    public class AdvancedSettingsDialog : Form
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public AdvancedSettingsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before showing the dialog. A null array leaves that list as it is. If no entry
        /// matches the given path, nothing is preselected and the matching Selected...Path property
        /// returns null.
        /// </summary>
        public void Initialize(IRepositorySource[] deviceRepositories, string stSelectedDeviceRepositoryPath, IManagedLibraryRepository[] libraryRepositories, string stSelectedLibraryRepositoryPath)
        {
            // Each refill touches only its own combo box and label, so the order of these two
            // calls does not matter.
            RefillDeviceRepositoryList(deviceRepositories, stSelectedDeviceRepositoryPath);
            RefillLibraryRepositoryList(libraryRepositories, stSelectedLibraryRepositoryPath);
        }
        
        /// <summary>
        /// The LocationUrl of the chosen device repository, or null while nothing is selected.
        /// </summary>
        public string SelectedDeviceRepositoryPath
        {
            get
            {
                // Items are added to this private combo box only by RefillDeviceRepositoryList, so
                // the cast holds for every entry.
                IRepositorySource source = (IRepositorySource)_deviceRepComboBox.SelectedItem;
                if (source == null)
                    return null;
                return source.LocationUrl;
            }
        }

        /// <summary>
        /// The RootFolder of the chosen library repository, or null while nothing is selected.
        /// </summary>
        public string SelectedLibraryRepositoryPath
        {
            get
            {
                IManagedLibraryRepository item = (IManagedLibraryRepository)_libraryRepComboBox.SelectedItem;
                if (item == null)
                    return null;
                return item.RootFolder;
            }
        }

        private void RefillDeviceRepositoryList(IRepositorySource[] repositories, string stSelectedDeviceRepositoryPath)
        {
            if (repositories == null)
                return;
            try
            {
                // BeginUpdate holds off redrawing while the list is rebuilt. The finally block
                // makes sure EndUpdate runs even if adding an item throws.
                _deviceRepComboBox.BeginUpdate();
                // Clearing the items also clears the selection. If no new entry matches, the path
                // label keeps its old text, because the handler writes it only while an item is
                // selected.
                _deviceRepComboBox.Items.Clear();
                foreach (IRepositorySource source in repositories)
                {
                    _deviceRepComboBox.Items.Add(source);
                    // This is an exact string comparison. If several entries match, the last one
                    // stays selected. Setting SelectedItem raises SelectedIndexChanged, so the
                    // path label is filled here too.
                    if (source.LocationUrl == stSelectedDeviceRepositoryPath)
                        _deviceRepComboBox.SelectedItem = source;
                }
            }
            finally
            {
                _deviceRepComboBox.EndUpdate();
            }
        }

        private void RefillLibraryRepositoryList(IManagedLibraryRepository[] repositories, string stSelectedLibraryRepositoryPath)
        {
            if (repositories == null)
                return;
            try
            {
                _libraryRepComboBox.BeginUpdate();
                _libraryRepComboBox.Items.Clear();
                foreach (IManagedLibraryRepository item in repositories)
                {
                    _libraryRepComboBox.Items.Add(item);
                    // This uses the same exact-match, last-match-wins rule as the device list.
                    // Selecting an item here fills _libraryRepPathLabel through
                    // OnLibrariesRepositoriesSelectedIndexChanged.
                    if (item.RootFolder == stSelectedLibraryRepositoryPath)
                        _libraryRepComboBox.SelectedItem = item;
                }
            }
            finally
            {
                _libraryRepComboBox.EndUpdate();
            }
        }

        private void OnDeviceRepositoriesSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_deviceRepComboBox.SelectedItem != null && _deviceRepComboBox.SelectedItem as IRepositorySource != null)
            {
                // The Uri constructor throws for a relative or malformed string, so this line
                // needs LocationUrl to be an absolute URI.
                Uri url = new Uri(((IRepositorySource)_deviceRepComboBox.SelectedItem).LocationUrl);
                if (url.IsFile)
                    _deviceRepPathLabel.Text = "(" + url.LocalPath + ")";
                else
                    _deviceRepPathLabel.Text ="(" + ((IRepositorySource)_deviceRepComboBox.SelectedItem).LocationUrl + ")";
            }
        }

        private void OnLibrariesRepositoriesSelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the device handler, this goes through NormalizePath, so a RootFolder that is
            // a plain folder path or cannot be parsed still shows, unchanged.
            if (_libraryRepComboBox.SelectedItem != null && _libraryRepComboBox.SelectedItem as IManagedLibraryRepository != null)
                _libraryRepPathLabel.Text = "(" + NormalizePath(((IManagedLibraryRepository)_libraryRepComboBox.SelectedItem).RootFolder) + ")";
        }

        /// <summary>
        /// Turns a file URI into a local path. A string that is not a file URI, or cannot be parsed
        /// as a URI at all, comes back unchanged.
        /// </summary>
        private static string NormalizePath(string stPath)
        {
            try
            {
                // A plain absolute Windows path such as "C:\Libs" also parses as a file URI, and
                // LocalPath gives back "C:\Libs", so such paths are unchanged too.
                Uri url = new Uri(stPath);
                if (url.IsFile)
                    return url.LocalPath;
                return stPath;
            }
            catch
            {
                // A relative path such as "Libs" makes the Uri constructor throw and ends up here.
                return stPath;
            }
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private ComboBox _deviceRepComboBox;
        private GroupBox _repGroupBox;
        private Button _okButton;
        private Button _cancelButton;
        private Label _deviceRepPathLabel;
        private Label _libraryRepPathLabel;
        private ComboBox _libraryRepComboBox;
        private Label _installDevicesToLabel;
        private Label _installLibrariesToLabel;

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

        /// <summary>
        /// Texts, positions and sizes come from the form's resources through ApplyResources. Both
        /// combo boxes use DropDownList style, so only listed repositories can be chosen, never
        /// typed text.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AdvancedSettingsDialog));
            this._deviceRepComboBox = new ComboBox();
            this._repGroupBox = new GroupBox();
            this._installLibrariesToLabel = new Label();
            this._libraryRepComboBox = new ComboBox();
            this._installDevicesToLabel = new Label();
            this._deviceRepPathLabel = new Label();
            this._okButton = new Button();
            this._cancelButton = new Button();
            this._libraryRepPathLabel = new Label();
            this._repGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _deviceRepComboBox
            // 
            resources.ApplyResources(this._deviceRepComboBox, "_deviceRepComboBox");
            this._deviceRepComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this._deviceRepComboBox.Name = "_deviceRepComboBox";
            this._deviceRepComboBox.SelectedIndexChanged += new EventHandler(this.OnDeviceRepositoriesSelectedIndexChanged);
            // 
            // _repGroupBox
            // 
            this._repGroupBox.Controls.Add(this._libraryRepComboBox);
            this._repGroupBox.Controls.Add(this._deviceRepComboBox);
            this._repGroupBox.Controls.Add(this._libraryRepPathLabel);
            this._repGroupBox.Controls.Add(this._deviceRepPathLabel);
            this._repGroupBox.Controls.Add(this._installDevicesToLabel);
            this._repGroupBox.Controls.Add(this._installLibrariesToLabel);
            resources.ApplyResources(this._repGroupBox, "_repGroupBox");
            this._repGroupBox.Name = "_repGroupBox";
            this._repGroupBox.TabStop = false;
            // 
            // _installLibrariesToLabel
            // 
            resources.ApplyResources(this._installLibrariesToLabel, "_installLibrariesToLabel");
            this._installLibrariesToLabel.Name = "_installLibrariesToLabel";
            // 
            // _libraryRepComboBox
            // 
            resources.ApplyResources(this._libraryRepComboBox, "_libraryRepComboBox");
            this._libraryRepComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this._libraryRepComboBox.Name = "_libraryRepComboBox";
            this._libraryRepComboBox.SelectedIndexChanged += new EventHandler(this.OnLibrariesRepositoriesSelectedIndexChanged);
            // 
            // _installDevicesToLabel
            // 
            resources.ApplyResources(this._installDevicesToLabel, "_installDevicesToLabel");
            this._installDevicesToLabel.Name = "_installDevicesToLabel";
            // 
            // _deviceRepPathLabel
            // 
            resources.ApplyResources(this._deviceRepPathLabel, "_deviceRepPathLabel");
            this._deviceRepPathLabel.Name = "_deviceRepPathLabel";
            // 
            // _okButton
            // 
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.DialogResult = DialogResult.OK;
            this._okButton.Name = "_okButton";
            this._okButton.UseVisualStyleBackColor = true;
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.DialogResult = DialogResult.Cancel;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.UseVisualStyleBackColor = true;
            // 
            // _libraryRepPathLabel
            // 
            resources.ApplyResources(this._libraryRepPathLabel, "_libraryRepPathLabel");
            this._libraryRepPathLabel.Name = "_libraryRepPathLabel";
            // 
            // AdvancedSettingsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._repGroupBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this._repGroupBox.ResumeLayout(false);
            this._repGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
