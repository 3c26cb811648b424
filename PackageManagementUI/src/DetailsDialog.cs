/*
 * Shows a read-only text report of one installed package version. Initialize builds the report
 * from the installation context: name, version, vendor, description and install time, then the
 * selected components, each target directory with its chosen folder, and finally the installation
 * log. Initialize must run before the dialog is shown, because the constructor only lays out the
 * controls.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PELTELOR.ElreVia.PackageManagement;

namespace PELTELOR.ElreVia.PackageManagementUI
{
	/// <summary>An installed package version: what it is, what its installation selected, and its log.</summary>
	public class DetailsDialog : Form
	{
		private readonly TextBox _textBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Name = "_textBox" };
		private readonly Button _closeButton = new Button { Dock = DockStyle.Bottom, DialogResult = DialogResult.OK, Name = "_closeButton" };

		public DetailsDialog()
		{
			Text = Properties.Resources.DetailsTitle;
			ClientSize = new Size(520, 400);
			ShowInTaskbar = false;
			_closeButton.Text = Properties.Resources.Close;
			// The filled text box is added before the bottom-docked button, so docking gives the
			// button its strip and the text box the rest.
			Controls.Add(_textBox);
			Controls.Add(_closeButton);
			AcceptButton = _closeButton;
			CancelButton = _closeButton;
		}

		public void Initialize(IPackageInstallationContext context)
		{
			IPackage package = context.Package;
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(Properties.Resources.NameColon + " " + Common.GetLocalizedString(package.Name));
			sb.AppendLine(Properties.Resources.VersionColon + " " + package.Version);
			sb.AppendLine(Properties.Resources.VendorColon + " " + Common.GetLocalizedString(package.Vendor));
			sb.AppendLine(Properties.Resources.DescriptionColon + " " + Common.GetLocalizedString(package.Description));
			sb.AppendLine(Properties.Resources.InstalledColon + " " + context.Timestamp.ToString("g"));
			// Components come from the context as numbers and are named through the package; a
			// number is shown wherever no name is found.
			sb.AppendLine(Properties.Resources.Components + " " + string.Join(", ", context.GetSelectedComponents().Select(n => Common.GetLocalizedString(package.FindComponent(n)?.Name) ?? n.ToString())));
			foreach (ITargetDirectoryDefinition definition in package.GetTargetDirectoryDefinitions())
				sb.AppendLine(string.Format(Properties.Resources.TargetDirectory, Common.GetLocalizedString(definition.Name)) + " " + context.GetTargetDirectory(definition.Id));
			sb.AppendLine();
			sb.Append(context.Log);
			// Line endings are first reduced to LF and then expanded, so mixed CRLF/LF log text
			// breaks correctly in the multiline box without doubled CRs.
			_textBox.Text = sb.ToString().Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
		}
	}
}
