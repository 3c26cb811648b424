using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.PackageManagement;

namespace PELTELOR.ElreVia.PackageManagementUI
{
	
	/// <summary>
	/// Control for maintaing installed packages
	/// </summary>
	public class MaintainControl : UserControl
	{
		
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Set only at the end of OnLoad. The checkbox and sort handlers ignore changes made before
		/// that.
		/// </summary>
		private bool _bLoaded = false;
		private PackageModel _model = new PackageModel();

		private System.Windows.Forms.CheckBox _displayVersionsCheckbox;
		private System.Windows.Forms.Button _detailsButton;
		private System.Windows.Forms.Button _removeButton;
		private PELTELOR.ElreVia.Controls.Controls.TreeTableView _listView;
		private System.Windows.Forms.ComboBox _sortByComboBox;

		/// <summary>
		/// Constructor.
		/// </summary>
		public MaintainControl()
		{
			InitializeComponent();
			_listView.Model = _model;
			// This raises SelectedIndexChanged, which returns early because _bLoaded is still
			// false. The first fill happens in OnLoad.
			_sortByComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Fills with new model and selects the the installed package given in arguments.
		/// </summary>
		/// <param name="packageId">Method tries to make visible and select this package node.</param>
		/// <param name="version">Method tries to make visible and select this version node.</param>
		internal void RefillAndSelect(Guid packageId, Version version)
		{
			// The list is rebuilt, so the selection is found again by package id and version
			// rather than kept as node objects.
			_model.Refill(_sortByComboBox.SelectedIndex, _displayVersionsCheckbox.Checked);
			_listView.DeselectAll();
			
			// search package node
			for (int i = 0; i < _model.Sentinel.ChildCount; i++)
			{
				PackageNode packageNode = _model.Sentinel.GetChild(i) as PackageNode;
				// Top-level nodes are packages. Version nodes are searched only when the package
				// has children.
				if (packageNode != null && packageNode.PackageId == packageId)
				{
					// search version node
					if (packageNode.HasChildren)
					{
						for (int j = 0; j < packageNode.ChildCount; j++)
						{
							PackageVersionNode versionNode = packageNode.GetChild(j) as PackageVersionNode;
							// With a null version nothing matches here, and the package node is
							// selected instead.
							if (versionNode != null && versionNode.Version == version)
							{
								// make visible and select
								TreeTableViewNode versionViewNode = _listView.GetViewNode(versionNode);
								if (versionViewNode != null)
								{
									versionViewNode.Selected = true;
									versionViewNode.Focus(0);
									versionViewNode.EnsureVisible(0);
									return;
								}
							}
						}
					}
			
					// make visible and select package
					TreeTableViewNode packageViewNode = _listView.GetViewNode(packageNode);
					if (packageViewNode != null)
					{
						packageViewNode.Selected = true;
						packageViewNode.Focus(0);
						packageViewNode.EnsureVisible(0);
						return;
					}
				}
			}
			// end for
			
			// select nothing
			UpdateControlStates();
		}

		/// <summary>
		/// Overridden. Raises the Load event.
		/// </summary>
		/// <param name="e">An EventArgs containing the event data</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			_model.Refill(_sortByComboBox.SelectedIndex, _displayVersionsCheckbox.Checked);
			UpdateControlStates();
			_bLoaded = true;
		}

		#region Updating Control States
		/// <summary>
		/// Updates the control states.
		/// </summary>
/// <remarks>The states of all controls are updated appropriate to the current selection. That is, the Details and Remove buttons will be enabled or disabled and the tree lines will be shown or hidden.</remarks>
		private void UpdateControlStates()
		{
			// Details and Remove are enabled exactly when one package or version node is selected.
			bool bEnabledState = GetSelectedPackageId() != Guid.Empty;
			_detailsButton.Enabled = bEnabledState;
			_removeButton.Enabled = bEnabledState;
			
			// hide or show lines and +- signs as appropriate
			_listView.ShowLines = _displayVersionsCheckbox.Checked;
			_listView.ShowPlusMinus = _displayVersionsCheckbox.Checked;
			_listView.ShowRootLines = _displayVersionsCheckbox.Checked;
		}
		
		/// <summary>
		/// Gets the id of the selected package.
		/// </summary>
		/// <returns>The id of the selected package or Guid.Empty if no package was selected.</returns>
		private Guid GetSelectedPackageId()
		{
			// Any count other than one, including zero, counts as no selection.
			if (_listView.SelectedNodes.Count != 1)
				return Guid.Empty;

			TreeTableViewNode viewNode = _listView.SelectedNodes[0];
			ITreeTableNode node = _listView.GetModelNode(viewNode);
			if (node is PackageNode)
				return ((PackageNode)node).PackageId;
			if (node is PackageVersionNode)
				return ((PackageNode)((PackageVersionNode)node).Parent).PackageId;
			return Guid.Empty;
		}

		/// <summary>
		/// Gets the selected package version.
		/// </summary>
		/// <param name="bReturnNewestVersionIfPackageIsSelected">Wether method should return newest package version if package (and not version) is selected.</param>
		/// <returns>The selected package version or null if no package version was selected.</returns>
		private Version GetSelectedVersion(bool bReturnNewestVersionIfPackageIsSelected)
		{
			if (_listView.SelectedNodes.Count != 1)
				return null;

			TreeTableViewNode viewNode = _listView.SelectedNodes[0];
			ITreeTableNode node = _listView.GetModelNode(viewNode);
			if (node is PackageNode)
				return bReturnNewestVersionIfPackageIsSelected ? ((PackageNode)node).NewestVersion : null;
			if (node is PackageVersionNode)
				return ((PackageVersionNode)node).Version;
			return null;
		}
		#endregion

		#region GUI Event Handlers
		/// <summary>
		/// Event handler for package list selectio event.
		/// </summary>
		private void _listView_SelectionChanged(object sender, System.EventArgs e)
		{
			UpdateControlStates();
		}

		/// <summary>
		/// Event handler for details button.
		/// </summary>
		private void _detailsButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Restored in finally, which also covers the early returns below.
				Cursor = Cursors.WaitCursor;
				Guid packageId = GetSelectedPackageId();
				// Passing true means that selecting a package row shows the details of its newest
				// version.
				Version version = GetSelectedVersion(true);
				if (packageId == Guid.Empty || version == null)
					return;

				IPackageInstallationContext installationContext = Common.PackageEngine.GetInstalledPackage(packageId, version);
				if (installationContext == null)
					return;

				DetailsDialog dialog = new DetailsDialog();
				dialog.Initialize(installationContext);
				dialog.ShowDialog(this);
			}
			catch (Exception ex)
			{
				SystemInstances.Engine.MessageService.Error(ex.Message);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Event handler for remove button.
		/// </summary>
		private void _removeButton_Click(object sender, System.EventArgs e)
		{
			if (!Common.IsAdministrator())
			{
				SystemInstances.Engine.MessageService.Error(Properties.Resources.AdministrativeRightsRequired);
				return;
			}

			try
			{
				Guid packageId = GetSelectedPackageId();
				if (packageId == Guid.Empty)
					return;

				// if version selected: obtain installed package instance
				Version version = GetSelectedVersion(false);
				if (version != null) 
				{
					IPackageInstallationContext context;
					try
					{
						Cursor = Cursors.WaitCursor;
						context = Common.PackageEngine.GetInstalledPackage(packageId, version);
					}
					finally
					{
						Cursor = Cursors.Default;
					}
					if (context == null)
						return;

					// start uninstallation process
					UninstallationWizardDialog dialog = new UninstallationWizardDialog();
					dialog.Initialize(context);
					dialog.ShowDialog(this);
				}
				else // if (whole) package is selected, obtain all installed package versions and store them in context list
				{
					List<Version> versions = new List<Version>();
					// Versions are collected by matching id. Versions whose context comes back
					// null are skipped, so the wizard may receive an empty array.
					foreach (IPackageInstallationInfo info in Common.PackageEngine.GetInstalledPackages())
					{
						if (info.Id == packageId)
							versions.Add(info.Version);
					}
				
					List<IPackageInstallationContext> contexts = new List<IPackageInstallationContext>();
					try
					{
						Cursor = Cursors.WaitCursor;
						foreach (Version stVersion in versions)
						{
							IPackageInstallationContext context = Common.PackageEngine.GetInstalledPackage(packageId, stVersion);
							if (context != null)
								contexts.Add(context);
						}
					}
					finally
					{
						Cursor = Cursors.Default;
					}

					// start uninstallation process
					UninstallationWizardDialog dialog = new UninstallationWizardDialog();
					dialog.Initialize(contexts.ToArray());
					dialog.ShowDialog(this);
				}
				
				// state controls
				_model.Refill(_sortByComboBox.SelectedIndex, _displayVersionsCheckbox.Checked);
				UpdateControlStates();
			}
			catch (Exception ex)
			{
				SystemInstances.Engine.MessageService.Error(ex.Message);
			}
		}

		/// <summary>
		/// Event handler for possible uninstallation task.
		/// </summary>
		private static bool UninstallAction(IPackageInstallationContext context)
		{
			Common.PackageEngine.Uninstall(context);
			return true;
		}

		/// <summary>
		/// Event handler for display versions checkbox.
		/// </summary>
		private void _displayVersionsCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!_bLoaded)
				return;
			// Runs before reading the selection, so the tree lines follow the new checkbox state.
			// If a version was selected and versions are now hidden, its package is selected
			// instead. If a package was selected, its newest version is selected.
			UpdateControlStates();
			Guid packageId = GetSelectedPackageId();
			Version version = GetSelectedVersion(true);
			RefillAndSelect(packageId, version);
		}

		/// <summary>
		/// Event handler for sort by combo box.
		/// </summary>
		private void _sortByComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!_bLoaded)
				return;
			// The selection is read before the list is re-sorted and then selected again by
			// package id and version.
			UpdateControlStates();
			Guid packageId = GetSelectedPackageId();
			Version version = GetSelectedVersion(true);
			RefillAndSelect(packageId, version);
		}
		#endregion

		#region Windows Form Designer generated code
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

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.Label label1;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintainControl));
			this._displayVersionsCheckbox = new System.Windows.Forms.CheckBox();
			this._detailsButton = new System.Windows.Forms.Button();
			this._removeButton = new System.Windows.Forms.Button();
			this._listView = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
			this._sortByComboBox = new System.Windows.Forms.ComboBox();
			label1 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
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
			// _displayVersionsCheckbox
			// 
			resources.ApplyResources(this._displayVersionsCheckbox, "_displayVersionsCheckbox");
			this._displayVersionsCheckbox.Name = "_displayVersionsCheckbox";
			this._displayVersionsCheckbox.UseVisualStyleBackColor = true;
			this._displayVersionsCheckbox.CheckedChanged += new System.EventHandler(this._displayVersionsCheckbox_CheckedChanged);
			// 
			// _detailsButton
			// 
			resources.ApplyResources(this._detailsButton, "_detailsButton");
			this._detailsButton.Name = "_detailsButton";
			this._detailsButton.UseVisualStyleBackColor = true;
			this._detailsButton.Click += new System.EventHandler(this._detailsButton_Click);
			// 
			// _removeButton
			// 
			resources.ApplyResources(this._removeButton, "_removeButton");
			this._removeButton.Name = "_removeButton";
			this._removeButton.UseVisualStyleBackColor = true;
			this._removeButton.Click += new System.EventHandler(this._removeButton_Click);
			// 
			// _listView
			// 
			resources.ApplyResources(this._listView, "_listView");
			this._listView.BackColor = System.Drawing.SystemColors.Window;
			this._listView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._listView.DoNotShrinkColumnsAutomatically = false;
			this._listView.GridLines = false;
			this._listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this._listView.HideSelection = false;
			this._listView.ImmediateEdit = false;
			this._listView.Indent = 20;
			this._listView.KeepColumnWidthsAdjusted = true;
			this._listView.Model = null;
			this._listView.MultiSelect = false;
			this._listView.Name = "_listView";
			this._listView.OpenEditOnDblClk = false;
			this._listView.ReadOnly = false;
			this._listView.Scrollable = true;
			this._listView.ShowLines = false;
			this._listView.ShowPlusMinus = false;
			this._listView.ShowRootLines = false;
			this._listView.SelectionChanged += new System.EventHandler(this._listView_SelectionChanged);
			// 
			// _sortByComboBox
			// 
			resources.ApplyResources(this._sortByComboBox, "_sortByComboBox");
			this._sortByComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._sortByComboBox.FormattingEnabled = true;
			this._sortByComboBox.Items.AddRange(new object[] {
            resources.GetString("_sortByComboBox.Items"),
            resources.GetString("_sortByComboBox.Items1")});
			this._sortByComboBox.Name = "_sortByComboBox";
			this._sortByComboBox.SelectedIndexChanged += new System.EventHandler(this._sortByComboBox_SelectedIndexChanged);
			// 
			// MaintainControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this._listView);
			this.Controls.Add(this._removeButton);
			this.Controls.Add(this._detailsButton);
			this.Controls.Add(label2);
			this.Controls.Add(this._sortByComboBox);
			this.Controls.Add(label1);
			this.Controls.Add(this._displayVersionsCheckbox);
			this.Name = "MaintainControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
