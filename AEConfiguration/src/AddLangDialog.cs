using System.Drawing;
using System.Windows.Forms;

namespace AEConfiguration
{
	/// <summary>
	/// Asks for the code of a language to add (for example "FR").
	/// </summary>
	public class AddLangDialog : Form
	{
		private TextBox _tbLang;

		public AddLangDialog()
		{
			Label label = new Label { Text = Properties.Resources.LanguageLabel, Location = new Point(12, 15), AutoSize = true };
			_tbLang = new TextBox { Name = "_tbLang", Location = new Point(120, 12), Size = new Size(100, 20), CharacterCasing = CharacterCasing.Upper };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(64, 44), Size = new Size(75, 24) };
			Button cancel = new Button { Text = Properties.Resources.Cancel, DialogResult = DialogResult.Cancel, Location = new Point(145, 44), Size = new Size(75, 24) };
			Controls.AddRange(new Control[] { label, _tbLang, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
			ClientSize = new Size(232, 80);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = Properties.Resources.AddLanguage;
		}

		public string Lang
		{
			get { return _tbLang.Text.Trim(); }
		}
	}
}
