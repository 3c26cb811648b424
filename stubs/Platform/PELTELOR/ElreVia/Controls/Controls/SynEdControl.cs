// Stand-in for the IDE platform: the text editor control. A plain multi-line text box over a text
// document (the Buffer): what the user types goes into the document, keeping the ids of untouched
// lines, and is told as content inserted and removed. Offsets are those of the document, where a
// line break is one character.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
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

        private readonly Panel _margin = new Panel { Dock = DockStyle.Left, Width = 14, BackColor = SystemColors.Control };
        private readonly ToolTip _toolTip = new ToolTip();

        public SynEdControl()
        {
            Controls.Add(_textBox);
            Controls.Add(_margin);
            _margin.Paint += OnMarginPaint;
            _margin.MouseMove += (s, e) => _toolTip.SetToolTip(_margin, MarginProvider?.Invoke(LineAtY(e.Y)) ?? string.Empty);
            _textBox.Invalidated += (s, e) => _margin.Invalidate();
            _textBox.MouseMove += OnTextMouseMove;
            _textBox.KeyUp += OnTextKeyUp;
            _textBox.TextChanged += OnTextBoxChanged;
            _textBox.Enter += (s, e) => Activated?.Invoke(this, EventArgs.Empty);
            Activated += (s, e) => Active = this;
            _textBox.ContextMenuStrip = new ContextMenuStrip();
            _textBox.ContextMenuStrip.Opening += OnContextMenuOpening;
        }

        /// <summary>The quick tip at an offset of the text (shown when the mouse rests there); null: none.</summary>
        public Func<int, string> QuickTipProvider { get; set; }

        /// <summary>The IntelliSense entries at the caret (shown on "(" and Ctrl+Space); null or empty: none.</summary>
        public Func<int, IntelliSenseItem[]> IntelliSenseProvider { get; set; }

        /// <summary>The mark of a line in the margin (its text; null: no mark).</summary>
        public Func<int, string> MarginProvider { get; set; }

        /// <summary>What prints the text (File > Print); null: the text cannot be printed.</summary>
        public Func<Core.Printing.IPrintPainter> PrintPainterProvider { get; set; }

        /// <summary>The line whose top the y of the text area lies in.</summary>
        private int LineAtY(int y)
        {
            for (int i = _buffer.LineCount - 1; i > 0; i--)
                if (_textBox.GetPositionFromCharIndex(ToBox(_buffer.GetLineStartOffset(i))).Y <= y)
                    return i;
            return 0;
        }

        private void OnMarginPaint(object sender, PaintEventArgs e)
        {
            if (MarginProvider == null)
                return;
            int nHeight = _textBox.Font.Height;
            for (int i = 0; i < _buffer.LineCount; i++)
                if (MarginProvider(i) != null)
                {
                    int y = _textBox.GetPositionFromCharIndex(ToBox(_buffer.GetLineStartOffset(i))).Y;
                    e.Graphics.FillRectangle(Brushes.Red, 2, y + 2, _margin.Width - 4, nHeight - 4);
                }
        }

        private int _nLastTipOffset = -1;

        private void OnTextMouseMove(object sender, MouseEventArgs e)
        {
            int nOffset = ToBuffer(_textBox.Text, _textBox.GetCharIndexFromPosition(e.Location));
            if (nOffset == _nLastTipOffset)
                return;
            _nLastTipOffset = nOffset;
            _toolTip.SetToolTip(_textBox, QuickTipProvider?.Invoke(nOffset) ?? string.Empty);
        }

        private void OnTextKeyUp(object sender, KeyEventArgs e)
        {
            bool bOpen = e.KeyCode == Keys.D8 && e.Shift || e.KeyCode == Keys.Space && e.Control;
            IntelliSenseItem[] items = bOpen ? IntelliSenseProvider?.Invoke(CaretOffset) : null;
            if (items == null || items.Length == 0)
                return;
            ContextMenuStrip list = new ContextMenuStrip();
            foreach (IntelliSenseItem item in items)
                list.Items.Add(item.Text, item.Image, (s, a) => InsertText(CaretOffset, item.Text + " := "));
            list.Show(_textBox, _textBox.GetPositionFromCharIndex(_textBox.SelectionStart));
        }

        /// <summary>The control that the user went into last.</summary>
        public static SynEdControl Active { get; private set; }

        /// <summary>The editor that the smart tags of this control work for; null: the control offers none.</summary>
        public ISmartTagContext SmartTagContext { get; set; }

        /// <summary>The smart tags that the plug-ins offer at the caret.</summary>
        public ISmartTag[] GetSmartTags()
        {
            if (SmartTagContext == null)
                return new ISmartTag[0];
            ComponentManager cm = ComponentManager.Singleton;
            return cm.GetTypeGuids(typeof(ISmartTagsProvider)).SelectMany(g => cm.CreateInstance<ISmartTagsProvider>(g).GetSmartTags(SmartTagContext, this, CaretOffset)).ToArray();
        }

        /// <summary>The context menu of the text shows the smart tags at the caret.</summary>
        private void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ContextMenuStrip menu = _textBox.ContextMenuStrip;
            menu.Items.Clear();
            foreach (ISmartTag tag in GetSmartTags())
                menu.Items.Add(tag.Text, null, (s, a) => tag.ExecuteAction());
            e.Cancel = menu.Items.Count == 0;
        }

        /// <summary>The token at the offset of the text (a chunk: class id, offset in the text, length); whitespace and line ends are WHITESPACE chunks.</summary>
        public _3S.ElreVia.Controls.Controls.Chunk GetToken(int nOffset)
        {
            if (nOffset < 0 || nOffset > _buffer.Length)
                return null;
            int nLine = _buffer.FindLineByOffset(nOffset);
            int nStart = _buffer.GetLineStartOffset(nLine);
            for (Token token = GetToken(nLine, 0); token != null; token = token.Next)
                if (token.Offset <= nOffset - nStart && nOffset - nStart < token.Offset + token.Length)
                    return new _3S.ElreVia.Controls.Controls.Chunk(token.Id, nStart + token.Offset, token.Length);
            return new _3S.ElreVia.Controls.Controls.Chunk(Token.WHITESPACE, nOffset, 0);
        }

        /// <summary>The tokens of the line from the column on, chained; offsets are those in the line. Null when there are none.</summary>
        public Token GetToken(int nLine, int nColumn)
        {
            string stLine = _buffer.GetLineText(nLine);
            Token first = null, last = null;
            int nEnd = 0;
            foreach (LexToken t in new Scanner(stLine).Scan(true))
            {
                if (t.Column > nEnd)
                    Append(ref first, ref last, new Token(Token.WHITESPACE, nEnd, t.Column - nEnd), nColumn);
                int nLength = t.Kind == LexTokenKind.Comment ? stLine.Length - t.Column : t.Text.Length;
                Append(ref first, ref last, new Token(Id(t), t.Column, nLength), nColumn);
                nEnd = t.Column + nLength;
            }
            if (nEnd < stLine.Length)
                Append(ref first, ref last, new Token(Token.WHITESPACE, nEnd, stLine.Length - nEnd), nColumn);
            return first;
        }

        private static void Append(ref Token first, ref Token last, Token token, int nColumn)
        {
            if (token.Offset + token.Length <= nColumn && token.Length > 0)
                return;
            if (last == null)
                first = token;
            else
                last.Next = token;
            last = token;
        }

        private static byte Id(LexToken t)
        {
            switch (t.Kind)
            {
                case LexTokenKind.Identifier:
                    return new[] { "AND", "OR", "XOR", "NOT", "MOD" }.Any(o => t.Is(o)) ? AbstractTokenMarker.OPERATOR
                        : t.Is("TRUE") || t.Is("FALSE") ? AbstractTokenMarker.BOOLEAN : AbstractTokenMarker.IDENTIFIER;
                case LexTokenKind.Number: return t.Text.Contains("#") && !char.IsDigit(t.Text[0]) ? AbstractTokenMarker.DURATION : t.Text.Contains(".") ? AbstractTokenMarker.REAL : AbstractTokenMarker.INTEGER;
                case LexTokenKind.String: return t.Text.StartsWith("\"") ? AbstractTokenMarker.DOUBLE_BYTE_STRING : AbstractTokenMarker.SINGLE_BYTE_STRING;
                case LexTokenKind.Comment: return AbstractTokenMarker.COMMENT;
                case LexTokenKind.Pragma: return AbstractTokenMarker.PRAGMA;
                case LexTokenKind.Address: return AbstractTokenMarker.DIRECT_VARIABLE;
                default: return AbstractTokenMarker.OPERATOR;
            }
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
            if (_stShown == _buffer.Text && _textBox.Text.Length > 0)
                return;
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
            string stBoxText = stText.Replace("\n", "\r\n");
            _textBox.Text = _textBox.Text.Insert(nBox, stBoxText);
            _textBox.SelectionStart = nBox + stBoxText.Length;
        }
    }
}
