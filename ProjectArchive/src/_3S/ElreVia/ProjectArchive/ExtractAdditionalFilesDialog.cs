/*
 * Lets the user choose, for each additional file in a project archive, whether it is extracted to
 * the project location (the "$PROJECT$" marker), to a specific folder, or not at all (null).
 * Initialize wraps the file list and earlier choices in an AdditionalFilesModel shown by the tree
 * table view, and it must run before AdditionalFilesToExtract is read. The radio buttons and the
 * folder text box write one choice for all selected nodes into the model. UpdateControlStates then
 * shows the selection's common choice in the controls, and a reentrancy flag keeps those control
 * writes from feeding back into the model. On OK, every target folder other than the marker must
 * exist, or the dialog stays open.
 */
#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Utilities;
#endregion

namespace PELTELOR.ElreVia.ProjectArchive
{
    /// <summary>
    /// Dialog to select additional files for a project archive for extraction.
    /// </summary>
    [AssociatedOnlineHelpTopic("core.FileCommands.File.chm::/Project_Archive_Extract_Archive.htm")]
    public class ExtractAdditionalFilesDialog : Form
    {
        /// <summary>
        /// Maps each additional file to its target folder, the "$PROJECT$" marker or null, and is
        /// created in Initialize.
        /// </summary>
        private AdditionalFilesModel _model;
        /// <summary>
        /// Read only by UpdateControlStates to decide whether the project option can be enabled.
        /// </summary>
        private bool _bProjectFileIncluded;
        /// <summary>
        /// Set while UpdateControlStates changes controls, so that the change handlers those
        /// changes raise return at once.
        /// </summary>
        private bool _bDuringUpdateControlStates;

        /// <summary>
        /// Creates a new ExtractAdditionalFilesDialog.
        /// </summary>
        public ExtractAdditionalFilesDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the dialog.
        /// </summary>
        /// <param name="additionalFiles">The additional files in the project archive.</param>
        /// <param name="additionalFilesToExtract">The already selected files for extraction.</param>
        /// <param name="bProjectFileIncluded">Is a project file included in the project archive?</param>
        internal void Initialize(IEnumerable<string> additionalFiles, IDictionary<string, string> additionalFilesToExtract, bool bProjectFileIncluded)
        {
            _model = new AdditionalFilesModel(additionalFiles, additionalFilesToExtract);
            _treeTableView.Model = _model;
            _bProjectFileIncluded = bProjectFileIncluded;
        }

        /// <summary>
        /// Returns the set of additional files for extracting.
        /// </summary>
        internal IDictionary<string, string> AdditionalFilesToExtract
        {
            get { return _model.AdditionalFilesToExtract; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs once the controls exist; with no selection all option controls end up unchecked
            // and disabled.
            UpdateControlStates();
        }

        private void UpdateControlStates()
        {
            // Unchecking the radio buttons below raises CheckedChanged, whose handlers call back
            // here, so the flag stops the recursion on both sides.
            if (_bDuringUpdateControlStates)
                return;
            try
            {
                _bDuringUpdateControlStates = true;

                // All three options are cleared first, so a selection with mixed choices shows
                // none of them checked.
                bool bSelected = _treeTableView.SelectedNodes.Count > 0;
                _extractProjectRadioButton.Checked = false;
                _extractSpecificRadioButton.Checked = false;
                _doNotExtractRadioButton.Checked = false;
                if (bSelected)
                {
                    // Encodes the common choice of the selection: -2 nothing seen yet, 0 project,
                    // 1 specific folder, 2 not extracted, -1 mixed. For example, one file with
                    // null and one with "$PROJECT$" gives 2 and then -1.
                    int iSelectedState = -2;
                    string stFolder = null;
                    foreach (TreeTableViewNode node in _treeTableView.SelectedNodes)
                    {
                        AdditionalFileNode afnode = _treeTableView.GetModelNode(node) as AdditionalFileNode;
                        Debug.Assert(afnode != null);
                        string stThisFolder = _model.GetExtractToFolder(afnode.AdditionalFile);
                        if (stThisFolder == null)
                        {
                            if (iSelectedState == -2)
                                iSelectedState = 2;
                            else if (iSelectedState != 2)
                                iSelectedState = -1;
                        }
                        else if (stThisFolder == "$PROJECT$")
                        {
                            if (iSelectedState == -2)
                                iSelectedState = 0;
                            else if (iSelectedState != 0)
                                iSelectedState = -1;
                        }
                        else
                        {
                            if (iSelectedState == -2)
                                iSelectedState = 1;
                            else if (iSelectedState != 1)
                                iSelectedState = -1;
                            // stFolder stays null if no selected file has a specific folder, holds
                            // the shared folder if they all agree, and becomes empty if they
                            // differ; for example C:\A and C:\B give "".
                            if (stFolder == null)
                                stFolder = stThisFolder;
                            else if (stFolder != stThisFolder)
                                stFolder = string.Empty;
                        }
                    }
                    // For -1 no case matches, so every option stays unchecked.
                    switch (iSelectedState)
                    {
                        case 0: _extractProjectRadioButton.Checked = true; break;
                        case 1: _extractSpecificRadioButton.Checked = true; break;
                        case 2: _doNotExtractRadioButton.Checked = true; break;
                    }
                    // If no selected file has a specific folder, the box keeps its earlier text,
                    // and that text is what choosing the specific option then applies.
                    if (stFolder != null)
                        _extractSpecificTextBox.Text = stFolder;
                }
                // The project option is offered only when the archive contains a project file.
                _extractProjectRadioButton.Enabled = _bProjectFileIncluded && bSelected;
                _extractSpecificRadioButton.Enabled = bSelected;
                _extractSpecificTextBox.Enabled = _extractSpecificRadioButton.Checked && bSelected;
                _extractSpecificButton.Enabled = _extractSpecificRadioButton.Checked && bSelected;
                _doNotExtractRadioButton.Enabled = bSelected;

                // Splits the view width minus a scroll bar equally between the columns using
                // integer division; a width of 417 with a 17-pixel scroll bar gives 200 for each
                // of two columns.
                int iWidth = (_treeTableView.Width - SystemInformation.VerticalScrollBarWidth) / 2;
                foreach (ColumnHeader header in _treeTableView.Columns)
                    header.Width = iWidth;
            }
            finally
            {
                // Cleared in finally so that an exception cannot leave every handler permanently
                // muted.
                _bDuringUpdateControlStates = false;
            }
        }

        /// <summary>
        /// Builds a new list of the model nodes behind the current selection, which the model then
        /// updates as a group.
        /// </summary>
        private IEnumerable<AdditionalFileNode> GetSelectedNodes()
        {
            LList<AdditionalFileNode> nodes = new LList<AdditionalFileNode>();
            foreach (TreeTableViewNode node in _treeTableView.SelectedNodes)
            {
                AdditionalFileNode afnode = (AdditionalFileNode)_treeTableView.GetModelNode(node);
                nodes.Add(afnode);
            }
            return nodes;
        }

        private void _treeTableView_SelectionChanged(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        private void _extractProjectRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (_bDuringUpdateControlStates)
                return;
            // Refreshes the controls afterwards so that the text box and the browse button follow
            // the new choice.
            _model.SetExtractToFolder(GetSelectedNodes(), "$PROJECT$");
            UpdateControlStates();
        }

        private void _extractSpecificRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (_bDuringUpdateControlStates)
                return;
            _model.SetExtractToFolder(GetSelectedNodes(), _extractSpecificTextBox.Text);
            UpdateControlStates();
        }

        private void _doNotExtractRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (_bDuringUpdateControlStates)
                return;
            // A null folder marks the selected files as not extracted.
            _model.SetExtractToFolder(GetSelectedNodes(), null);
            UpdateControlStates();
        }

        private void _extractSpecificTextBox_TextChanged(object sender, EventArgs e)
        {
            if (_bDuringUpdateControlStates)
                return;
            // Writes the folder on every keystroke; when UpdateControlStates itself sets the text,
            // the flag skips this handler.
            _model.SetExtractToFolder(GetSelectedNodes(), _extractSpecificTextBox.Text);
            UpdateControlStates();
        }

        private void _extractSpecificButton_Click(object sender, EventArgs e)
        {
            // Starts browsing at the current text; accepting a folder assigns the text, which
            // raises TextChanged and so updates the model.
            _folderBrowserDialog.SelectedPath = _extractSpecificTextBox.Text;
            if (_folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                _extractSpecificTextBox.Text = _folderBrowserDialog.SelectedPath;
        }

        /// <summary>
        /// Checks the entries in model order and stops at the first folder that does not exist,
        /// naming that file and folder in the error.
        /// </summary>
        private void _okButton_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, string> sSelectedFile in _model.AdditionalFilesToExtract)
            {
                if (sSelectedFile.Value != "$PROJECT$")
                {
                    if (!System.IO.Directory.Exists(sSelectedFile.Value))
                    {
                        SystemInstances.Engine.MessageService.Error(string.Format(Properties.Resources.InvalidFolder, sSelectedFile.Value, sSelectedFile.Key));
                        // Setting None cancels the close that the OK button's DialogResult would
                        // cause, so the user can correct the folder.
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
            }
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private Button _okButton;
        private Button _cancelButton;
        private Label label1;
        private TreeTableView _treeTableView;
        private TextBox _extractSpecificTextBox;
        private RadioButton _extractSpecificRadioButton;
        private RadioButton _doNotExtractRadioButton;
        private RadioButton _extractProjectRadioButton;
        private Button _extractSpecificButton;
        private FolderBrowserDialog _folderBrowserDialog;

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
        /// Sizes, positions and texts come from the resource file through ApplyResources.
        /// MultiSelect lets one choice apply to many files, and the event wiring below connects the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            GroupBox groupBox1;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExtractAdditionalFilesDialog));
            this._extractProjectRadioButton = new RadioButton();
            this._extractSpecificButton = new Button();
            this._extractSpecificTextBox = new TextBox();
            this._extractSpecificRadioButton = new RadioButton();
            this._doNotExtractRadioButton = new RadioButton();
            this._treeTableView = new TreeTableView();
            this.label1 = new Label();
            this._okButton = new Button();
            this._cancelButton = new Button();
            this._folderBrowserDialog = new FolderBrowserDialog();
            groupBox1 = new GroupBox();
            groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this._extractProjectRadioButton);
            groupBox1.Controls.Add(this._extractSpecificButton);
            groupBox1.Controls.Add(this._extractSpecificTextBox);
            groupBox1.Controls.Add(this._extractSpecificRadioButton);
            groupBox1.Controls.Add(this._doNotExtractRadioButton);
            groupBox1.Controls.Add(this._treeTableView);
            groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // _extractProjectRadioButton
            // 
            resources.ApplyResources(this._extractProjectRadioButton, "_extractProjectRadioButton");
            this._extractProjectRadioButton.Name = "_extractProjectRadioButton";
            this._extractProjectRadioButton.TabStop = true;
            this._extractProjectRadioButton.UseVisualStyleBackColor = true;
            this._extractProjectRadioButton.CheckedChanged += new EventHandler(this._extractProjectRadioButton_CheckedChanged);
            // 
            // _extractSpecificButton
            // 
            resources.ApplyResources(this._extractSpecificButton, "_extractSpecificButton");
            this._extractSpecificButton.Name = "_extractSpecificButton";
            this._extractSpecificButton.UseVisualStyleBackColor = true;
            this._extractSpecificButton.Click += new EventHandler(this._extractSpecificButton_Click);
            // 
            // _extractSpecificTextBox
            // 
            resources.ApplyResources(this._extractSpecificTextBox, "_extractSpecificTextBox");
            this._extractSpecificTextBox.Name = "_extractSpecificTextBox";
            this._extractSpecificTextBox.TextChanged += new EventHandler(this._extractSpecificTextBox_TextChanged);
            // 
            // _extractSpecificRadioButton
            // 
            resources.ApplyResources(this._extractSpecificRadioButton, "_extractSpecificRadioButton");
            this._extractSpecificRadioButton.Name = "_extractSpecificRadioButton";
            this._extractSpecificRadioButton.TabStop = true;
            this._extractSpecificRadioButton.UseVisualStyleBackColor = true;
            this._extractSpecificRadioButton.CheckedChanged += new EventHandler(this._extractSpecificRadioButton_CheckedChanged);
            // 
            // _doNotExtractRadioButton
            // 
            resources.ApplyResources(this._doNotExtractRadioButton, "_doNotExtractRadioButton");
            this._doNotExtractRadioButton.Name = "_doNotExtractRadioButton";
            this._doNotExtractRadioButton.TabStop = true;
            this._doNotExtractRadioButton.UseVisualStyleBackColor = true;
            this._doNotExtractRadioButton.CheckedChanged += new EventHandler(this._doNotExtractRadioButton_CheckedChanged);
            // 
            // _treeTableView
            // 
            this._treeTableView.BackColor = System.Drawing.SystemColors.Window;
            this._treeTableView.BorderStyle = BorderStyle.Fixed3D;
            this._treeTableView.DoNotShrinkColumnsAutomatically = false;
            this._treeTableView.GridLines = false;
            this._treeTableView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this._treeTableView.HideSelection = false;
            this._treeTableView.ImmediateEdit = false;
            this._treeTableView.Indent = 20;
            this._treeTableView.KeepColumnWidthsAdjusted = false;
            resources.ApplyResources(this._treeTableView, "_treeTableView");
            this._treeTableView.Model = null;
            this._treeTableView.MultiSelect = true;
            this._treeTableView.Name = "_treeTableView";
            this._treeTableView.OpenEditOnDblClk = false;
            this._treeTableView.ReadOnly = false;
            this._treeTableView.Scrollable = true;
            this._treeTableView.ShowLines = false;
            this._treeTableView.ShowPlusMinus = false;
            this._treeTableView.ShowRootLines = false;
            this._treeTableView.SelectionChanged += new EventHandler(this._treeTableView_SelectionChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _okButton
            // 
            this._okButton.DialogResult = DialogResult.OK;
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.Name = "_okButton";
            this._okButton.UseVisualStyleBackColor = true;
            this._okButton.Click += new EventHandler(this._okButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.UseVisualStyleBackColor = true;
            // 
            // _folderBrowserDialog
            // 
            resources.ApplyResources(this._folderBrowserDialog, "_folderBrowserDialog");
            // 
            // ExtractAdditionalFilesDialog
            // 
            this.AcceptButton = this._okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._cancelButton;
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadAdditionalFilesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
