/*
 * A modal Windows Forms dialog that lets the user pick which project archive items to extract, the
 * folder for the project file, destinations for additional files and, optionally, device and
 * library repository paths. Initialize fills the tree model, location text and repository defaults
 * that the click handlers later read. Clicks in a tree row's checkbox area toggle the check state
 * in ArchiveModel. The extract handler checks or creates the target folder, then resolves each
 * additional file to a full destination path. After the dialog closes, the results are read
 * through the internal properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.OnlineHelp;
using static PELTELOR.ElreVia.Core.SystemInstances;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.Utilities;
using d = PELTELOR.ElreVia.ProjectArchive.Properties.Resources;

namespace PELTELOR.ElreVia.ProjectArchive
{
	[AssociatedOnlineHelpTopicAttribute("core.FileCommands.File.chm::/Project_Archive_Extract_Archive.htm")]
	public class ExtractProjectArchiveDialog : Form
	{
		/// <summary>
		/// Identifies the component that ManagedLibraryMgr asks ComponentManager to create.
		/// </summary>
		private static readonly Guid GUID_MANAGEDLIBRARYMANAGER = new Guid("{2846AD45-4AB1-4511-8FB7-FA0376C588D6}");
		/// <summary>
		/// The two static caches are shared by all dialog instances and are filled on first access
		/// through ManagedLibraryMgr and DeviceRepository.
		/// </summary>
		private static IManagedLibraryManager s_managedLibraryMgr;
		private static IDeviceRepository s_repositoryInstance = null;
		/// <summary>
		/// Both repository arrays are filled only when the advanced settings button is shown;
		/// otherwise they stay null.
		/// </summary>
		private IRepositorySource[] _deviceRepositories;
		private IManagedLibraryRepository[] _libraryRepositories;
		private string _stProjectFilePathToExtract;
		private string _stDeviceRepositoryPath;
		private string _stLibraryRepositoryPath;
		
		private ArchiveModel _archiveModel = new ArchiveModel();
		private string _stProjectName;
		private IEnumerable<string> _additionalFiles;
		/// <summary>
		/// Before an extract click, each value is a target folder or the "$PROJECT$" marker for the
		/// extraction location. After a successful click, each value is the full destination file
		/// path.
		/// </summary>
		private IDictionary<string,string> _additionalFilesToExtract = new LDictionary<string,string>();
		private string _stComment;

		private IContainer components;
		private TextBox _locationTextBox;
		private Button _locationButton;
		private Button _cancelButton;
		private Button _extractButton;
		private Button _extractAdditionalFilesButton;
		private Button _showCommentButton;
		private TreeTableView _contentView;
		private FolderBrowserDialog _locationBrowserDialog;
		private Label label1;
		private Button _advancedSettingsButton;

		public ExtractProjectArchiveDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A null stProjectName means no project file is extracted: folder validation is skipped
		/// and ProjectFilePathToExtract stays null. Repositories are loaded only when both the
		/// argument and Common.EnableAdvancedSettings allow advanced settings.
		/// </summary>
		internal void Initialize(string stProjectName, IEnumerable<IProjectArchiveItem> items, IEnumerable<string> additionalFiles, string stComment, bool bShowAdvancedSettings)
		{
			_stProjectName = stProjectName;
			_locationTextBox.Text = OptionsHelper.ExtractProjectLocation;
			_archiveModel.InitializeExtract(items);
			_contentView.Model = _archiveModel;
			_additionalFiles = additionalFiles;
			_stComment = stComment;

			if (!bShowAdvancedSettings || !Common.EnableAdvancedSettings)
			{
				_advancedSettingsButton.Hide();
			}
			else
			{
				// Retrieve IRepositorySource[]
				if (DeviceRepository.Sources != null)
				{
					// If Sources is null, the array and the default device path both stay null.
					_deviceRepositories = new IRepositorySource[DeviceRepository.Sources.Count];
					DeviceRepository.Sources.CopyTo(_deviceRepositories, 0);

					if (_deviceRepositories.Length > 0)
					{
						// Set default device repository path
						_stDeviceRepositoryPath = _deviceRepositories[0].LocationUrl;
					}
					else
					{
						_stDeviceRepositoryPath = null;
					}
				}

				// Retrieve IManagedLibraryRepository[]
				_libraryRepositories = ManagedLibraryMgr.GetAllRepositories();

				// When no library repository exists, the library path keeps its previous value,
				// which is null on a new dialog.
				if (_libraryRepositories.Length > 0)
				{
					// Set default library repository path
					_stLibraryRepositoryPath = _libraryRepositories[0].RootFolder;
				}
			}
		}

		internal string ProjectFilePathToExtract
		{
			get { return _stProjectFilePathToExtract; }
		}

		internal string DeviceRepositoryPath
		{
			get { return _stDeviceRepositoryPath; }
		}

		internal string LibraryRepositoryPath
		{
			get { return _stLibraryRepositoryPath; }
		}

		/// <summary>
		/// Computed on every read from the model's current checks, so it reflects the state at the
		/// moment it is read.
		/// </summary>
		internal IEnumerable<IProjectArchiveItem> ItemsToExtract
		{
			get { return _archiveModel.GetCheckedItems(); }
		}

		internal IDictionary<string,string> AdditionalFilesToExtract
		{
			get { return _additionalFilesToExtract; }
		}

		private static IManagedLibraryManager ManagedLibraryMgr
		{
			get
			{
				if (s_managedLibraryMgr == null)
				{
					s_managedLibraryMgr = (IManagedLibraryManager)ComponentManager.Singleton.CreateInstance(GUID_MANAGEDLIBRARYMANAGER);
				}
				return s_managedLibraryMgr;
			}
		}

		private static IDeviceRepository DeviceRepository
		{
			get
			{
				if (s_repositoryInstance == null)
					s_repositoryInstance = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName);
				return s_repositoryInstance;
			}
		}

		/// <summary>
		/// Only left clicks within the first 20 pixels of column 0 toggle a check. For a cell
		/// starting at X=40, a click at X=59 hits and X=60 misses, because Rectangle.Contains
		/// excludes the right edge.
		/// </summary>
		private void _contentView_MouseDown(object sender, MouseEventArgs e)
		{
			TreeTableViewNode node = _contentView.GetNodeAt(e.X, e.Y);
			if (node != null && e.Button == MouseButtons.Left)
			{
				Rectangle r = node.GetBounds(0, CellBoundsPortion.EntireCell);
				Rectangle checkBoxBounds = new Rectangle(r.X, r.Y, 20/* we need a const value, because rectangle of object treenode is not always big enough for checkboxes*/, r.Height);
				if (checkBoxBounds.Contains(e.X, e.Y))
				{
					try
					{
						// EndUpdate sits in finally so drawing resumes even if SetCheck throws.
						_contentView.BeginUpdate();
						ITreeTableNode o = _contentView.GetModelNode(node);
						// The new state comes from the clicked node alone, so a mixed selection
						// ends up uniformly checked or unchecked.
						bool bNewCheckState = !_archiveModel.IsChecked(o);
						_archiveModel.SetCheck(o, bNewCheckState);
						// Clicking the box of an unselected node changes only that node and leaves
						// the selection alone.
						if (node.Selected)
						{
							// in case, the changed checkbox is part of a multiple selection, 
							// then take over the checkbox state to the whole selection
							foreach (TreeTableViewNode selNode in _contentView.SelectedNodes)
							{
								ITreeTableNode m = _contentView.GetModelNode(selNode);
								_archiveModel.SetCheck(m, bNewCheckState);
							}
						}
					}
					finally
					{
						_contentView.EndUpdate();
					}
				}
			}
		}

		private void _locationButton_Click(object sender, EventArgs e)
		{
			_locationBrowserDialog.SelectedPath = _locationTextBox.Text;
			if (_locationBrowserDialog.ShowDialog(this) == DialogResult.OK)
			{
				_locationTextBox.Text = _locationBrowserDialog.SelectedPath;
			}
		}

		/// <summary>
		/// The extract button carries DialogResult.OK, so the form closes after this handler unless
		/// a step sets DialogResult to None to keep it open.
		/// </summary>
		private void _extractButton_Click(object sender, EventArgs e)
		{
			string stPrompt;
			if (_stProjectName != null)		// if a project file shall be extracted to be opened in the application
			{
				// check if folder is valid
				if (string.IsNullOrEmpty(_locationTextBox.Text) || _locationTextBox.Text.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
				{
					SystemInstances.Engine.MessageService.Error(d.LocationRequired);
					DialogResult = DialogResult.None;
					return;
				}

				// check if folder exists
				if (!Directory.Exists(_locationTextBox.Text))
				{
					// If the user declines to create the folder, or creation throws, the dialog
					// stays open and nothing is stored.
					stPrompt = string.Format(d.PromptCreateFolder, _locationTextBox.Text);
					if (SystemInstances.Engine.MessageService.Prompt(stPrompt, PromptChoice.YesNo, PromptResult.Yes) == PromptResult.Yes)
					{
						try
						{
							Directory.CreateDirectory(_locationTextBox.Text);
						}
						catch (Exception ex)
						{
							SystemInstances.Engine.MessageService.Error(ex.Message);
							DialogResult = DialogResult.None;
							return;
						}
					}
					else
					{
						DialogResult = DialogResult.None;
						return;
					}
				}
			}

			if (_stProjectName != null)
			{
				// For example, location "C:\Out" and project name "Demo" give "C:\Out\Demo". The
				// location is saved as the next default only on this successful path.
				_stProjectFilePathToExtract = Path.Combine(_locationTextBox.Text, _stProjectName);
				OptionsHelper.ExtractProjectLocation = _locationTextBox.Text;	// remember the settings
			}
			else
				_stProjectFilePathToExtract = null;

			// add path to additional files
			IDictionary<string, string> additionalFiles = _additionalFilesToExtract;
			// The old dictionary is enumerated into a fresh one, so the collection being iterated
			// is never modified. For example, key "docs\readme.txt" with value "$PROJECT$" and
			// location "C:\Out" gives "C:\Out\readme.txt". With value "D:\Files", it gives
			// "D:\Files\readme.txt".
			_additionalFilesToExtract = new LDictionary<string, string>();
			foreach (KeyValuePair<string, string> kvp in additionalFiles)
			{
				string stAdditionalFilename = Path.GetFileName(kvp.Key);
				if (kvp.Value == "$PROJECT$")
				{
					_additionalFilesToExtract[kvp.Key] = Path.Combine(_locationTextBox.Text, stAdditionalFilename);
				}
				else
				{
					_additionalFilesToExtract[kvp.Key] = Path.Combine(kvp.Value, stAdditionalFilename);
				}
			}
		}

		private void _showCommentButton_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(_stComment))
			{
				DisplayCommentDialog dlg = new DisplayCommentDialog();
				dlg.Initialize(_stComment);
				dlg.ShowDialog(this);
			}
			else
			{
				SystemInstances.Engine.MessageService.Information(d.NoCommentSpecified);
			}
		}

		private void _extractAdditionalFilesButton_Click(object sender, EventArgs e)
		{
			// The sub-dialog receives the current choices and whether a project file is being
			// extracted.
			if (Common.EnumerableCount(_additionalFiles) > 0)
			{
				ExtractAdditionalFilesDialog dlg = new ExtractAdditionalFilesDialog();
				dlg.Initialize(_additionalFiles, _additionalFilesToExtract, !string.IsNullOrEmpty(_stProjectName));
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					// Cancelling the sub-dialog keeps the earlier choices.
					_additionalFilesToExtract = dlg.AdditionalFilesToExtract;
				}
			}
			else
			{
				SystemInstances.Engine.MessageService.Information(d.NoAdditionalFilesIncluded);
			}
		}

		private void OnAdvancedSettingsButtonClick(object sender, EventArgs e)
		{
			AdvancedSettingsDialog dlg = new AdvancedSettingsDialog();
			dlg.Initialize(_deviceRepositories, _stDeviceRepositoryPath, _libraryRepositories, _stLibraryRepositoryPath);
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				// The repository paths change only on OK and are then exposed through
				// DeviceRepositoryPath and LibraryRepositoryPath.
				_stDeviceRepositoryPath = dlg.SelectedDeviceRepositoryPath;
				_stLibraryRepositoryPath = dlg.SelectedLibraryRepositoryPath;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout from resources and wires every event handler. _generalGroupBox and
		/// groupBox2 exist only as locals, so no code can reach them after construction.
		/// </summary>
		private void InitializeComponent()
		{
			GroupBox groupBox2;
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ExtractProjectArchiveDialog));
			this._contentView = new TreeTableView();
			this._showCommentButton = new Button();
			this._extractAdditionalFilesButton = new Button();
			this._locationTextBox = new TextBox();
			this._locationButton = new Button();
			this.label1 = new Label();
			this._cancelButton = new Button();
			this._extractButton = new Button();
			this._locationBrowserDialog = new FolderBrowserDialog();
			this._advancedSettingsButton = new Button();
			groupBox2 = new GroupBox();
			GroupBox _generalGroupBox = new GroupBox();
			groupBox2.SuspendLayout();
			_generalGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			resources.ApplyResources(groupBox2, "groupBox2");
			groupBox2.Controls.Add(this._contentView);
			groupBox2.Controls.Add(this._showCommentButton);
			groupBox2.Controls.Add(this._extractAdditionalFilesButton);
			groupBox2.Name = "groupBox2";
			groupBox2.TabStop = false;
			// 
			// _contentView
			// 
			resources.ApplyResources(this._contentView, "_contentView");
			this._contentView.BackColor = SystemColors.Window;
			this._contentView.BorderStyle = BorderStyle.Fixed3D;
			this._contentView.DoNotShrinkColumnsAutomatically = false;
			this._contentView.ForceFocusOnClick = false;
			this._contentView.GridLines = false;
			this._contentView.HeaderStyle = ColumnHeaderStyle.None;
			this._contentView.HideSelection = false;
			this._contentView.ImmediateEdit = false;
			this._contentView.Indent = 20;
			this._contentView.KeepColumnWidthsAdjusted = true;
			this._contentView.Model = null;
			this._contentView.MultiSelect = true;
			this._contentView.Name = "_contentView";
			this._contentView.OpenEditOnDblClk = false;
			this._contentView.ReadOnly = false;
			this._contentView.Scrollable = true;
			this._contentView.ShowLines = true;
			this._contentView.ShowPlusMinus = true;
			this._contentView.ShowRootLines = true;
			this._contentView.MouseDown += new MouseEventHandler(this._contentView_MouseDown);
			// 
			// _showCommentButton
			// 
			resources.ApplyResources(this._showCommentButton, "_showCommentButton");
			this._showCommentButton.Name = "_showCommentButton";
			this._showCommentButton.UseVisualStyleBackColor = true;
			this._showCommentButton.Click += new EventHandler(this._showCommentButton_Click);
			// 
			// _extractAdditionalFilesButton
			// 
			resources.ApplyResources(this._extractAdditionalFilesButton, "_extractAdditionalFilesButton");
			this._extractAdditionalFilesButton.Name = "_extractAdditionalFilesButton";
			this._extractAdditionalFilesButton.UseVisualStyleBackColor = true;
			this._extractAdditionalFilesButton.Click += new EventHandler(this._extractAdditionalFilesButton_Click);
			// 
			// _generalGroupBox
			// 
			resources.ApplyResources(_generalGroupBox, "_generalGroupBox");
			_generalGroupBox.Controls.Add(this._locationTextBox);
			_generalGroupBox.Controls.Add(this._locationButton);
			_generalGroupBox.Controls.Add(this.label1);
			_generalGroupBox.Name = "_generalGroupBox";
			_generalGroupBox.TabStop = false;
			// 
			// _locationTextBox
			// 
			resources.ApplyResources(this._locationTextBox, "_locationTextBox");
			this._locationTextBox.Name = "_locationTextBox";
			// 
			// _locationButton
			// 
			resources.ApplyResources(this._locationButton, "_locationButton");
			this._locationButton.Name = "_locationButton";
			this._locationButton.UseVisualStyleBackColor = true;
			this._locationButton.Click += new EventHandler(this._locationButton_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// _cancelButton
			// 
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._cancelButton.DialogResult = DialogResult.Cancel;
			this._cancelButton.Name = "_cancelButton";
			this._cancelButton.UseVisualStyleBackColor = true;
			// 
			// _extractButton
			// 
			resources.ApplyResources(this._extractButton, "_extractButton");
			this._extractButton.DialogResult = DialogResult.OK;
			this._extractButton.Name = "_extractButton";
			this._extractButton.UseVisualStyleBackColor = true;
			this._extractButton.Click += new EventHandler(this._extractButton_Click);
			// 
			// _locationBrowserDialog
			// 
			resources.ApplyResources(this._locationBrowserDialog, "_locationBrowserDialog");
			// 
			// _advancedSettingsButton
			// 
			resources.ApplyResources(this._advancedSettingsButton, "_advancedSettingsButton");
			this._advancedSettingsButton.Name = "_advancedSettingsButton";
			this._advancedSettingsButton.UseVisualStyleBackColor = true;
			this._advancedSettingsButton.Click += new EventHandler(this.OnAdvancedSettingsButtonClick);
			// 
			// ExtractProjectArchiveDialog
			// 
			this.AcceptButton = this._extractButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this._cancelButton;
			this.Controls.Add(this._advancedSettingsButton);
			this.Controls.Add(groupBox2);
			this.Controls.Add(this._extractButton);
			this.Controls.Add(this._cancelButton);
			this.Controls.Add(_generalGroupBox);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExtractProjectArchiveDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			groupBox2.ResumeLayout(false);
			_generalGroupBox.ResumeLayout(false);
			_generalGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
