/*
 * Hosts the install and maintain pages in two tabs, with a close button docked below them. The
 * install control receives this dialog in the constructor. NotifySetupFinished then switches to
 * the maintain page and refills its list with the given package version selected.
 */
using System;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.PackageManagementUI
{
	/// <summary>The package manager: a page to install a package and a page of the installed ones.</summary>
	public class PackageManagerDialog : Form
	{
		private readonly TabControl _tabControl = new TabControl { Dock = DockStyle.Fill, Name = "_tabControl" };
		private readonly InstallControl _installControl = new InstallControl { Dock = DockStyle.Fill, Name = "_installControl" };
		private readonly MaintainControl _maintainControl = new MaintainControl { Dock = DockStyle.Fill, Name = "_maintainControl" };
		private readonly Button _closeButton = new Button { Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel, Name = "_closeButton" };

		public PackageManagerDialog()
		{
			Text = Properties.Resources.PackageManagerTitle;
			_closeButton.Text = Properties.Resources.Close;
			ClientSize = new System.Drawing.Size(640, 560);
			TabPage install = new TabPage(Properties.Resources.InstallPage) { Name = "_installPage" };
			install.Controls.Add(_installControl);
			TabPage maintain = new TabPage(Properties.Resources.MaintainPage) { Name = "_maintainPage" };
			maintain.Controls.Add(_maintainControl);
			_tabControl.TabPages.Add(install);
			_tabControl.TabPages.Add(maintain);
			// The tab control is added before the bottom-docked button so the button keeps its
			// strip and the tabs fill the rest.
			Controls.Add(_tabControl);
			Controls.Add(_closeButton);
			CancelButton = _closeButton;
			ShowInTaskbar = false;
			MinimizeBox = false;
			_installControl.Initialize(this);
		}

		/// <summary>After an installation: the page of the installed packages, with the package selected.</summary>
		internal void NotifySetupFinished(Guid packageId, Version version)
		{
			// Index 1 is the maintain page because it is added second.
			_tabControl.SelectedIndex = 1;
			_maintainControl.RefillAndSelect(packageId, version);
		}
	}
}
