/*
 * A modal dialog that searches libraries for text and shows the matches in a tree table. The Find
 * button gets a library browser from the managed library manager, creating it only once. It then
 * fills a fresh results model and shows the number of libraries and nodes found. Selecting a
 * result sets SelectedLibrary to the name of the library that owns the selection. Details, or a
 * double click, opens the details dialog for that library. UpdateControlStates switches the
 * enabled controls and the Enter key target between typing, searching and finished. The search
 * options and the pick list are loaded from OptionsHelper when the dialog opens and saved after
 * each search.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.Core.OnlineHelp;
using Ifc = PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
    [AssociatedOnlineHelpTopic("core.libmaneditor.librarymanager.chm::/add_library.htm")]
    public class FindLibraryDialog : Form
    {
        #region Private members

        /// <summary>
        /// Created on the first search and reused for later searches. It stays null if creation
        /// threw, so the next search tries again.
        /// </summary>
        ILibraryBrowser _libraryBrowser;
        /// <summary>
        /// Passed unchanged to the model's Find; the caller sets it through LibraryFilter before
        /// searching.
        /// </summary>
        string[] _libraryFilter;
        /// <summary>
        /// Set while UpdateControlStates runs, so a nested call made from an event handler during
        /// the update returns immediately.
        /// </summary>
        private bool _bInUpdateControlStates;
        /// <summary>
        /// Name of the library that owns the current selection, or null; it is recomputed on each
        /// selection change.
        /// </summary>
        string _stSelectedLibrary;
        /// <summary>
        /// Non-null only while GetLibraryBrowser is creating the browser, which is the only time
        /// Cancel sets its Aborting flag.
        /// </summary>
        ProgressTreeTableModel _progressModel;

        #endregion

        #region Construction

        /// <remarks>
        /// Required designer variable.
        /// </remarks>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox _findWhatComboBox;
        private System.Windows.Forms.CheckBox _matchCaseCheckBox;
        private System.Windows.Forms.CheckBox _includeCommentsCheckBox;
        private System.Windows.Forms.Button _findButton;
        private System.Windows.Forms.GroupBox _resultGroupBox;
        private System.Windows.Forms.Button _cancelButton;
        private System.Windows.Forms.Button _detailsButton;
        private System.Windows.Forms.Label _resultLabel;
        private System.Windows.Forms.Button _okButton;
        private PELTELOR.ElreVia.Controls.Controls.TreeTableView _resultView;

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        public FindLibraryDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region Intenal Properties

        internal string[] LibraryFilter
        {
            get { return _libraryFilter; }
            set { _libraryFilter = value; }
        }

        internal string SelectedLibrary
        {
            get { return _stSelectedLibrary; }
        }

        #endregion

        #region Overridables

         /// <summary>
        /// This method is called by the Windows Forms environment to load a form.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Restores the option values saved after the last search.
            _matchCaseCheckBox.Checked = OptionsHelper.FindLibraryMatchCase;
            _includeCommentsCheckBox.Checked = OptionsHelper.FindLibraryIncludeComments;
            _findWhatComboBox.Items.Clear();

            String[] stPickList = OptionsHelper.FindLibraryPickList;
            foreach (string stPickedItem in stPickList)
            {
                _findWhatComboBox.Items.Add(stPickedItem);
            }
            // Preselecting the first pick list entry also fills the search text, which the
            // TextChanged state then uses to enable Find.
            if (_findWhatComboBox.Items.Count > 0)
            {
                _findWhatComboBox.SelectedIndex = 0;
            }
            _resultLabel.Text = string.Empty;
            UpdateControlStates(State.TextChanged);
        }

        #endregion

        #region Private implementation

        /// <summary>
        /// Each search builds a new model that replaces the previous results.
        /// </summary>
        void Find()
        {
            ILibraryBrowser browser = GetLibraryBrowser();
            FindResultsTreeTableModel model = new FindResultsTreeTableModel(browser);
            int nNumLibraries = 0;
            int nNumNodes = 0;
            // Both counts are filled by reference and are then formatted into the result label.
            model.Find(_findWhatComboBox.Text, _matchCaseCheckBox.Checked, _includeCommentsCheckBox.Checked, _libraryFilter, ref nNumLibraries, ref nNumNodes);
            _resultView.Model = model;
            _resultView.ExpandAll();
            _resultLabel.Text = string.Format(Strings.FindLibraryResult, nNumLibraries, nNumNodes);
        }

        private void _findButton_Click(object sender, EventArgs e)
        {
            // Keeps the modal dialog open after this click.
            DialogResult = DialogResult.None;
            try
            {
                // Disables every control except Cancel for the duration of the search.
                UpdateControlStates(State.Searching);
                Find();
            }
            finally
            {
                // Runs even if Find throws, so the controls are always re-enabled; the first
                // result is then focused and selected.
                UpdateControlStates(State.SearchFinished);
                if (this._resultView.Nodes.Count > 0)
                {
                    this._resultView.Nodes[0].Focus(0);
                    this._resultView.Nodes[0].Selected = true;
                    this._resultView.Focus();
                }
            }
            // These lines are reached only when Find did not throw, so a failed search saves no
            // options and adds nothing to the pick list.
            OptionsHelper.FindLibraryMatchCase = _matchCaseCheckBox.Checked;
            OptionsHelper.FindLibraryIncludeComments = _includeCommentsCheckBox.Checked;
            OptionsHelper.AddToFindLibraryPickList(_findWhatComboBox.Text);
        }

        /// <summary>
        /// While the browser is being built, a progress model is shown in the result view. The
        /// single column is stretched to the view width minus both borders; for example, a
        /// 300-pixel view with 1-pixel borders gives 298. If creation fails, the error message is
        /// shown and null is returned. The finally block always detaches the progress model, so
        /// Find can set its own model.
        /// </summary>
        ILibraryBrowser GetLibraryBrowser()
        {
            Debug.Assert(Common.ManagedLibraryMgr is IManagedLibraryManager6);
            if (_libraryBrowser == null)
            {
                try
                {
                    _progressModel = new ProgressTreeTableModel();
                    _resultView.Model = _progressModel;
                    _resultView.Columns[0].Width = _resultView.Width - 2 * SystemInformation.BorderSize.Width;
                    _libraryBrowser = ((IManagedLibraryManager6)Common.ManagedLibraryMgr).GetLibraryBrowser(_progressModel);
                }
                catch (Exception x)
                {
                    SystemInstances.Engine.MessageService.Error(x.Message);
                }
                finally
                {
                    _resultView.Model = null;
                    _progressModel = null;
                }
            }
            return _libraryBrowser;
        }
       
        /// <summary>
        /// TextChanged and SearchFinished both re-enable the controls and differ only in
        /// AcceptButton. Enter runs Find while the user is typing and presses OK after a search.
        /// Details and OK are enabled only when exactly one node is selected.
        /// </summary>
        private void UpdateControlStates(State state)
        {
            if (_bInUpdateControlStates) return;
            try
            {
                _bInUpdateControlStates = true;
                switch(state)
                {
                    case State.TextChanged:
                        AcceptButton = _findButton;
                        this.SetEnabled(true);
                        _findButton.Enabled = _findWhatComboBox.Text.Length > 0;
                        _detailsButton.Enabled = _resultView.SelectedNodes.Count == 1;
                        _okButton.Enabled = _resultView.SelectedNodes.Count == 1;
                        break;
                    case State.Searching:
                        SetEnabled(false);
                        break;
                    case State.SearchFinished:
                        AcceptButton = _okButton;
                        this.SetEnabled(true);
                        _findButton.Enabled = _findWhatComboBox.Text.Length > 0;
                        _detailsButton.Enabled = _resultView.SelectedNodes.Count == 1;
                        _okButton.Enabled = _resultView.SelectedNodes.Count == 1;
                        break;
                    default:
                        Debug.Fail("Unknown dialog state.");
                        break;
                }
            }
            finally
            {
                _bInUpdateControlStates = false;
            }
        }

        /// <summary>
        /// Walks only the form's direct children, so the controls inside the result group box
        /// follow the group box. Cancel is skipped so it stays usable during a search.
        /// </summary>
        private void SetEnabled(bool bEnabled)
        {
            foreach (Control ctl in Controls)
            {
                if (ctl == _cancelButton) continue;
                ctl.Enabled = bEnabled;
            }
        }

        /// <summary>
        /// If the selected node is not a library node, the library is taken from its parent, which
        /// is the case for a matched node under a library.
        /// </summary>
        private void _resultView_SelectionChanged(object sender, EventArgs e)
        {
            UpdateControlStates(State.SearchFinished);
            _stSelectedLibrary = null;
            if (_resultView.SelectedNodes.Count > 0)
            {
                TreeTableViewNode selectedNode = _resultView.SelectedNodes[0];
                FindResultsLibraryTreeTableNode libNode = _resultView.GetModelNode(selectedNode) as FindResultsLibraryTreeTableNode;
                if (libNode == null)
                {
                    libNode = _resultView.GetModelNode(selectedNode.Parent) as FindResultsLibraryTreeTableNode;
                }
                if (libNode != null)
                {
                    _stSelectedLibrary = libNode.Name;
                }
            }
        }

        private void _findWhatComboBox_TextChanged(object sender, EventArgs e)
        {
            UpdateControlStates(State.TextChanged);
        }

        /// <remarks>
        /// Also called when double clicking on the result view.
        /// </remarks>
        private void _detailsButton_Click(object sender, EventArgs e)
        {
            // As in the selection handler, a selected matched node resolves to its parent library;
            // if neither node is a library node, nothing opens.
            if (_resultView.SelectedNodes.Count == 0)
                return;
            TreeTableViewNode selectedNode = (_resultView.SelectedNodes)[0];
            FindResultsLibraryTreeTableNode libNode = _resultView.GetModelNode(selectedNode) as FindResultsLibraryTreeTableNode;
            if (libNode == null)
            {
                libNode = _resultView.GetModelNode(selectedNode.Parent) as FindResultsLibraryTreeTableNode;
            }
            if (libNode == null)
                return;

            FindResultsNodeTreeTableNode nodeNode = _resultView.GetModelNode(selectedNode) as FindResultsNodeTreeTableNode;
            // Stays Guid.Empty when the library node itself is selected, and is passed as such to
            // the details dialog.
            Guid guidDetailsTabObject = Guid.Empty;
            if (nodeNode != null)
            {
                guidDetailsTabObject = nodeNode.ObjectGuid;
            }
           
            IManagedLibraryRepository repo;
            IManagedLibrary library = Common.ManagedLibraryMgr.FindLibrary(libNode.Name, out repo);
            // If the library or its repository cannot be found by name, the method returns without
            // showing anything.
            if (library == null || repo == null)
            {
                return;
            }
            ManagedLibraryDetailsDialog dlg = new ManagedLibraryDetailsDialog();
            dlg.Initialize(library, repo, guidDetailsTabObject);
            dlg.ShowDialog(this);
        }

        private void _resultView_DoubleClick(object sender, EventArgs e)
        {
            if (_resultView.SelectedNodes.Count == 1)
            {
                _detailsButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Only requests an abort while a progress model exists. The button's Cancel DialogResult
        /// closes the dialog as usual.
        /// </summary>
        private void _cancelButton_Click(object sender, EventArgs e)
        {
            if (_progressModel != null)
            {
                _progressModel.Aborting = true;
            }
        }
        
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindLibraryDialog));
            this._findWhatComboBox = new System.Windows.Forms.ComboBox();
            this._matchCaseCheckBox = new System.Windows.Forms.CheckBox();
            this._includeCommentsCheckBox = new System.Windows.Forms.CheckBox();
            this._findButton = new System.Windows.Forms.Button();
            this._resultGroupBox = new System.Windows.Forms.GroupBox();
            this._resultView = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
            this._resultLabel = new System.Windows.Forms.Label();
            this._detailsButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this._okButton = new System.Windows.Forms.Button();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            this._resultGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // _findWhatComboBox
            // 
            resources.ApplyResources(this._findWhatComboBox, "_findWhatComboBox");
            this._findWhatComboBox.FormattingEnabled = true;
            this._findWhatComboBox.Name = "_findWhatComboBox";
            this._findWhatComboBox.TextChanged += new System.EventHandler(this._findWhatComboBox_TextChanged);
            // 
            // _matchCaseCheckBox
            // 
            resources.ApplyResources(this._matchCaseCheckBox, "_matchCaseCheckBox");
            this._matchCaseCheckBox.Name = "_matchCaseCheckBox";
            this._matchCaseCheckBox.UseVisualStyleBackColor = true;
            // 
            // _includeCommentsCheckBox
            // 
            resources.ApplyResources(this._includeCommentsCheckBox, "_includeCommentsCheckBox");
            this._includeCommentsCheckBox.Name = "_includeCommentsCheckBox";
            this._includeCommentsCheckBox.UseVisualStyleBackColor = true;
            // 
            // _findButton
            // 
            resources.ApplyResources(this._findButton, "_findButton");
            this._findButton.Name = "_findButton";
            this._findButton.UseVisualStyleBackColor = true;
            this._findButton.Click += new System.EventHandler(this._findButton_Click);
            // 
            // _resultGroupBox
            // 
            resources.ApplyResources(this._resultGroupBox, "_resultGroupBox");
            this._resultGroupBox.Controls.Add(this._resultView);
            this._resultGroupBox.Controls.Add(this._resultLabel);
            this._resultGroupBox.Controls.Add(this._detailsButton);
            this._resultGroupBox.Name = "_resultGroupBox";
            this._resultGroupBox.TabStop = false;
            // 
            // _resultView
            // 
            resources.ApplyResources(this._resultView, "_resultView");
            this._resultView.BackColor = System.Drawing.SystemColors.Window;
            this._resultView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._resultView.DoNotShrinkColumnsAutomatically = true;
            this._resultView.GridLines = false;
            this._resultView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._resultView.HideSelection = false;
            this._resultView.ImmediateEdit = false;
            this._resultView.Indent = 20;
            this._resultView.KeepColumnWidthsAdjusted = true;
            this._resultView.Model = null;
            this._resultView.MultiSelect = false;
            this._resultView.Name = "_resultView";
            this._resultView.OpenEditOnDblClk = false;
            this._resultView.ReadOnly = false;
            this._resultView.Scrollable = true;
            this._resultView.ShowLines = true;
            this._resultView.ShowPlusMinus = true;
            this._resultView.ShowRootLines = true;
            this._resultView.SelectionChanged += new System.EventHandler(this._resultView_SelectionChanged);
            this._resultView.DoubleClick += new System.EventHandler(this._resultView_DoubleClick);
            // 
            // _resultLabel
            // 
            resources.ApplyResources(this._resultLabel, "_resultLabel");
            this._resultLabel.Name = "_resultLabel";
            // 
            // _detailsButton
            // 
            resources.ApplyResources(this._detailsButton, "_detailsButton");
            this._detailsButton.Name = "_detailsButton";
            this._detailsButton.UseVisualStyleBackColor = true;
            this._detailsButton.Click += new System.EventHandler(this._detailsButton_Click);
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.UseVisualStyleBackColor = true;
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // _okButton
            // 
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._okButton.Name = "_okButton";
            this._okButton.UseVisualStyleBackColor = true;
            // 
            // FindLibraryDialog
            // 
            this.AcceptButton = this._okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancelButton;
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._resultGroupBox);
            this.Controls.Add(this._findButton);
            this.Controls.Add(this._includeCommentsCheckBox);
            this.Controls.Add(this._matchCaseCheckBox);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(this._findWhatComboBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindLibraryDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this._resultGroupBox.ResumeLayout(false);
            this._resultGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
        #region State enum

        /// <summary>
        /// The three phases that UpdateControlStates handles; any other value hits Debug.Fail.
        /// </summary>
        enum State
        {
            TextChanged,
            Searching,
            SearchFinished
        }

        #endregion
    }
}
