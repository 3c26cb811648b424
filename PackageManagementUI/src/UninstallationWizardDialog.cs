/*
 * Lets the user pick installed package versions and uninstall them one after another, writing each
 * step to a read-only log. Initialize fills the checked list in the same order as the stored
 * context array, so a list index is also an index into that array, and the Uninstall click relies
 * on this. While a version is being uninstalled the dialog listens to its Progress event, so the
 * log collects both the progress texts and the result of each version.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.PackageManagement;

namespace PELTELOR.ElreVia.PackageManagementUI
{
	/// <summary>Uninstalls installed package versions: the versions to remove (all checked at first), then the uninstallation with its log.</summary>
	public class UninstallationWizardDialog : Form
	{
		private IPackageInstallationContext[] _contexts;
		private readonly CheckedListBox _versionsList = new CheckedListBox { Dock = DockStyle.Top, Height = 100, CheckOnClick = true, Name = "_versionsList" };
		private readonly TextBox _logTextBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Name = "_logTextBox" };
		private readonly Button _uninstallButton = new Button { Name = "_uninstallButton", AutoSize = true };
		private readonly Button _closeButton = new Button { Name = "_closeButton", DialogResult = DialogResult.Cancel, AutoSize = true };

		public UninstallationWizardDialog()
		{
			Text = Properties.Resources.UninstallationWizardTitle;
			ClientSize = new Size(520, 360);
			ShowInTaskbar = false;
			_uninstallButton.Text = Properties.Resources.Uninstall;
			_closeButton.Text = Properties.Resources.Close;
			_uninstallButton.Click += OnUninstallClick;
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
			buttons.Controls.Add(_uninstallButton);
			buttons.Controls.Add(_closeButton);
			// The Fill text box is added first because docking places the last-added controls
			// first; the buttons and the list get their space, and the text box takes what is
			// left.
			Controls.Add(_logTextBox);
			Controls.Add(_versionsList);
			Controls.Add(buttons);
			CancelButton = _closeButton;
		}

		public void Initialize(IPackageInstallationContext context)
		{
			Initialize(new[] { context });
		}

		public void Initialize(IPackageInstallationContext[] contexts)
		{
			_contexts = contexts;
			foreach (IPackageInstallationContext context in contexts)
				_versionsList.Items.Add(Common.GetLocalizedString(context.Package.Name) + " " + context.Package.Version, true);
			// With no contexts the list stays empty and Uninstall is disabled.
			_uninstallButton.Enabled = contexts.Length > 0;
		}

		private void OnUninstallClick(object sender, EventArgs e)
		{
			foreach (int i in _versionsList.CheckedIndices.Cast<int>().ToList())
			{
				IPackageInstallationContext context = _contexts[i];
				context.Progress += OnProgress;
				try
				{
					Common.PackageEngine.Uninstall(context);
					AppendLog(string.Format(Properties.Resources.Uninstalled, _versionsList.Items[i]));
				}
				catch (Exception ex)
				{
					// A failure is logged and shown, and the loop still goes on with the next
					// checked version.
					AppendLog(ex.Message);
					SystemInstances.Engine.MessageService.Error(string.Format(Properties.Resources.UninstallationFailed, ex.Message));
				}
				finally
				{
					// Detached in finally so that later progress of this context no longer reaches
					// the log, whether or not the uninstall threw.
					context.Progress -= OnProgress;
				}
			}
			// Disabled after one run, even if some versions failed.
			_uninstallButton.Enabled = false;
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
