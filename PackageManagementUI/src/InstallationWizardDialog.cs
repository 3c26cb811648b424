/*
 * Runs one installation from a single scrolling page. Initialize fills the panel from the
 * installation context. The Install button writes the user's component choices and target folders
 * back into that context and then hands it to the package engine. When the package has a licence
 * agreement, Install stays disabled until the agreement is accepted. Progress texts, results and
 * errors are appended to the log box. Every call to Initialize adds controls and list items, so it
 * runs once, before showing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.PackageManagement;

namespace PELTELOR.ElreVia.PackageManagementUI
{
	/// <summary>
	/// Installs a package: its licence agreement to accept (where it has one), the components to
	/// install, the folders of its target directories, then the installation with its log.
	/// </summary>
	public class InstallationWizardDialog : Form
	{
		/// <summary>
		/// Set by Initialize; the install handler depends on it.
		/// </summary>
		private IPackageInstallationContext _context;
		/// <summary>
		/// Parallel to the items of _componentsList: index i in both is the same component, which
		/// the check handler and the install handler rely on.
		/// </summary>
		private readonly List<IComponent> _components = new List<IComponent>();
		/// <summary>
		/// Target folder boxes keyed by target directory id; they are read back on install.
		/// </summary>
		private readonly Dictionary<int, TextBox> _directories = new Dictionary<int, TextBox>();
		private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
		private readonly Label _titleLabel = new Label { AutoSize = true, Name = "_titleLabel" };
		private readonly TextBox _licenseTextBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Size = new Size(560, 80), Name = "_licenseTextBox" };
		private readonly CheckBox _acceptCheckBox = new CheckBox { AutoSize = true, Name = "_acceptCheckBox" };
		private readonly CheckedListBox _componentsList = new CheckedListBox { Size = new Size(560, 90), CheckOnClick = true, Name = "_componentsList" };
		private readonly TextBox _logTextBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Size = new Size(560, 100), Name = "_logTextBox" };
		private readonly Button _installButton = new Button { Name = "_installButton", AutoSize = true };
		private readonly Button _closeButton = new Button { Name = "_closeButton", DialogResult = DialogResult.Cancel, AutoSize = true };

		public InstallationWizardDialog()
		{
			Text = Properties.Resources.InstallationWizardTitle;
			ClientSize = new Size(600, 520);
			ShowInTaskbar = false;
			_acceptCheckBox.Text = Properties.Resources.AcceptLicense;
			_installButton.Text = Properties.Resources.Install;
			_closeButton.Text = Properties.Resources.Close;
			// Unchecking the acceptance disables Install again.
			_acceptCheckBox.CheckedChanged += (s, e) => _installButton.Enabled = _acceptCheckBox.Checked;
			_componentsList.ItemCheck += OnComponentCheck;
			_installButton.Click += OnInstallClick;
			Controls.Add(_panel);
			CancelButton = _closeButton;
		}

		public void Initialize(IPackageInstallationContext context)
		{
			_context = context;
			IPackage package = context.Package;
			_titleLabel.Text = string.Format(Properties.Resources.InstallationWizardPackage, Common.GetLocalizedString(package.Name), package.Version);
			_panel.Controls.Add(_titleLabel);
			if (package.LicenseAgreement != null)
			{
				_panel.Controls.Add(new Label { AutoSize = true, Text = Properties.Resources.LicenseAgreement });
				_licenseTextBox.Text = File.ReadAllText(package.LicenseAgreement.LocalizedPath.ExtractedLocalPath);
				_panel.Controls.Add(_licenseTextBox);
				_panel.Controls.Add(_acceptCheckBox);
				// Only a package with a licence starts with Install disabled.
				_installButton.Enabled = false;
			}
			_panel.Controls.Add(new Label { AutoSize = true, Text = Properties.Resources.Components });
			int[] selected = context.GetSelectedComponents();
			// Components are listed in id order and checked where the context already selects
			// them; the id is shown where no name is found.
			foreach (IComponent component in package.GetComponentsRecursively().OrderBy(c => c.Id))
			{
				_components.Add(component);
				_componentsList.Items.Add(Common.GetLocalizedString(component.Name) ?? component.Id.ToString(), selected.Contains(component.Id));
			}
			_panel.Controls.Add(_componentsList);
			foreach (ITargetDirectoryDefinition definition in package.GetTargetDirectoryDefinitions())
			{
				_panel.Controls.Add(new Label { AutoSize = true, Text = string.Format(Properties.Resources.TargetDirectory, Common.GetLocalizedString(definition.Name)) });
				TextBox directory = new TextBox { Width = 560, Text = context.GetTargetDirectory(definition.Id), Name = "_targetDirectory" + definition.Id };
				_directories[definition.Id] = directory;
				_panel.Controls.Add(directory);
			}
			_panel.Controls.Add(new Label { AutoSize = true, Text = Properties.Resources.Log });
			_panel.Controls.Add(_logTextBox);
			FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
			buttons.Controls.Add(_installButton);
			buttons.Controls.Add(_closeButton);
			_panel.Controls.Add(buttons);
		}

		/// <summary>A component that the package does not let the user leave out stays checked.</summary>
		private void OnComponentCheck(object sender, ItemCheckEventArgs e)
		{
			// Only unchecking is reverted, so a component that cannot be left out but started
			// unchecked can still be checked.
			if (e.NewValue == CheckState.Unchecked && !_components[e.Index].Selectable)
				e.NewValue = CheckState.Checked;
		}

		private void OnInstallClick(object sender, EventArgs e)
		{
			IPackage package = _context.Package;
			// Every component's state is written, not only the changes, so the context matches the
			// list exactly.
			for (int i = 0; i < _components.Count; i++)
				_context.SelectComponent(_components[i].Id, _componentsList.GetItemChecked(i));
			foreach (KeyValuePair<int, TextBox> directory in _directories)
				_context.SetTargetDirectory(directory.Key, directory.Value.Text);

			bool bPrevent;
			// Only a listing that does not prevent installation is logged here; the installation
			// is attempted either way.
			if (Common.PackageEngine.PackageIsInBlacklist(package.Id, package.Version, out bPrevent) && !bPrevent)
				AppendLog(string.Format(Properties.Resources.PackageBlacklisted, Common.GetLocalizedString(package.Name), package.Version));

			// The handler is attached just for this call and removed in finally, so the context
			// drops its reference to this dialog even when Install throws.
			_context.Progress += OnProgress;
			try
			{
				if (Common.PackageEngine.Install(_context))
				{
					AppendLog(Properties.Resources.InstallationSucceeded);
					// After success the button is disabled; a false result is reported as
					// cancelled.
					_installButton.Enabled = false;
				}
				else
					AppendLog(Properties.Resources.InstallationCancelled);
			}
			catch (Exception ex)
			{
				// Failures go both into the log and to the message service.
				AppendLog(ex.Message);
				SystemInstances.Engine.MessageService.Error(string.Format(Properties.Resources.InstallationFailed, ex.Message));
			}
			finally
			{
				_context.Progress -= OnProgress;
			}
		}

		private void OnProgress(object sender, PackageProgressEventArgs e)
		{
			AppendLog(e.Text);
		}

		private void AppendLog(string stLine)
		{
			_logTextBox.AppendText(stLine + Environment.NewLine);
		}
	}
}
