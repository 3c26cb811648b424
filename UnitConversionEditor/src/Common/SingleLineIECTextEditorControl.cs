using System;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.UnitConversionEditor.Common
{
    /// <summary>
    /// A one-line field for an IEC expression (a limit, a factor, an offset) of a conversion type's
    /// control. The input assistant it is set up with names the kind of expression; the platform
    /// offers no input assistant, so the field is edited as plain text.
    /// </summary>
    public class SingleLineIECTextEditorControl : TextBox
    {
        private EventHandler _textChanged;

        public int ProjectHandle { get; private set; }

        public Guid ApplicationGuid { get; private set; }

        public string InputAssistant { get; private set; }

        /// <summary>Binds the field to the project and application whose variables the expression may use.</summary>
        internal void InitializeIntellisense(int nProjectHandle, Guid applicationGuid, string stInputAssistant, string stIntelliSense, bool bMonoline, string stInitialText)
        {
            ProjectHandle = nProjectHandle;
            ApplicationGuid = applicationGuid;
            InputAssistant = stInputAssistant;
            Multiline = !bMonoline;
        }

        /// <summary>Calls the handler when the user changes the text; a control loaded again keeps one handler.</summary>
        internal void AttachEventHandler(EventHandler handler)
        {
            if (_textChanged != null)
                TextChanged -= _textChanged;
            _textChanged = handler;
            TextChanged += handler;
        }
    }
}
