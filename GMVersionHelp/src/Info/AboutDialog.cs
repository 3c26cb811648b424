/*
 * Builds a fixed-size About box in code: the product icon, a bold product name, the running
 * program's version, the company and one OK button that closes it. The product and version labels
 * stay reachable through read-only properties.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Lorvolin.GMProgrammer.GMCommon.Properties;

namespace Lorvolin.GMProgrammer.GMVersionHelp.Info
{
	/// <summary>
	/// The product's About dialog: icon, product name, version and company.
	/// </summary>
	public class AboutDialog : Form
	{
		public AboutDialog()
		{
			// GetEntryAssembly is null when there is no managed entry point, so in that case the
			// dialog's own assembly supplies the version.
			Version version = (Assembly.GetEntryAssembly() ?? typeof(AboutDialog).Assembly).GetName().Version;
			Text = string.Format(Resources.ABOUT_TITLE, Resources.COMMON_PRODUCT_NAME);
			Icon = Resources.Ico_GM;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 130);
			PictureBox picture = new PictureBox { Image = Resources.Ico_GM.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32) };
			ProductLabel = new Label { Text = Resources.COMMON_PRODUCT_NAME, Location = new Point(56, 12), AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
			VersionLabel = new Label { Text = string.Format(Resources.ABOUT_VERSION, version), Location = new Point(56, 36), AutoSize = true };
			Label company = new Label { Text = Resources.COMMON_COMPANY, Location = new Point(56, 60), AutoSize = true };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(233, 95) };
			Controls.AddRange(new Control[] { picture, ProductLabel, VersionLabel, company, ok });
			AcceptButton = ok;
			// The OK button is both the accept and the cancel button, so Enter and Escape both
			// close the dialog with DialogResult.OK.
			CancelButton = ok;
		}

		public Label ProductLabel { get; private set; }

		public Label VersionLabel { get; private set; }
	}
}
