using System;
using System.IO;
using System.Windows.Forms;

namespace Lorvolin.GMProgrammer.GMObjectManagement
{
	/// <summary>
	/// The library wizard's dialog: the library templates (the *.library files in "Templates" beside
	/// the plug-in, and any other file chosen with "Browse..."); OK takes the selected one.
	/// </summary>
	internal class LibraryWizardForm : Form
	{
		private readonly ListBox _templates = new ListBox { Name = "_templates", Dock = DockStyle.Fill, IntegralHeight = false };
		private readonly Button _ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Enabled = false };

		internal LibraryWizardForm()
		{
			Text = "New library";
			Width = 500;
			Height = 300;
			string stFolder = Path.Combine(Path.GetDirectoryName(typeof(LibraryWizardForm).Assembly.Location), "Templates");
			if (Directory.Exists(stFolder))
			{
				foreach (string stFile in Directory.GetFiles(stFolder, "*.library"))
					_templates.Items.Add(stFile);
			}
			_templates.SelectedIndexChanged += (s, e) => _ok.Enabled = _templates.SelectedItem != null;
			Button browse = new Button { Text = "Browse...", Dock = DockStyle.Left };
			browse.Click += (s, e) => Browse();
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
			buttons.Controls.Add(browse);
			buttons.Controls.Add(_ok);
			buttons.Controls.Add(cancel);
			Controls.Add(_templates);
			Controls.Add(buttons);
			AcceptButton = _ok;
			CancelButton = cancel;
		}

		/// <summary>The full path of the chosen template; null when none is chosen.</summary>
		public string TemplateAbsolutePath => _templates.SelectedItem == null ? null : Path.GetFullPath((string)_templates.SelectedItem);

		private void Browse()
		{
			using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Library (*.library)|*.library" })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
					_templates.SelectedIndex = _templates.Items.Add(dialog.FileName);
			}
		}
	}
}
