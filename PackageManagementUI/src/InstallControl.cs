/*
 * Lets the user pick a package file from a local drive, loads it through the package engine, shows
 * its details and starts the installation wizard. _localButton_Click fills _currentPackage and
 * _stCurrentPackageLocation, and UpdateControlStates shows the details group and start button only
 * while both are non-null. _startButton_Click refuses an already installed version or a
 * non-administrator, runs the wizard, reports the finished setup to the owning
 * PackageManagerDialog, then clears both fields. Initialize must be called before an installation
 * can start, because _packageMgrDialog is used once the wizard closes.
 */
using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Controls.Common;
using PELTELOR.ElreVia.PackageManagement;


namespace PELTELOR.ElreVia.PackageManagementUI
{
	/// <summary>
	/// Control for new installations
	/// </summary>
	public class InstallControl : System.Windows.Forms.UserControl
	{
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Works as a pair with _stCurrentPackageLocation: details are shown only when both are
		/// set, and they are cleared together.
		/// </summary>
		private IPackage _currentPackage = null; // current package
		private string _stCurrentPackageLocation = null; // path to current package file
		/// <summary>
		/// Bold copy of the control font, made once in the constructor, used for the headings in
		/// the rich text box.
		/// </summary>
		private Font _boldFont; // helper
		private PackageManagerDialog _packageMgrDialog; // details dialog

		private System.Windows.Forms.Button _localButton;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button _remoteButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox _groupBox;
		private System.Windows.Forms.Button _startButton;
		private System.Windows.Forms.PictureBox _pictureBox;
		private System.Windows.Forms.RichTextBox _richTextBox;
		private System.Windows.Forms.OpenFileDialog _cdOrDiskDialog;
		private System.Windows.Forms.LinkLabel _moreLinkLabel;

		/// <summary>
		/// Constructor.
		/// </summary>
		public InstallControl()
		{
			// Required designer support
			InitializeComponent();
			// Remaining initialization
			_boldFont = new Font(this.Font, FontStyle.Bold);
		}

		/// <summary>
		/// Initializes the control.
		/// </summary>
		/// <param name="packageMgrDialog">The PackageManagerDialog instance associated with this control.</param>
		internal void Initialize(PackageManagerDialog packageMgrDialog)
		{
			// _startButton_Click uses this dialog after the wizard closes, so it must be set
			// before a package can be installed.
			_packageMgrDialog = packageMgrDialog;
		}

		/// <summary>
		/// Event handler for button click.
		/// </summary>
		private void _localButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// get user's choice for package file
				Guid dialogGuid = new Guid("53A0960E-24C7-40dc-9A62-00548DB0C8EA");
				// The fixed Guid keys the saved dialog state; it is restored before showing and
				// stored only after OK, so a cancelled dialog leaves the saved state unchanged.
				FileDialogHelper.RestoreState(_cdOrDiskDialog, dialogGuid);
				if (_cdOrDiskDialog.ShowDialog(this) == DialogResult.OK)
				{
					FileDialogHelper.StoreState(_cdOrDiskDialog, dialogGuid);
					
					// clear current package if any
					if (_currentPackage != null)
					{
						_currentPackage = null;
						_stCurrentPackageLocation = null;
					}

					// extract package (manifest)
					_stCurrentPackageLocation = _cdOrDiskDialog.FileName;
					// If opening or loading throws, _currentPackage stays null (it was cleared
					// above) while the location is already set, so UpdateControlStates at the end
					// hides the details.
					using (Stream stStreamManifest = File.OpenRead(_stCurrentPackageLocation))
					{
						// The extension test ignores case, so "Setup.PACKAGE" goes to the
						// compressed loader; any other file, such as package.manifest, is loaded
						// as an extracted package with its directory passed along.
						if (Path.GetExtension(_stCurrentPackageLocation).ToLowerInvariant() == ".package")
							_currentPackage = Common.PackageEngine.LoadCompressedPackage(stStreamManifest);
						else
							_currentPackage = Common.PackageEngine.LoadExtractedPackage(stStreamManifest, Path.GetDirectoryName(_stCurrentPackageLocation));
					}
				}
			}
			catch (Exception ex)
			{
				string stMsg = string.Format(Properties.Resources.CannotLoadPackage, ex.Message);
				SystemInstances.Engine.MessageService.Error(stMsg);
			}
			// Runs after success, cancel or failure alike, so the visible panel always matches the
			// two fields.
			UpdateControlStates();
		}

		/// <summary>
		/// Updates the control states.
		/// </summary>
		private void UpdateControlStates()
		{
			// if no package selected show nothing
			if (_stCurrentPackageLocation == null || _currentPackage == null)
			{
				_groupBox.Visible = false;
				_startButton.Visible = false;
				return;
			}

			// display package details
			_groupBox.Visible = true;
			_startButton.Visible = true;
			// Text is appended at the caret: each SelectionFont must be set before its
			// SelectedText, which gives a bold heading followed by a regular value.
			_richTextBox.Clear();
			_richTextBox.SelectionFont = _boldFont;
			_richTextBox.SelectedText = Properties.Resources.LocationColon + "\n";
			_richTextBox.SelectionFont = this.Font;
			_richTextBox.SelectedText = _stCurrentPackageLocation + "\n\n";
			if (Common.GetLocalizedString(_currentPackage.Name) != null)
			{
				_richTextBox.SelectionFont = _boldFont;
				_richTextBox.SelectedText = Properties.Resources.NameColon + "\n";
				_richTextBox.SelectionFont = this.Font;
				_richTextBox.SelectedText = Common.GetLocalizedString(_currentPackage.Name) + "\n\n";
			}
			_richTextBox.SelectionFont = _boldFont;
			_richTextBox.SelectedText = Properties.Resources.VersionColon + "\n";
			_richTextBox.SelectionFont = this.Font;
			_richTextBox.SelectedText = _currentPackage.Version.ToString() + "\n\n";
			if (Common.GetLocalizedString(_currentPackage.Vendor) != null)
			{
				_richTextBox.SelectionFont = _boldFont;
				_richTextBox.SelectedText = Properties.Resources.VendorColon + "\n";
				_richTextBox.SelectionFont = this.Font;
				_richTextBox.SelectedText = Common.GetLocalizedString(_currentPackage.Vendor) + "\n\n";
			}
			if (Common.GetLocalizedString(_currentPackage.Copyright) != null)
			{
				_richTextBox.SelectionFont = _boldFont;
				_richTextBox.SelectedText = Properties.Resources.CopyrightColon + "\n";
				_richTextBox.SelectionFont = this.Font;
				_richTextBox.SelectedText = Common.GetLocalizedString(_currentPackage.Copyright) + "\n\n";
			}
			if (Common.GetLocalizedString(_currentPackage.Description) != null)
			{
				_richTextBox.SelectionFont = _boldFont;
				_richTextBox.SelectedText = Properties.Resources.DescriptionColon + "\n";
				_richTextBox.SelectionFont = this.Font;
				_richTextBox.SelectedText = Common.GetLocalizedString(_currentPackage.Description) + "\n\n";
			}
			// Cleared first so a previous package's icon does not remain when the new one has none
			// or its conversion fails.
			_pictureBox.Image = null;
			if (_currentPackage.Icon != null)
			{
				// A failed conversion is swallowed and the picture stays empty.
				try { _pictureBox.Image = Bitmap.FromHicon(
					_currentPackage.Icon.Handle); } 
					catch {}
			}
			_moreLinkLabel.Enabled = (_currentPackage.Html != null); // avoid link if no html file is available
		}

		/// <summary>
		/// Event handler for start button
		/// </summary>
		private void _startButton_Click(object sender, System.EventArgs e)
		{
			if (_currentPackage == null)
				return;
			
			// Only an exact Id and Version match stops here; another version of the same package
			// may still be installed.
			if (Common.PackageEngine.GetInstalledPackage(_currentPackage.Id, _currentPackage.Version) != null) // if version already installed
			{
				SystemInstances.Engine.MessageService.Information(Properties.Resources.PackageAlreadyInstalled);
				return;
			}

			// Checked after the duplicate test, so an already installed version gets the
			// information message even without administrator rights.
			if (!Common.IsAdministrator())
			{
				SystemInstances.Engine.MessageService.Error(Properties.Resources.AdministrativeRightsRequired);
				return;
			}

			try
			{
				IPackageInstallationContext installationContext = 
					Common.PackageEngine.CreateContext(_currentPackage);
				InstallationWizardDialog dialog = new InstallationWizardDialog();
				dialog.Initialize(installationContext);
				dialog.ShowDialog(this);

				// Called whatever the wizard's outcome; the fields are then cleared and the panel
				// hidden, so the next installation starts with a fresh file choice.
				_packageMgrDialog.NotifySetupFinished(installationContext.Package.Id, installationContext.Package.Version);
				_currentPackage = null;
				_stCurrentPackageLocation = null;

				UpdateControlStates();
			}
			catch (Exception ex)
			{
				// On failure the fields are not cleared, so the package stays shown and can be
				// tried again.
				SystemInstances.Engine.MessageService.Error(ex.Message);
			}
		}

		/// <summary>
		/// Event handlers for link label
		/// </summary>
		private void _moreLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (_currentPackage == null || _currentPackage.Html == null)
				return;
			
			try
			{
				// The extracted local path becomes a file Uri whose string is handed to
				// Process.Start to open the page with the shell's default handler.
				Uri uri = new Uri(_currentPackage.Html.LocalizedPath.ExtractedLocalPath);
				Process.Start(uri.ToString());
			}
			catch (Exception ex)
			{
				SystemInstances.Engine.MessageService.Error(ex.Message);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, not from the
			// finalizer.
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
			this._localButton = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this._remoteButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this._groupBox = new System.Windows.Forms.GroupBox();
			this._moreLinkLabel = new System.Windows.Forms.LinkLabel();
			this._richTextBox = new System.Windows.Forms.RichTextBox();
			this._pictureBox = new System.Windows.Forms.PictureBox();
			this._startButton = new System.Windows.Forms.Button();
			this._cdOrDiskDialog = new System.Windows.Forms.OpenFileDialog();
			System.Windows.Forms.PictureBox pictureBox1 = new System.Windows.Forms.PictureBox();
			System.Windows.Forms.PictureBox pictureBox2 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
			this._groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			pictureBox1.Image = PELTELOR.ElreVia.PackageManagementUI.Properties.Resources.Bmp_AddLocal;
			pictureBox1.Location = new System.Drawing.Point(3, 3);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(32, 32);
			pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pictureBox1.TabIndex = 1;
			pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			pictureBox2.Image = PELTELOR.ElreVia.PackageManagementUI.Properties.Resources.Bmp_AddRemote;
			pictureBox2.Location = new System.Drawing.Point(3, 41);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new System.Drawing.Size(32, 32);
			pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pictureBox2.TabIndex = 4;
			pictureBox2.TabStop = false;
			// 
			// _localButton
			// 
			this._localButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._localButton.Location = new System.Drawing.Point(273, 3);
			this._localButton.Name = "_localButton";
			this._localButton.Size = new System.Drawing.Size(124, 23);
			this._localButton.TabIndex = 1;
			this._localButton.Text = "CD or disk...";
			this._localButton.UseVisualStyleBackColor = true;
			this._localButton.Click += new System.EventHandler(this._localButton_Click);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(41, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(226, 32);
			this.label2.TabIndex = 0;
			this.label2.Text = "Click on \"CD or disk...\" in order to install a package from a drive that can be ac" +
    "cessed locally.";
			// 
			// _remoteButton
			// 
			this._remoteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._remoteButton.Enabled = false;
			this._remoteButton.Location = new System.Drawing.Point(273, 41);
			this._remoteButton.Name = "_remoteButton";
			this._remoteButton.Size = new System.Drawing.Size(124, 23);
			this._remoteButton.TabIndex = 3;
			this._remoteButton.Text = "Remote server...";
			this._remoteButton.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(41, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(226, 32);
			this.label1.TabIndex = 2;
			this.label1.Text = "Click on \"Remote server...\" in order to select and install a package over the int" +
    "ernet.";
			// 
			// groupBox
			// 
			this._groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._groupBox.Controls.Add(this._moreLinkLabel);
			this._groupBox.Controls.Add(this._richTextBox);
			this._groupBox.Controls.Add(this._pictureBox);
			this._groupBox.Location = new System.Drawing.Point(3, 79);
			this._groupBox.Name = "_groupBox";
			this._groupBox.Size = new System.Drawing.Size(394, 356);
			this._groupBox.TabIndex = 4;
			this._groupBox.TabStop = false;
			this._groupBox.Text = "Package details:";
			this._groupBox.Visible = false;
			// 
			// _richTextBox
			// 
			this._richTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._richTextBox.BackColor = System.Drawing.Color.White;
			this._richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._richTextBox.Location = new System.Drawing.Point(48, 20);
			this._richTextBox.Name = "_richTextBox";
			this._richTextBox.Size = new System.Drawing.Size(340, 312);
			this._richTextBox.TabIndex = 0;
			this._richTextBox.Text = "";
			// 
			// _pictureBox
			// 
			this._pictureBox.Location = new System.Drawing.Point(6, 20);
			this._pictureBox.Name = "_pictureBox";
			this._pictureBox.Size = new System.Drawing.Size(36, 36);
			this._pictureBox.TabIndex = 9;
			this._pictureBox.TabStop = false;
			// 
			// _startButton
			// 
			this._startButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._startButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._startButton.Image = PELTELOR.ElreVia.PackageManagementUI.Properties.Resources.Bmp_Start;
			this._startButton.Location = new System.Drawing.Point(246, 441);
			this._startButton.Name = "_startButton";
			this._startButton.Size = new System.Drawing.Size(151, 36);
			this._startButton.TabIndex = 5;
			this._startButton.Text = "Start installation";
			this._startButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._startButton.UseVisualStyleBackColor = true;
			this._startButton.Visible = false;
			this._startButton.Click += new System.EventHandler(this._startButton_Click);
			// 
			// _cdOrDiskDialog
			// 
			this._cdOrDiskDialog.DefaultExt = "package";
			this._cdOrDiskDialog.Filter = "Package archive (*.package)|*.package|Extracted package (package.manifest)|packag" +
    "e.manifest|All files (*.*)|*.*";
			this._cdOrDiskDialog.Title = "Select Package from CD or Disk";
			// 
			// _moreLinkLabel
			// 
			this._moreLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._moreLinkLabel.AutoSize = true;
			this._moreLinkLabel.Location = new System.Drawing.Point(338, 335);
			this._moreLinkLabel.Name = "_moreLinkLabel";
			this._moreLinkLabel.Size = new System.Drawing.Size(50, 13);
			this._moreLinkLabel.TabIndex = 10;
			this._moreLinkLabel.TabStop = true;
			this._moreLinkLabel.Text = "More >>";
			this._moreLinkLabel.VisitedLinkColor = System.Drawing.Color.Blue;
			this._moreLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._moreLinkLabel_LinkClicked);
			// 
			// InstallControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this._startButton);
			this.Controls.Add(this._groupBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._remoteButton);
			this.Controls.Add(pictureBox2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this._localButton);
			this.Controls.Add(pictureBox1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "InstallControl";
			this.Size = new System.Drawing.Size(400, 480);
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
			this._groupBox.ResumeLayout(false);
			this._groupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
