/*
 * Wraps a borderless WinForms TextBox as a single-line IEC editor. Its properties pass straight
 * through to the text box, and its TextChanged event is raised again with this editor as the
 * sender. Each key press goes first to the user input callback, which can swallow it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.InputAssistant;

namespace PELTELOR.ElreVia.IECTextEditor
{
    /// <summary>
    /// The single-line IEC text editor that graphical editors create by its type GUID: a text box
    /// whose typed characters go first to the user input callback (return is passed on as a line
    /// feed).
    /// </summary>
    [TypeGuid("{CAA263F7-7301-49c4-8777-36D1300AFBB5}")]
    public class SingleLineIECTextEditor : ISingleLineIECTextEditor8
    {
        private readonly TextBox _textBox = new TextBox();
        private UserInputCallback _userInputCallback;

        public SingleLineIECTextEditor()
        {
            _textBox.BorderStyle = BorderStyle.None;
            _textBox.KeyPress += OnKeyPress;
            // Raised again with the wrapper as the sender, so handlers see this editor rather than
            // the inner TextBox.
            _textBox.TextChanged += (sender, e) => TextChanged?.Invoke(this, e);
            // Starts as an empty string rather than null, so readers can use it without a null
            // check.
            LastAutoName = string.Empty;
        }

        public event EventHandler TextChanged;

        public Control Control { get { return _textBox; } }

        public string Text { get { return _textBox.Text; } set { _textBox.Text = value; } }

        public Font Font { get { return _textBox.Font; } set { _textBox.Font = value; } }

        public Color BackColor { get { return _textBox.BackColor; } set { _textBox.BackColor = value; } }

        public Color ForeColor { get { return _textBox.ForeColor; } set { _textBox.ForeColor = value; } }

        public Rectangle Bounds { get { return _textBox.Bounds; } set { _textBox.Bounds = value; } }

        public int SelectionStart { get { return _textBox.SelectionStart; } }

        public int SelectionLength { get { return _textBox.SelectionLength; } }

        public bool ConsiderIntelliSenseOptions { get; set; }

        public Guid InputAssistantGuid { get; set; }

        public IInputAssistantCategory[] InputAssistantCategories { get; set; }

        public string LastAutoName { get; set; }

        public void Select(int nStart, int nLength)
        {
            _textBox.Select(nStart, nLength);
        }

        public void SelectAll()
        {
            _textBox.SelectAll();
        }

        public void SetIntelliSenseItemsCallback(IntelliSenseItemsCallback callback)
        {
        }

        public void SetUserInputCallback(UserInputCallback callback)
        {
            // Replaces any earlier callback; null turns filtering off, so every key then reaches
            // the text box.
            _userInputCallback = callback;
        }

        public void SetInputAssistantArgumentsFormatters(IInputAssistantArgumentsFormatter actionFormatter, IInputAssistantArgumentsFormatter functionFormatter, IInputAssistantArgumentsFormatter functionBlockFormatter, IInputAssistantArgumentsFormatter methodFormatter, IInputAssistantArgumentsFormatter programFormatter)
        {
        }

        /// <summary>
        /// Lets the host push a character through the same callback outside a key press; the return
        /// value is ignored here, and nothing happens when no callback is set.
        /// </summary>
        public void InvokeAfterUserInput(char c)
        {
            if (_userInputCallback != null)
                _userInputCallback(c);
        }

        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar == '\r' ? '\n' : e.KeyChar;
            // A true result marks the key handled, so the TextBox does not insert it; a false
            // result, or no callback, lets normal typing go ahead.
            if (_userInputCallback != null && _userInputCallback(c))
                e.Handled = true;
        }
    }
}
