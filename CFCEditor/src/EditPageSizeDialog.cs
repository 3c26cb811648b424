/*
 * Edits a page's width, height and margin width as text, and the OK click validates them before
 * the dialog may close. Initialize fills the text boxes. After an OK result, callers read
 * PageSize, MarginWidth and SetAsDefault; the first two parse with int.Parse and rely on the
 * checks having passed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.OnlineHelp;

namespace PELTELOR.ElreVia.CFCEditor
{
	[AssociatedOnlineHelpTopic("core.CFCEditor.CFC.chm::/edit_page_size.htm")]
	public partial class EditPageSizeDialog : Form
	{
		public EditPageSizeDialog()
		{
			InitializeComponent();
		}

		internal void Initialize(Size pageSize, int marginWidth)
		{
			_widthTextBox.Text = pageSize.Width.ToString();
			_heightTextBox.Text = pageSize.Height.ToString();
			_marginWidthTextBox.Text = marginWidth.ToString();
		}

		internal Size PageSize
		{
			get { return new Size(int.Parse(_widthTextBox.Text), int.Parse(_heightTextBox.Text)); }
		}

		internal int MarginWidth
		{
			get { return int.Parse(_marginWidthTextBox.Text); }
		}

		internal bool SetAsDefault
		{
			get { return _setAsDefaultCheckBox.Checked; }
		}

		private void OnOkButtonClick(object sender, EventArgs e)
		{
			int sizeWidth;
			// Width must be an integer from 24 to 1024. On failure, DialogResult None keeps the
			// dialog open with focus on the bad box.
			if(!int.TryParse(_widthTextBox.Text, out sizeWidth) || sizeWidth < 24 ||  sizeWidth > 1024)
			{
				SystemInstances.Engine.MessageService.Error(Strings.PageSizeWidthRange);
				_widthTextBox.Focus();
				this.DialogResult = DialogResult.None;
				return;
			}

			int sizeHeight;
			if (!int.TryParse(_heightTextBox.Text, out sizeHeight) || sizeHeight < 24 || sizeHeight > 1024)
			{
				SystemInstances.Engine.MessageService.Error(Strings.PageSizeHeightRange);
				_heightTextBox.Focus();
				this.DialogResult = DialogResult.None;
				return;
			}

			int newMarginWidth;
			// The margin range is between 6 and a quarter of the width, whichever is smaller or
			// larger. For example, width 24 allows only 6, and width 100 allows 6 to 25.
			int allowedLowerMargin = Math.Min(6, (sizeWidth / 4));
			int allowedUpperMargin = Math.Max(6, (sizeWidth / 4));
			if (!int.TryParse(_marginWidthTextBox.Text, out newMarginWidth) || newMarginWidth < allowedLowerMargin || newMarginWidth > allowedUpperMargin)
			{
				SystemInstances.Engine.MessageService.Error(String.Format(Strings.PageSizeMarginRange, allowedLowerMargin, allowedUpperMargin));
				_marginWidthTextBox.Focus();
				this.DialogResult = DialogResult.None;
				return;
			}

			this.DialogResult = DialogResult.OK;
		}
	}
}
