/*
 * A modal form whose panel stacks, top to bottom: an optional choice list, a label and text box
 * for each label, then any check boxes added later. A bar with OK and Cancel sits below the panel.
 * After the form closes, the results are read through Choice, Values and Flags, in the order the
 * fields and flags were added.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// The library manager editor's dialogs: a list to choose one entry from, or labelled text
	/// fields and check boxes, with OK and Cancel.
	/// </summary>
	internal class LibManInputDialog : Form
	{
		private readonly ListBox _list;
		private readonly List<TextBox> _fields = new List<TextBox>();
		private readonly List<CheckBox> _flags = new List<CheckBox>();
		private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

		public LibManInputDialog(string stTitle, string[] choices, params string[] labels)
		{
			Text = stTitle;
			Width = 460;
			Height = 360;
			StartPosition = FormStartPosition.CenterParent;
			// Without choices no list exists, and Choice stays null.
			if (choices != null)
			{
				_list = new ListBox { Width = 420, Height = 240 };
				_list.Items.AddRange(choices);
				// Double-clicking the list closes the dialog as OK.
				_list.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
				_panel.Controls.Add(_list);
			}
			foreach (string stLabel in labels)
				AddField(stLabel);
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Name = "OK" };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
			buttons.Controls.Add(cancel);
			// The right-to-left bar puts Cancel, added first, at the right edge, with OK beside
			// it.
			buttons.Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.Add(_panel);
			// The button bar, added last, docks first along the bottom, and the panel fills what
			// remains.
			Controls.Add(buttons);
		}

		/// <summary>The entry chosen in the list, or null.</summary>
		public string Choice => _list?.SelectedItem as string;

		public string[] Values
		{
			get { return _fields.Select(f => f.Text).ToArray(); }
			// value may not have more entries than there are fields; fields past its end keep
			// their text.
			set { for (int i = 0; i < value.Length; i++) _fields[i].Text = value[i]; }
		}

		public void SetEnabled(int nField, bool bEnabled) => _fields[nField].Enabled = bEnabled;

		public void AddField(string stLabel)
		{
			_panel.Controls.Add(new Label { Text = stLabel, AutoSize = true });
			TextBox field = new TextBox { Width = 420 };
			_fields.Add(field);
			_panel.Controls.Add(field);
		}

		public void AddFlag(string stText, bool bChecked)
		{
			CheckBox flag = new CheckBox { Text = stText, Checked = bChecked, AutoSize = true };
			_flags.Add(flag);
			_panel.Controls.Add(flag);
		}

		public bool[] Flags => _flags.Select(f => f.Checked).ToArray();
	}
}
