using System;
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// A text cell edited in a plain text box over the cell: comments (several lines), page names
	/// and descriptions (a hint while they are empty) and connection mark names.
	/// </summary>
	internal class CFCPlainTextCell : CFCTextCell
	{
		private readonly bool _bMultiline;
		private readonly bool _bFitToText;
		private readonly StringAlignment _alignment;
		private readonly string _stHint;
		private TextBox _editor;

		/// <param name="bMultiline">whether the text has several lines (a comment)</param>
		/// <param name="bFitToText">whether the cell's preferred size is that of its text</param>
		/// <param name="alignment">the horizontal alignment of the text</param>
		/// <param name="stHint">shown in gray while the text is empty, or null</param>
		public CFCPlainTextCell(GfxEdAdapter adapter, long nItemId, bool bMultiline, bool bFitToText, StringAlignment alignment, string stHint)
			: base(adapter, nItemId)
		{
			_bMultiline = bMultiline;
			_bFitToText = bFitToText;
			_alignment = alignment;
			_stHint = stHint;
		}

		private ICFCText CFCText
		{
			get { return Adapter.Host.ImplementationObject.Find(ItemId) as ICFCText; }
		}

		private StringFormat Format
		{
			get
			{
				StringFormat format = new StringFormat(StringFormat.GenericDefault) { Alignment = _alignment, LineAlignment = StringAlignment.Center };
				if (!_bMultiline)
					format.FormatFlags |= StringFormatFlags.NoWrap;
				return format;
			}
		}

		public override Size GetPreferredSize(Graphics measurementGraphics)
		{
			if (!_bFitToText)
				return Size;
			string stText = string.IsNullOrEmpty(Text) ? (_stHint ?? " ") : Text;
			return Size.Ceiling(measurementGraphics.MeasureString(stText, Font));
		}

		protected override void OnPaintCellLayer(PaintEventArgs e)
		{
			Rectangle rect = AbsoluteBounds;
			if (Selected)
			{
				using (Brush back = new SolidBrush(SelectedBackColor))
					e.Graphics.FillRectangle(back, rect);
			}
			bool bHint = string.IsNullOrEmpty(Text) && _stHint != null;
			using (StringFormat format = Format)
			using (Brush fore = new SolidBrush(bHint ? SystemColors.GrayText : (Selected ? SystemColors.HighlightText : ForeColor)))
				e.Graphics.DrawString(bHint ? _stHint : Text, Font, fore, rect, format);
		}

		internal override Rectangle GetMeasuredDisplayStringRect(Graphics g)
		{
			Rectangle rect = AbsoluteBounds;
			Size size = Size.Ceiling(g.MeasureString(Text ?? string.Empty, Font, rect.Width));
			int x = _alignment == StringAlignment.Center ? rect.Left + (rect.Width - size.Width) / 2 : (_alignment == StringAlignment.Far ? rect.Right - size.Width : rect.Left);
			return new Rectangle(x, rect.Top + (rect.Height - size.Height) / 2, Math.Min(size.Width, rect.Width), Math.Min(size.Height, rect.Height));
		}

		public override int SelectionStart
		{
			get { return _editor != null ? _editor.SelectionStart : 0; }
		}

		public override int SelectionLength
		{
			get { return _editor != null ? _editor.SelectionLength : 0; }
		}

		/// <summary>Opens the text box over the cell, unless the text may not be changed or a listener refuses.</summary>
		private bool BeginEdit()
		{
			if (_editor != null)
				return true;
			ICFCText text = CFCText;
			if (Control == null || text == null || !text.Modifiable || !Adapter.Host.AttemptToModify())
				return false;
			System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
			OnBeforeEdit(e);
			if (e.Cancel)
				return false;
			_editor = new TextBox
			{
				Multiline = _bMultiline,
				AcceptsReturn = _bMultiline,
				Text = text.Text,
				Font = Font,
				Bounds = Control.RectangleToControl(AbsoluteBounds)
			};
			_editor.KeyDown += OnEditorKeyDown;
			_editor.Leave += (sender, args) => EndEdit(false, false);
			Control.Controls.Add(_editor);
			_editor.Focus();
			return true;
		}

		private void OnEditorKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				EndEdit(true, true);
			else if (e.KeyCode == Keys.Enter && (!_bMultiline || e.Control))
				EndEdit(false, true);
			else
				return;
			e.Handled = true;
		}

		public override bool BeginEdit(int nSelectionStart, int nSelectionLength)
		{
			if (!BeginEdit())
				return false;
			_editor.Select(nSelectionStart, nSelectionLength);
			return true;
		}

		public override bool BeginEdit(char cInitial)
		{
			if (!BeginEdit())
				return false;
			_editor.Text = new string(cInitial, 1);
			_editor.Select(1, 0);
			return true;
		}

		/// <summary>Closes the text box; unless cancelled, its text becomes the cell's text (a listener may refuse it).</summary>
		public override bool EndEdit(bool bCancel, bool bByKeyboard)
		{
			if (_editor == null)
				return false;
			TextBox editor = _editor;
			_editor = null;
			string stNewText = editor.Text;
			bool bFocus = editor.ContainsFocus;
			Control.Controls.Remove(editor);
			editor.Dispose();
			if (bFocus)
				Control.Focus();
			if (!bCancel && stNewText != Text)
			{
				AfterEditCancelEventArgs ea = new AfterEditCancelEventArgs(stNewText);
				OnAfterEdit(ea);
				if (ea.Cancel)
					return false;
				Text = stNewText;
			}
			OnEditDone(EventArgs.Empty);
			return true;
		}

		public override void DoEdit(string stNewText)
		{
			if (!BeginEdit())
				return;
			_editor.Text = stNewText;
			EndEdit(false, false);
		}
	}
}
