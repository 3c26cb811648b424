// Stand-in for the IDE platform: the text editor control. A plain multi-line text box over a text
// document (the Buffer): what the user types goes into the document, keeping the ids of untouched
// lines, and is told as content inserted and removed. Offsets are those of the document, where a
// line break is one character.
using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class SynEdControl : UserControl
    {
        private readonly TextBox _textBox = new TextBox
        {
            Multiline = true,
            ScrollBars = ScrollBars.Both,
            WordWrap = false,
            AcceptsTab = true,
            AcceptsReturn = true,
            Dock = DockStyle.Fill,
            Font = new Font(FontFamily.GenericMonospace, 10f),
        };
        private ITextDocument _buffer = new TextDocument.TextDocument();
        private string _stShown = string.Empty;
        private bool _bUpdating;

        public SynEdControl()
        {
            Controls.Add(_textBox);
            _textBox.TextChanged += OnTextBoxChanged;
            _textBox.Enter += (s, e) => Activated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The user went into the control (or the caret was put there).</summary>
        public event EventHandler Activated;

        public event EventHandler<ContentChangedEventArgs> ContentInserted;

        public event EventHandler<ContentChangedEventArgs> ContentRemoved;

        /// <summary>The text area that the user types in.</summary>
        public Control TextArea => _textBox;

        public ITextDocument Buffer
        {
            get { return _buffer; }
            set
            {
                _buffer = value;
                ReloadFromBuffer();
            }
        }

        public bool ReadOnly
        {
            get { return _textBox.ReadOnly; }
            set { _textBox.ReadOnly = value; }
        }

        /// <summary>Shows the buffer's text anew (after it was changed elsewhere).</summary>
        public void ReloadFromBuffer()
        {
            _bUpdating = true;
            try
            {
                _stShown = _buffer.Text;
                _textBox.Text = _stShown.Replace("\n", "\r\n");
            }
            finally
            {
                _bUpdating = false;
            }
        }

        private static int ToBuffer(string stBox, int nBoxOffset)
        {
            int n = nBoxOffset;
            for (int i = 0; i < nBoxOffset && i < stBox.Length; i++)
                if (stBox[i] == '\r')
                    n--;
            return n;
        }

        private int ToBox(int nOffset)
        {
            string st = _textBox.Text;
            int nBuffer = 0;
            int i = 0;
            for (; i < st.Length && nBuffer < nOffset; i++)
                if (st[i] != '\r')
                    nBuffer++;
            return i;
        }

        /// <summary>The caret as an offset of the buffer.</summary>
        public int CaretOffset
        {
            get { return ToBuffer(_textBox.Text, _textBox.SelectionStart); }
            set
            {
                _textBox.SelectionStart = ToBox(value);
                _textBox.SelectionLength = 0;
                Activated?.Invoke(this, EventArgs.Empty);
            }
        }

        public int SelectionStart => CaretOffset;

        public int SelectionLength
        {
            get { return ToBuffer(_textBox.Text, _textBox.SelectionStart + _textBox.SelectionLength) - CaretOffset; }
        }

        public void Select(int nOffset, int nLength)
        {
            int nStart = ToBox(nOffset);
            _textBox.Select(nStart, ToBox(nOffset + nLength) - nStart);
        }

        public string SelectedText => _buffer.Text.Substring(SelectionStart, SelectionLength);

        private void OnTextBoxChanged(object sender, EventArgs e)
        {
            if (_bUpdating)
                return;
            string stNew = _textBox.Text.Replace("\r\n", "\n").Replace('\r', '\n');
            string stOld = _stShown;
            int nPrefix = 0;
            while (nPrefix < stOld.Length && nPrefix < stNew.Length && stOld[nPrefix] == stNew[nPrefix])
                nPrefix++;
            int nSuffix = 0;
            while (nSuffix < stOld.Length - nPrefix && nSuffix < stNew.Length - nPrefix && stOld[stOld.Length - 1 - nSuffix] == stNew[stNew.Length - 1 - nSuffix])
                nSuffix++;
            int nRemoved = stOld.Length - nPrefix - nSuffix;
            string stInserted = stNew.Substring(nPrefix, stNew.Length - nPrefix - nSuffix);
            _stShown = stNew;
            if (nRemoved > 0)
            {
                _buffer.Remove(nPrefix, nRemoved);
                ContentRemoved?.Invoke(this, new ContentChangedEventArgs(nPrefix, nRemoved));
            }
            if (stInserted.Length > 0)
            {
                _buffer.Insert(nPrefix, stInserted);
                ContentInserted?.Invoke(this, new ContentChangedEventArgs(nPrefix, stInserted.Length));
            }
        }

        /// <summary>Puts text at the offset, as if typed.</summary>
        public void InsertText(int nOffset, string stText)
        {
            int nBox = ToBox(nOffset);
            _textBox.Text = _textBox.Text.Insert(nBox, stText.Replace("\n", "\r\n"));
            _textBox.SelectionStart = nBox + stText.Replace("\n", "\r\n").Length;
        }
    }
}
